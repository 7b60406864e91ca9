/*
 * Extends BinaryReader to decode length-prefixed strings. ReadCString gets a count from
 * ReadStringLength. A uint.MaxValue result marks two-byte characters and is followed by a second
 * count. ReadCString then reads the character bytes and converts them by hand.
 */
using System.Text;
using System.IO;

namespace TDBEditor
{
    public class MFCStringReader : BinaryReader
    {

        public MFCStringReader(Stream s) : base(s)
        { }

        public MFCStringReader(Stream s, Encoding e) : base(s, e)
        { }

        /// <summary>
        /// A lead length of 0xfffe switches to two-byte text and is followed by a second length;
        /// a second marker gives an empty string.
        /// </summary>
        public string ReadCString()
        {
            string res = "";
            int singleByte = 1;
            uint length = ReadStringLength();
            if (length == uint.MaxValue)
            {
                singleByte = 1 - singleByte;
                length = ReadStringLength();
                if (length == uint.MaxValue)
                {
                    return res;
                }
            }
            uint bytecount = length;
            // Two-byte text doubles the byte count; for example, length 5 gives 10 bytes.
            bytecount += (uint)(bytecount * (1 - singleByte));
            if (length != 0)
            {
                byte[] cnt = ReadBytes((int)bytecount);
                StringBuilder sb = new StringBuilder();
                if (singleByte != 0)
                {
                    for (int i = 0; i < length; i++)
                    {
                        // Each byte becomes the char of the same value, and the reader's Encoding
                        // is not used.
                        sb.Append((char)cnt[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < length; i++)
                    {
                        // The low byte comes first, so 0x41, 0x00 gives 'A'.
                        sb.Append((char)(cnt[i * 2] + cnt[i * 2 + 1] * 256));
                    }
                }
                res = sb.ToString();
            }

            return res;
        }

        /// <summary>
        /// A byte below 0xff is the count itself. 0xff escapes to a little-endian 16-bit count, and
        /// 0xffff there escapes to a 32-bit count. For example, FF 2C 01 gives 300.
        /// </summary>
        private uint ReadStringLength()
        {
            byte cb = ReadByte();

            if (cb < 0xff)
            {
                return cb;
            }
            else
            {
                ushort cb16 = ReadUInt16();
                if (cb16 == 0xfffe)
                {
                    return uint.MaxValue;
                }
                if (cb16 == 0xffff)
                {
                    return ReadUInt32();
                }

                return cb16;
            }
        }

    }
}
