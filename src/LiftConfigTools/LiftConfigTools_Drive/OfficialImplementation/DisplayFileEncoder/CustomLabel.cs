/*
 * Converts the custom label section between its byte form and the shared values dictionary. The
 * section holds eight fixed-width ASCII fields: a drive name, a serial number, a user menu name
 * and five service message lines. Decode reads the fields in a fixed order from the section buffer
 * and stores them under their CustomLabel.* keys. Encode reads the same keys back and writes the
 * fields in the same order, so the two lists must change together.
 */
using System.Collections.Generic;
using UmasFileEncoder;
using ArchitectureLayer.Architecture;

namespace DisplayFileEncoder
{
    class CustomLabel : UMASObject
    {
        private const string DRIVE_NAME = "CustomLabel.DriveName";
        private const string SERIAL_NUMBER = "CustomLabel.SerialNumber";
        private const string USER_MENU_NAME = "CustomLabel.UserMenuName";
        private const string SERVICE_MESSAGE_LINE1 = "CustomLabel.ServiceMessageLine1";
        private const string SERVICE_MESSAGE_LINE2 = "CustomLabel.ServiceMessageLine2";
        private const string SERVICE_MESSAGE_LINE3 = "CustomLabel.ServiceMessageLine3";
        private const string SERVICE_MESSAGE_LINE4 = "CustomLabel.ServiceMessageLine4";
        private const string SERVICE_MESSAGE_LINE5 = "CustomLabel.ServiceMessageLine5";

        /// <summary>
        /// Field widths in bytes, which give a 161-byte section (16 + 12 + 18 + 5 × 23); each field
        /// takes its full width whatever the length of its text.
        /// </summary>
        private const int MAX_DRIVE_NAME_LENGTH = 16;
        private const int MAX_SERIAL_NUMBER_LENGTH = 12;
        private const int MAX_USER_MENU_NAME_LENGTH = 18;
        private const int MAX_SERVICE_MESSAGE_LINE1_LENGTH = 23;
        private const int MAX_SERVICE_MESSAGE_LINE2_LENGTH = 23;
        private const int MAX_SERVICE_MESSAGE_LINE3_LENGTH = 23;
        private const int MAX_SERVICE_MESSAGE_LINE4_LENGTH = 23;
        private const int MAX_SERVICE_MESSAGE_LINE5_LENGTH = 23;


        public override void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel)
        {
            // Each read moves the shared cursor by the field width, so the order of these calls is
            // the byte layout; swapping two lines would shift every later field.
            string driveName = this.ReadNextString(MAX_DRIVE_NAME_LENGTH);
            string serialNumber = this.ReadNextString(MAX_SERIAL_NUMBER_LENGTH);
            string userMenuName = this.ReadNextString(MAX_USER_MENU_NAME_LENGTH);
            string SvcMsgLine1 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE1_LENGTH);
            string SvcMsgLine2 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE2_LENGTH);
            string SvcMsgLine3 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE3_LENGTH);
            string SvcMsgLine4 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE4_LENGTH);
            string SvcMsgLine5 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE5_LENGTH);

            // Add throws if a key already exists, as when this section appears twice in one file;
            // the encoder's CanWriteData catches that and reports the file as unreadable.
            values.Add(DRIVE_NAME, driveName);
            values.Add(SERIAL_NUMBER, serialNumber);
            values.Add(USER_MENU_NAME, userMenuName);
            values.Add(SERVICE_MESSAGE_LINE1, SvcMsgLine1);
            values.Add(SERVICE_MESSAGE_LINE2, SvcMsgLine2);
            values.Add(SERVICE_MESSAGE_LINE3, SvcMsgLine3);
            values.Add(SERVICE_MESSAGE_LINE4, SvcMsgLine4);
            values.Add(SERVICE_MESSAGE_LINE5, SvcMsgLine5);
        }

        
        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            // Each key must be present and hold a string, or the indexer or cast throws before
            // anything is written.
            string driveName = (string)values[DRIVE_NAME];
            string serialNumber = (string)values[SERIAL_NUMBER];
            string userMenuName = (string)values[USER_MENU_NAME];
            string SvcMsgLine1 = (string)values[SERVICE_MESSAGE_LINE1];
            string SvcMsgLine2 = (string)values[SERVICE_MESSAGE_LINE2];
            string SvcMsgLine3 = (string)values[SERVICE_MESSAGE_LINE3];
            string SvcMsgLine4 = (string)values[SERVICE_MESSAGE_LINE4];
            string SvcMsgLine5 = (string)values[SERVICE_MESSAGE_LINE5];

            // Text longer than its field is cut off and shorter text is zero-padded, so a
            // 20-character drive name is stored as its first 16 characters.
            this.WriteNextString(driveName, MAX_DRIVE_NAME_LENGTH);
            this.WriteNextString(serialNumber, MAX_SERIAL_NUMBER_LENGTH);
            this.WriteNextString(userMenuName, MAX_USER_MENU_NAME_LENGTH);
            this.WriteNextString(SvcMsgLine1, MAX_SERVICE_MESSAGE_LINE1_LENGTH);
            this.WriteNextString(SvcMsgLine2, MAX_SERVICE_MESSAGE_LINE2_LENGTH);
            this.WriteNextString(SvcMsgLine3, MAX_SERVICE_MESSAGE_LINE3_LENGTH);
            this.WriteNextString(SvcMsgLine4, MAX_SERVICE_MESSAGE_LINE4_LENGTH);
            this.WriteNextString(SvcMsgLine5, MAX_SERVICE_MESSAGE_LINE5_LENGTH);
        }
    }
}
