/*
 * KeyLock parses a binary license record in CheckData and stores its key type, and three
 * subclasses differ only in where they get that record. HardKey reads it from a HASP dongle file;
 * SoftKey decrypts a local file bound to a network adapter's MAC address and to the file's
 * timestamps; LicenseKey takes base64 Cryptlex metadata. CheckKey calls the virtual OnCheckKey,
 * which returns false in the base class. Type reads demo until a check stores a type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using Aladdin.HASP;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace ZenroTix
{
    public class KeyLock
    {
        /// <summary>
        /// Lists the record-format version bytes accepted by CheckData; latest is an alias of the
        /// single current value.
        /// </summary>
        public enum Version
        {
            R20230524 = 1,
            latest = R20230524
        };
        /// <summary>
        /// Numbering starts at 1, so scadaPro is 3 and is the only product byte CheckData accepts.
        /// </summary>
        public enum Product
        {
            scada = 1,
            xpanel,
            scadaPro,
            ultimateAccess,
        };
        /// <summary>
        /// demo is 0 and so is the default of _type; edu, develop and runtime are 1 to 3, matching
        /// the raw byte cast from the record.
        /// </summary>
        public enum KeyType
        {
            demo,
            edu,
            develop,
            runtime,
            web
        };

        KeyType _type;
        public KeyType Type {
            get {
                return _type;
            }
        }

        /// <summary>
        /// Public entry point; each subclass supplies the real check by overriding OnCheckKey.
        /// </summary>
        public bool CheckKey() => OnCheckKey();
        protected virtual bool OnCheckKey()
        {
            return false;
        }

        public void SetDemo()
        {
            _type = KeyType.demo;
        }

        /// <summary>
        /// Record layout: bytes 0-29 user name, starting with the signature C M; 30 version; 31
        /// product; 32-33 site id; 34 key type; 35-38 serial; 39-40 product code; 41-42 R/W
        /// attribute; 43-46 seat count; 47 memory version; 48-79 company; 80-111 memo. Only the
        /// signature, version and product decide the result, and a record shorter than 112 bytes
        /// throws.
        /// </summary>
        protected bool CheckData(byte[] data)
        {
            bool ret = false;
            if (data[0] == 'C' && data[1] == 'M')
            {
                // Version
                int index = 30;
                byte byVersion = data[index++];
                if (byVersion >= (byte)Version.R20230524 && byVersion <= (byte)Version.R20230524)
                {
                    // One 33-character buffer is reused for the three text fields, with each byte
                    // widened to one char.
                    char[] username = new char[33];

                    Array.Copy(data, 0, username, 0, 30);
                    string strUserName = new string(username);
                    strUserName.TrimEnd();

                    // product
                    byte byProduct = data[index++];
                    // Any other product resets the type to demo before failing.
                    if (byProduct != (byte)Product.scadaPro)
                    {
                        SetDemo();
                        return false;
                    }

                    // SiteId
                    UInt16 nSiteId = BitConverter.ToUInt16(data, index);
                    index += 2;

                    // 1 edu, 2 - develop, 3 - runtime
                    _type = (KeyType)data[index++];

                    // 기기의 식별번호
                    UInt32 serialNumber = BitConverter.ToUInt32(data, index);
                    index += 4;

                    // 제품 코드 번호
                    UInt16 productCode = BitConverter.ToUInt16(data, index);
                    index += 2;

                    // R, W 방식
                    UInt16 nRWAttr = BitConverter.ToUInt16(data, index);
                    index += 2;

                    // seat count
                    UInt32 nLimitCount = BitConverter.ToUInt32(data, index);
                    index += 4;

                    byte byMemoryVersion = data[index++];

                    Array.Clear(username, 0, username.Length);
                    Array.Copy(data, index, username, 0, 32);
                    string strCompanyName = new string(username);
                    strCompanyName.TrimEnd();
                    index += 32;

                    Array.Clear(username, 0, username.Length);
                    Array.Copy(data, index, username, 0, 32);
                    string strMemo = new string(username);
                    strMemo.TrimEnd();

                    // Reached only when the signature, version and product all match.
                    ret = true;
                }
            }
            return ret;
        }
    }
    class HardKey : KeyLock
    {
        /// <summary>
        /// Logs in to feature 2 with the vendor code, reads the dongle's whole read-only file and
        /// passes it to CheckData; any non-OK status along the way returns false.
        /// </summary>
        protected override bool OnCheckKey()
        {
            string cipher = "YOUR_HASP_VENDOR_CODE";

            Hasp hasp = new Hasp(new HaspFeature(2));
            var status = hasp.Login(cipher);
            if (status == HaspStatus.StatusOk)
            {
                HaspFile f = hasp.GetFile(HaspFileId.ReadOnly);
                int length = 0;
                status = f.FileSize(ref length);
                if (status == HaspStatus.StatusOk)
                {
                    byte[] data = new byte[length];
                    status = f.Read(data, 0, length);
                    if (status == HaspStatus.StatusOk)
                    {
                        return CheckData(data);
                    }
                }
            }

            return false;
        }
    }

    class SoftKey : KeyLock
    {
        /// <summary>
        /// Its UTF-8 bytes are the key handed to the native Decrypt.
        /// </summary>
        readonly string _privateKey;
        public SoftKey()
        {
            _privateKey = "YOUR_PRIVATE_KEY";
        }

        /// <summary>
        /// Returns the plaintext through an unmanaged pointer and its byte length.
        /// </summary>
        [DllImport("WelrozaAuth.dll")]
        static extern bool Decrypt(byte[] key, ulong keyLength, byte[] input, ulong inputLength, out IntPtr output, out ulong outputLength);
        protected override bool OnCheckKey()
        {
            string licensePath = @"c:\windows\.welroza";
            if (File.Exists(licensePath) == false)
                return false;
            byte[] key = Encoding.UTF8.GetBytes(_privateKey);
            // The file's text, encoded as UTF-8, is the ciphertext.
            byte[] secureLicense = Encoding.UTF8.GetBytes(File.ReadAllText(licensePath));
            bool checkNetwork = false;

            IntPtr plain = IntPtr.Zero;
            ulong outputLength;
            if (Decrypt(key, (ulong)key.Length, secureLicense, (ulong)secureLicense.Length, out plain, out outputLength))
            {
                byte[] data = new byte[outputLength];
                Marshal.Copy(plain, data, 0, (int)outputLength);

                // Only adapters that are Up can match the license MAC.
                List<NetworkInterface> validNics = NetworkInterface.GetAllNetworkInterfaces().Where(nic => nic.OperationalStatus == OperationalStatus.Up).ToList();

                // Decrypted layout: bytes 0-5 MAC address, bytes 6-21 eight 16-bit time values,
                // and from byte 22 the record for CheckData.
                int index = 6;

                byte[] macAddressBytes = data.Take(index).ToArray();

                foreach (NetworkInterface nic in validNics)
                {
                    byte[] physicalAddressBytes = nic.GetPhysicalAddress().GetAddressBytes();
                    // SequenceEqual needs the same length and the same bytes, so adapters with no
                    // or longer addresses never match.
                    if (macAddressBytes.SequenceEqual(physicalAddressBytes))
                    {
                        checkNetwork = true;
                        break;
                    }
                }

                DateTime createTime = File.GetCreationTimeUtc(licensePath);
                DateTime lastWriteTime = File.GetLastWriteTimeUtc(licensePath);

                // A file written after it was created fails the check, even if the MAC matched.
                if (createTime != lastWriteTime)
                    checkNetwork = false;

                if (checkNetwork)
                {
                    // Index becomes 22, the start of the record.
                    index += 16;
                    short[] timeValues = new short[8];
                    Buffer.BlockCopy(data, 6, timeValues, 0, timeValues.Length * sizeof(short));

                    // Slots 2 and 7 are not compared; for a file last written at 14:05:09 UTC,
                    // slots 4, 5 and 6 must be 14, 5 and 9.
                    if (timeValues[0] == lastWriteTime.Year &&
                        timeValues[1] == lastWriteTime.Month &&
                        timeValues[3] == lastWriteTime.Day &&
                        timeValues[4] == lastWriteTime.Hour &&
                        timeValues[5] == lastWriteTime.Minute &&
                        timeValues[6] == lastWriteTime.Second)
                    {

                        byte[] onlyData = new byte[data.Length - index];
                        Buffer.BlockCopy(data, index, onlyData, 0, onlyData.Length);

                        checkNetwork = CheckData(onlyData);
                    }
                }
            }

            return checkNetwork;
        }
    }
    class LicenseKey : KeyLock
    {
        /// <summary>
        /// Product data and id are set when the object is built, so they are in place before any
        /// check.
        /// </summary>
        public LicenseKey()
        {
            Cryptlex.LexActivator.SetProductData("YOUR_PRODUCT_DATA");
            Cryptlex.LexActivator.SetProductId("YOUR_PRODUCT_ID", Cryptlex.LexActivator.PermissionFlags.LA_USER);
        }

        protected override bool OnCheckKey()
        {
            try
            {
                if (Cryptlex.LexActivator.IsLicenseGenuine() != Cryptlex.LexActivator.LA_OK)
                    return false;

                // The record is stored under the metadata key data.
                string license_data = Cryptlex.LexActivator.GetLicenseMetadata("data");

                // metadata base64 문자열로 인코딩 되어 있음
                byte[] decodedData = Convert.FromBase64String(license_data);

                return CheckData(decodedData);
            }
            catch (Cryptlex.LexActivatorException ex)
            {
                // Activator errors are logged and the check falls through to false.
                WebViewForm.Logger.Error("License key exception - " + ex.Message);
            }
            return false;
        }
    }
}
