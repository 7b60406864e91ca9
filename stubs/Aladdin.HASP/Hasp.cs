// Stand-in for the Aladdin HASP dongle API (a USB device). No dongle is attached here: every
// login fails with HaspStatus.HaspNotFound, so nothing behind a successful login ever runs.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7
    }

    public enum HaspFileId
    {
        ReadOnly = 0xfff4
    }

    public class HaspFeature
    {
        public HaspFeature(int feature)
        {
        }
    }

    public class Hasp
    {
        public Hasp(HaspFeature feature)
        {
        }

        public HaspStatus Login(string vendorCode) => HaspStatus.HaspNotFound;

        public HaspFile GetFile(HaspFileId fileId) => new HaspFile();
    }

    public class HaspFile
    {
        public HaspStatus FileSize(ref int size) => HaspStatus.HaspNotFound;

        public HaspStatus Read(byte[] data, int offset, int length) => HaspStatus.HaspNotFound;
    }
}
