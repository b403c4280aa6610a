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
            string driveName = this.ReadNextString(MAX_DRIVE_NAME_LENGTH);
            string serialNumber = this.ReadNextString(MAX_SERIAL_NUMBER_LENGTH);
            string userMenuName = this.ReadNextString(MAX_USER_MENU_NAME_LENGTH);
            string serviceMessageLine1 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE1_LENGTH);
            string serviceMessageLine2 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE2_LENGTH);
            string serviceMessageLine3 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE3_LENGTH);
            string serviceMessageLine4 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE4_LENGTH);
            string serviceMessageLine5 = this.ReadNextString(MAX_SERVICE_MESSAGE_LINE5_LENGTH);

            values.Add(DRIVE_NAME, driveName);
            values.Add(SERIAL_NUMBER, serialNumber);
            values.Add(USER_MENU_NAME, userMenuName);
            values.Add(SERVICE_MESSAGE_LINE1, serviceMessageLine1);
            values.Add(SERVICE_MESSAGE_LINE2, serviceMessageLine2);
            values.Add(SERVICE_MESSAGE_LINE3, serviceMessageLine3);
            values.Add(SERVICE_MESSAGE_LINE4, serviceMessageLine4);
            values.Add(SERVICE_MESSAGE_LINE5, serviceMessageLine5);
        }

        
        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            string driveName = (string)values[DRIVE_NAME];
            string serialNumber = (string)values[SERIAL_NUMBER];
            string userMenuName = (string)values[USER_MENU_NAME];
            string serviceMessageLine1 = (string)values[SERVICE_MESSAGE_LINE1];
            string serviceMessageLine2 = (string)values[SERVICE_MESSAGE_LINE2];
            string serviceMessageLine3 = (string)values[SERVICE_MESSAGE_LINE3];
            string serviceMessageLine4 = (string)values[SERVICE_MESSAGE_LINE4];
            string serviceMessageLine5 = (string)values[SERVICE_MESSAGE_LINE5];

            this.WriteNextString(driveName, MAX_DRIVE_NAME_LENGTH);
            this.WriteNextString(serialNumber, MAX_SERIAL_NUMBER_LENGTH);
            this.WriteNextString(userMenuName, MAX_USER_MENU_NAME_LENGTH);
            this.WriteNextString(serviceMessageLine1, MAX_SERVICE_MESSAGE_LINE1_LENGTH);
            this.WriteNextString(serviceMessageLine2, MAX_SERVICE_MESSAGE_LINE2_LENGTH);
            this.WriteNextString(serviceMessageLine3, MAX_SERVICE_MESSAGE_LINE3_LENGTH);
            this.WriteNextString(serviceMessageLine4, MAX_SERVICE_MESSAGE_LINE4_LENGTH);
            this.WriteNextString(serviceMessageLine5, MAX_SERVICE_MESSAGE_LINE5_LENGTH);
        }
    }
}
