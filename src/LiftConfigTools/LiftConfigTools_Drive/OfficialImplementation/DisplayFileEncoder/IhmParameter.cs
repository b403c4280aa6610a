/*
 * Converts the one-byte IHM parameter section to and from the "GSP" entry of the values
 * dictionary.
 */
using System;
using System.Collections.Generic;
using UmasFileEncoder;
using ArchitectureLayer.Architecture;

namespace DisplayFileEncoder
{
    class IhmParameter : UMASObject
    {
        private const string GSP_PARAMETER = "GSP";

        public override void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel)
        {
            // The byte is stored as Int16 (0 to 255), and Encode must unbox it as that same type.
            Int16 gspParameter = this.ReadNextByte();

            values.Add(GSP_PARAMETER, gspParameter);
        }

        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            Int16 gspParameter = (Int16)values[GSP_PARAMETER];

            this.WriteNextByte((byte)gspParameter);
        }
    }
}
