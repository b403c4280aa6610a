/*
 * Converts the configuration name section, a single fixed 13-byte ASCII field, to and from the
 * "ConfName" entry of the values dictionary.
 */
using System.Collections.Generic;
using UmasFileEncoder;
using ArchitectureLayer.Architecture;

namespace DisplayFileEncoder
{
    class ConfigName : UMASObject
    {
        private const string CONF_NAME = "ConfName";
        private const int MAX_LENGTH = 13;

        public override void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel)
        {
            // Always consumes 13 bytes, and text after the first NUL is dropped, so "ABC" followed
            // by ten zero bytes decodes as "ABC".
            string confName = this.ReadNextString(MAX_LENGTH);

            values.Add(CONF_NAME, confName);
        }

        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            string confName = (string)values[CONF_NAME];
            this.WriteNextString(confName, MAX_LENGTH);
        }
    }
}
