/*
 * Checks the display file encoder through a Host set up as the example sets it up, feeding it
 * display files built in memory. BuildDisplayFile writes sections with tags 0 to 4, which the
 * tests expect the encoder to know, then one with tag 9. Each section is a tag byte, a two-byte
 * big-endian length and the data. The tests assert the decoded values, the bytes encoded after a
 * change, how a user menu fills the My menu groups, and that a file one byte short is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DisplayFileHost;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Files;
using Xunit;

namespace LiftConfigTools_Drive.Tests
{
    /// <summary>
    /// The display file encoder's jobs, run through the host's set-up as the example runs them
    /// </summary>
    public class DisplayFileEncoderTests
    {
        /// <summary>
        /// The name ends in Conf1, so these tests read and write UmasDisplay.Conf1 and its My menu.
        /// </summary>
        private const string CONF1 = "21.0.0.0.Conf1";

        [Fact]
        public void ReadingADisplayFileChangesTheDecodedAttributes()
        {
            Host host = new Host();
            IDictionary<string, IAttribute> attributes = Read(host, CONF1, BuildDisplayFile("Fast", 3104, 9001));

            // The menu 3104, 9001 gives two items. Section 1's single byte is expected as GSP's
            // Value 5, and the record for index 3 as Offset 3 and TextConfigured 1.
            Assert.Equal("Fast", attributes["ConfName"].AsObject());
            Assert.Equal((Int16)5, attributes["GSP"].AsObject());
            Assert.Equal((UInt16)2, attributes["UserMenu.nbItems"].AsObject());
            Assert.Equal((UInt16)9001, attributes["UserMenu.Item1"].AsObject());
            Assert.Equal((UInt16)3, attributes["CustomParam.Offset3"].AsObject());
            Assert.Equal((UInt16)1, attributes["CustomParam.TextConfigured3"].AsObject());
            Assert.Equal("Speed14", attributes["CustomParam.Label14"].AsObject());
            Assert.Equal("SN0001", attributes["CustomLabel.SerialNumber"].AsObject());
            Assert.Equal("Call service 5", attributes["CustomLabel.ServiceMessageLine5"].AsObject());
        }

        [Fact]
        public void EncodingBuildsTheFileFromTheModelAndKeepsUnknownSections()
        {
            Host host = new Host();
            IDictionary<string, IAttribute> attributes = Read(host, CONF1, BuildDisplayFile("Fast", 3104, 9001));

            // ConfName's section holds 13 bytes, so the expected file keeps only the first 13
            // characters of this name, and the tag 9 section must come back unchanged.
            attributes["ConfName"].ChangeFrom(this, "A configuration name too long");

            // A new content from GetFileContent wraps the same attributes, so it carries the
            // changed name.
            Assert.Equal(BuildDisplayFile("A configurati", 3104, 9001), host.Encoder.EncodeContent(host.GetFileContent(CONF1)));
        }

        [Fact]
        public void UserMenuFillsMyMenuAndConf0ClearsAllUserMenus()
        {
            Host host = new Host();
            IDictionary<string, IAttribute> conf1 = Read(host, CONF1, BuildDisplayFile("Fast", 3104, 777, 9001));

            // HmiIndex 3104 and 9001 map to HSP and ACC in order, while 777 belongs to no drive
            // parameter and is expected to be left out.
            Assert.Equal(new[] { "HSP", "ACC" }, host.GetMyMenu(CONF1).GetParameterIds());

            // Reading Conf0 is expected to clear every user menu, so Conf1's My menu is empty and
            // its nbItems and Item0 go back to 0.
            Read(host, "21.0.0.0.Conf0", BuildDisplayFile("Slow", 9002));

            Assert.Equal(new[] { "DEC" }, host.GetMyMenu("21.0.0.0.Conf0").GetParameterIds());
            Assert.Empty(host.GetMyMenu(CONF1).GetParameterIds());
            Assert.Equal((UInt16)0, conf1["UserMenu.nbItems"].AsObject());
            Assert.Equal((UInt16)0, conf1["UserMenu.Item0"].AsObject());
        }

        [Fact]
        public void AFileCutShortCannotBeRead()
        {
            Host host = new Host();
            byte[] file = BuildDisplayFile("Fast", 3104);

            // Dropping the last byte leaves the tag 9 section shorter than its stated length of 3.
            Assert.False(host.Encoder.CanWriteData(host.GetFileContent(CONF1), file.Take(file.Length - 1).ToArray()));
        }

        /// <summary>
        /// Read a display file into the content of its configuration, and give that content's attributes by key
        /// </summary>
        private static IDictionary<string, IAttribute> Read(Host host, string fileName, byte[] file)
        {
            FileContent content = host.GetFileContent(fileName);
            Assert.True(host.Encoder.CanWriteData(content, file));
            host.Encoder.WriteInFile(content, file);

            return Host.GetAttributesByKey(content);
        }

        /// <summary>
        /// A display file: the five known sections, then an unknown one
        /// </summary>
        private static byte[] BuildDisplayFile(string confName, params UInt16[] userMenu)
        {
            // The item count is one byte and each HmiIndex is two bytes, high byte first, so 9001
            // becomes 35, 41.
            List<byte> menu = new List<byte> { (byte)userMenu.Length };
            foreach (UInt16 hmiIndex in userMenu)
            {
                menu.Add((byte)(hmiIndex >> 8));
                menu.Add((byte)hmiIndex);
            }
            List<byte> customParams = new List<byte>();
            for (int i = 0; i < 15; i++)
            {
                // Each record is nine number bytes with the index in the fourth, then a 13-byte
                // label and a 3-byte unit: 25 bytes per index and 375 for all 15.
                customParams.AddRange(new byte[] { 1, 2, 0, (byte)i, 0, 10, 0, 100, 1 });
                customParams.AddRange(Ascii("Speed" + i, 13).Concat(Ascii("Hz", 3)));
            }
            // The label fields are 16, 12 and 18 bytes long, followed by five service lines of 23
            // bytes each, 161 bytes in all.
            List<byte> customLabels = new List<byte>(Ascii("Lift drive", 16).Concat(Ascii("SN0001", 12)).Concat(Ascii("My lift", 18)));
            for (int line = 1; line <= 5; line++)
            {
                customLabels.AddRange(Ascii("Call service " + line, 23));
            }

            return Section(0, menu).Concat(Section(1, new byte[] { 5 })).Concat(Section(2, customParams))
                .Concat(Section(3, Ascii(confName, 13))).Concat(Section(4, customLabels)).Concat(Section(9, new byte[] { 7, 8, 9 })).ToArray();
        }

        private static IEnumerable<byte> Section(byte tag, IList<byte> data)
        {
            // The length takes two bytes, high byte first, so the 161 bytes of custom labels give
            // 0, 161.
            return new byte[] { tag, (byte)(data.Count >> 8), (byte)data.Count }.Concat(data);
        }

        private static byte[] Ascii(string value, int length)
        {
            // Bytes past the value stay zero, padding it to the field's length; GetBytes throws
            // when the value is longer than the field.
            byte[] bytes = new byte[length];
            Encoding.ASCII.GetBytes(value, 0, value.Length, bytes, 0);
            return bytes;
        }
    }
}
