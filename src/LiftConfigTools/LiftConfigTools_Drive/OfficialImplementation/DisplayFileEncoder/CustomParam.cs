/*
 * Converts the custom parameter section, a table of 15 identical records, between bytes and the
 * values dictionary. Each record holds four big-endian 16-bit numbers, a one-byte flag, a 13-byte
 * label and a 3-byte unit, which is 25 bytes, so the section spans 375 bytes. Decode and Encode
 * walk the records in the same order and suffix every key with the record index.
 */
using System;
using System.Collections.Generic;
using UmasFileEncoder;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace DisplayFileEncoder
{
    class CustomParam : UMASObject
    {
        private const int NB_OF_CUSTOM_PARAMETERS = 15;

        private const string ADL = "CustomParam.ADL";
        private const string OFFSET = "CustomParam.Offset";
        private const string MULTIPLIER = "CustomParam.Multiplier";
        private const string DIVIDER = "CustomParam.Divider";
        private const string TEXT_CONFIGURED = "CustomParam.TextConfigured";
        private const string LABEL = "CustomParam.Label";
        private const string UNIT = "CustomParam.Unit";

        private const int LABEL_MAX_LENGTH = 13;
        private const int UNIT_MAX_LENGTH = 3;

        public override void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel)
        {
            // The record count is fixed rather than read from the data, so a shorter section makes
            // a read run past the buffer and throw.
            for (int i = 0; i < NB_OF_CUSTOM_PARAMETERS; i++)
            {
                UInt16 adl = this.ReadNextUInt16();
                UInt16 offset = this.ReadNextUInt16();
                UInt16 multiplier = this.ReadNextUInt16();
                UInt16 divider = this.ReadNextUInt16();
                // The flag is one byte but is stored widened to UInt16, which is the type Encode
                // unboxes it as.
                UInt16 textConfigured = this.ReadNextByte();
                string label = this.ReadNextString(LABEL_MAX_LENGTH);
                string unit = this.ReadNextString(UNIT_MAX_LENGTH);

                // Keys get the record index appended; for example, record 3's divider is stored as
                // "CustomParam.Divider3".
                values.Add(ADL + i.ToString(), adl);
                values.Add(OFFSET + i.ToString(), offset);
                values.Add(MULTIPLIER + i.ToString(), multiplier);
                values.Add(DIVIDER + i.ToString(), divider);
                values.Add(TEXT_CONFIGURED + i.ToString(), textConfigured);
                values.Add(LABEL + i.ToString(), label);
                values.Add(UNIT + i.ToString(), unit);
            }
        }

        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            for (int i = 0; i < NB_OF_CUSTOM_PARAMETERS; i++)
            {
                // Unboxing needs the stored object to be exactly UInt16, so a boxed int or byte
                // under these keys throws InvalidCastException.
                UInt16 adl = (UInt16)values[ADL + i.ToString()];
                UInt16 offset = (UInt16)values[OFFSET + i.ToString()];
                UInt16 multiplier = (UInt16)values[MULTIPLIER + i.ToString()];
                UInt16 divider = (UInt16)values[DIVIDER + i.ToString()];
                UInt16 textConfigured = (UInt16)values[TEXT_CONFIGURED + i.ToString()];
                string label = (string)values[LABEL + i.ToString()];
                string unit = (string)values[UNIT + i.ToString()];

                this.WriteNextUInt16(adl);
                this.WriteNextUInt16(offset);
                this.WriteNextUInt16(multiplier);
                this.WriteNextUInt16(divider);
                // Only the low byte of the flag is written, so a stored value of 256 would go out
                // as 0.
                this.WriteNextByte((byte)textConfigured);
                this.WriteNextString(label, LABEL_MAX_LENGTH);
                this.WriteNextString(unit, UNIT_MAX_LENGTH);
            }
        }
    }
}
