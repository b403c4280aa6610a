using System;
using System.Collections.Generic;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;

namespace UmasFileEncoder
{
    /// <summary>
    /// Files are a run of sections, each made of a tag byte, a big-endian 16-bit length and that
    /// many payload bytes.
    /// </summary>
    public abstract class UmasFileEncoder : FileEncoder
    {
        protected IDictionary<byte, UMASObject> umasObjects = new Dictionary<byte, UMASObject>();

        /// <summary>
        /// Keeps the raw sections from the last read, so tags with no encoder, or whose encoder
        /// produces nothing, are written back unchanged.
        /// </summary>
        private IDictionary<byte, List<byte>> umasFileContent = new Dictionary<byte, List<byte>>();
        
        private const string _ValueAttribute = "Value";

        private IDictionary<string, object> decodedValues;

        private string fileName = string.Empty;

        /// <summary>
        /// Encode the content of the file
        /// </summary>
        /// <param name="fileToEncode"> value of the content provide by the ParameterManager</param>
        /// <returns> Update a file with the characteristics of the drive </returns>
        public sealed override byte[] EncodeContent(IFileContent fileToEncode)
        {
            List<byte> result = new List<byte>();

            decodedValues = new Dictionary<string, object>();
            foreach (FileContentElement pair in fileToEncode.GetContent())
            {
                IAttribute attribute = pair.GetAttribute();
                object value = attribute.AsObject();
                string key = attribute.Id;
                // A "Value" attribute is keyed by its parent's id, matching the keys the section
                // objects use.
                if (key == _ValueAttribute)
                {
                    key = attribute.Parent.Id;
                }

                decodedValues[key] = value;

            }

            foreach (KeyValuePair<byte, UMASObject> entry in this.umasObjects)
            {
                UMASObject obj = entry.Value;
                byte tag = entry.Key;

                // This also discards the decoded input, so encoding always starts from an empty
                // buffer.
                obj.ClearOutputData();
                obj.EncodeUMASObject(decodedValues);
                int length = obj.OutputData.Length;

                //Only File with length > 0, have data on it. Others file don't have any data.
                if (length != 0)
                {
                    this.umasFileContent[tag] = new List<byte>(obj.OutputData);
                }
            }

            foreach(KeyValuePair<byte,List<byte>> content in this.umasFileContent)
            {
                int length = content.Value.Count;

                byte tag = content.Key;
                // The length is stored in two bytes, so a section can hold at most 65535 bytes.
                // For example, 375 becomes 0x01, 0x77.
                byte highByte = (byte)(length >> 8);
                byte lowByte = (byte)(length & 0x00FF);

                List<byte> sectionList = new List<byte>();
                sectionList.Add(tag);
                sectionList.Add(highByte);
                sectionList.Add(lowByte);
                sectionList.AddRange(content.Value);

                result.AddRange(sectionList);
            }
            return result.ToArray();
        }
        /// <summary>
        /// Verify that the content of the file is coherent with the characteristics of the drive
        /// </summary>
        /// <param name="fileToWriteOn"> value of the content provide by the ParameterManager</param>
        ///<param name="fileData">value of the content provide by the UMAS file</param>
        public sealed override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
            bool success = true;

            this.fileName = fileToWriteOn.GetName();

            decodedValues = new Dictionary<string, object>();
            try
            {
                int i = 0;
                while (i < fileData.Length)
                {
                    // A truncated header, or a length beyond the remaining data, throws and is
                    // reported as false.
                    byte tag = fileData[i++];
                    byte highByte = fileData[i++];
                    byte lowByte = fileData[i++];

                    int length = (highByte << 8) + lowByte;

                    byte[] sectionByte = new byte[length];
                    Array.Copy(fileData, i, sectionByte, 0, length);

                    if (this.umasObjects.ContainsKey(tag))
                    {
                        UMASObject obj = this.umasObjects[tag];
                        obj.InputData = sectionByte;
                        obj.DecodeUMASObject(decodedValues, fileName, kernel);
                    }

                    // Sections with unknown tags are kept too, so they survive a later
                    // EncodeContent.
                    umasFileContent[tag] = new List<byte>(sectionByte);

                    i += length;
                }

            }
            catch (Exception)
            {
                // Any exception from parsing or decoding fails the whole read, including a
                // repeated tag adding an existing key. Sections decoded before the failure stay in
                // decodedValues and umasFileContent.
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Write the new modifications of the ParametersManager on the file
        /// </summary>
        /// <param name="fileToEncode"> value of the content provide by the ParameterManager</param>
        ///<param name="fileData">value of the content provide by the UMAS file</param>
        public sealed override void WriteInFile(IFileContent fileToEncode, byte[] fileData)
        {
            foreach (FileContentElement pair in fileToEncode.GetContent())
            {
                var attribute = pair.GetAttribute();
                string key = attribute.Id;

                if (key == _ValueAttribute)
                {
                    key = attribute.Parent.Id;
                }

                // Only keys produced by the last CanWriteData are applied. Other attributes keep
                // their current value.
                if (this.decodedValues.TryGetValue(key, out object newValue))
                {
                    attribute.ChangeFrom(this, newValue);
                }
            }
        }
    }
}
