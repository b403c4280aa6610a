using System;
using System.Collections.Generic;
using System.Text;
using ArchitectureLayer.Architecture;

namespace UmasFileEncoder
{
    /// <summary>
    /// Cursor-based reader and appending writer over one byte buffer. 16-bit values are big-endian
    /// and strings are fixed-width ASCII.
    /// </summary>
    public abstract class UMASObject
    {
        private int currentByteIndex;
        private List<byte> buffer;

        /// <summary>
        /// Global data flow to be converted
        /// </summary>
        public byte[] InputData
        {
            set
            {
                // Takes a copy of the section and rewinds the cursor, so each decode starts at
                // byte 0.
                buffer = new List<byte>(value);
                this.currentByteIndex = 0;
            }
        }
        public byte[] OutputData
        {
            get
            {
                return this.buffer.ToArray();
            }
        }
        public void ClearOutputData()
        {
            // Called before each encode so that output does not pile up on a previous section or
            // on the decoded input.
            this.buffer = new List<byte>();
        }
        /// <summary>
        /// Decode UMAS Object
        /// </summary>
        public abstract void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel);
        
        /// <summary>
        /// Encode UMAS Object
        /// </summary>
        public abstract void EncodeUMASObject(IDictionary<string, object> values);

        /// <summary>
        /// ReadNextByte : Read the next Byte according to the actual pointer
        /// </summary>
        public byte ReadNextByte()
        {
            // Reading past the end throws ArgumentOutOfRangeException, and no bounds check is made
            // here.
            return buffer[currentByteIndex++];
        }
        /// <summary>
        /// ReadNextUInt16 : Read the next 2 Bytes according to the actual pointer
        /// </summary>
        public UInt16 ReadNextUInt16()
        {
            byte highByte = this.buffer[this.currentByteIndex++];
            byte lowByte = this.buffer[this.currentByteIndex++];

            // The bytes 0x01 then 0x2C give 0x012C = 300.
            return (UInt16)((highByte << 8) + lowByte);
        }
        /// <summary>
        /// ReadNextString : Read N bytes on the global flow and build a string
        /// </summary>
        /// <param name="length"> Number of bytes to read </param>
        public string ReadNextString (int length)
        {
            // Always consumes exactly length bytes, even when the text ends earlier at a NUL.
            string readString = Encoding.ASCII.GetString(this.buffer.ToArray(), this.currentByteIndex, length);
            this.currentByteIndex += length;

            //Remove all additional part in string (all characters from the first '\0' are removed)
            //Example = "abc\0\0" => "abc"
            int pos = readString.IndexOf('\0');
            if (pos >= 0)
            {
                readString = readString.Substring(0, pos);
            }

            return readString;
        }
        /// <summary>
        /// WriteNextByte : Write one byte at the end of buffer
        /// </summary>
        public void WriteNextByte(byte value)
        {
            this.buffer.Add(value);
        }
        /// <summary>
        /// WriteNextUInt16 : Write two Byte at the end of buffer
        /// </summary>
        public void WriteNextUInt16(UInt16 value)
        {
            this.buffer.Add((byte)(value >> 8));
            this.buffer.Add((byte)(value & 0x00FF));
        }
        /// <summary>
        /// Generate a specific string (value) with a length and write value characters (in a bytes array) at the end of buffer 
        /// </summary>
        /// <param name="value"> value of string </param>
        /// <param name="length"> specific length of bytes array in which these characters will be written </param>
        public void WriteNextString(string value, int length)
        {
            // The zero-filled array pads short text with NULs, and a longer text is cut to length.
            // For example, "AB" in 4 bytes gives 'A', 'B', 0, 0. A value that fills the field gets
            // no terminator, and a null value throws.
            byte[] contentString = new byte[length];

            length = Math.Min(length, value.Length);
            Encoding.ASCII.GetBytes(value, 0, length, contentString, 0);

            buffer.AddRange(contentString);
        }
    }
}
