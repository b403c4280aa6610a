/*
 * Builds an in-memory parameter model for a drive and its display, registers it in a kernel and
 * gives that kernel to the display file encoder. The constructor must finish before any other
 * call, because it creates every configuration, group and the encoder. Callers then name a display
 * file: GetFileContent and GetMyMenu pick the configuration from the text after the last dot, and
 * GetAttributesByKey gives that content's attributes under the keys used to read and change
 * values.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace DisplayFileHost
{
    /// <summary>
    /// The host's part: builds the DeviceParameters model, registers it in a kernel,
    /// hands the kernel to the display file encoder and gives the content of a display file
    /// </summary>
    public class Host
    {
        /// <summary>
        /// With the kernel's domain Id in {0}, the brick is registered under
        /// "LiftConfigTools#DEV#Drive#DeviceModule.CD.ParameterModel".
        /// </summary>
        private const string MODEL_PATH = @"{0}#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// {0} takes the configuration number, so Conf1's group is
        /// "ParametersListDataSources.TVMenu.1MyMenu"; the constructor and GetMyMenu must build the
        /// same Id.
        /// </summary>
        private const string MY_MENU_GROUP = "ParametersListDataSources.TVMenu.{0}MyMenu";
        private const string VALUE_ATTRIBUTE = "Value";

        /// <summary>
        /// Each name here and in the strings below gets one attribute per custom parameter index 0
        /// to 14, from "CustomParam.ADL0" to "CustomParam.Unit14".
        /// </summary>
        private static readonly string[] CUSTOM_PARAM_NUMBERS = { "ADL", "Offset", "Multiplier", "Divider", "TextConfigured" };
        private static readonly string[] CUSTOM_PARAM_STRINGS = { "Label", "Unit" };
        private static readonly string[] CUSTOM_LABELS = { "DriveName", "SerialNumber", "UserMenuName", "ServiceMessageLine1", "ServiceMessageLine2", "ServiceMessageLine3", "ServiceMessageLine4", "ServiceMessageLine5" };

        private Model model = new Model();

        /// <summary>
        /// GSP's Value attribute, kept so that every display file's content carries this one shared
        /// attribute.
        /// </summary>
        private IAttribute gspValue;

        /// <summary>
        /// Constructor of the Host
        /// </summary>
        public Host()
        {
            // Each value is boxed with the type it keeps, since ChangeFrom converts a new value to
            // the current value's type; GSP's Value is signed and the others are unsigned.
            Configuration ram = new Configuration("RAM");
            this.AddDriveParameter(ram, "ACC", 9001, (UInt16)30);
            this.AddDriveParameter(ram, "DEC", 9002, (UInt16)30);
            this.AddDriveParameter(ram, "HSP", 3104, (UInt16)500);
            this.gspValue = this.AddDriveParameter(ram, "GSP", 14001, (Int16)0);
            this.model.AddConfiguration(ram);

            // Each display configuration gets 1 + 15 user menu attributes, 15 × 7 custom parameter
            // attributes, ConfName and 8 custom labels, 130 in all.
            for (int iConf = 0; iConf < 3; iConf++)
            {
                Configuration display = new Configuration("UmasDisplay.Conf" + iConf);
                display.AddAttribute("UserMenu.nbItems", (UInt16)0);
                for (int i = 0; i < 15; i++)
                {
                    display.AddAttribute("UserMenu.Item" + i, (UInt16)0);
                }
                for (int i = 0; i < 15; i++)
                {
                    foreach (string name in CUSTOM_PARAM_NUMBERS)
                    {
                        display.AddAttribute("CustomParam." + name + i, (UInt16)0);
                    }
                    foreach (string name in CUSTOM_PARAM_STRINGS)
                    {
                        display.AddAttribute("CustomParam." + name + i, string.Empty);
                    }
                }
                display.AddAttribute("ConfName", string.Empty);
                foreach (string name in CUSTOM_LABELS)
                {
                    display.AddAttribute("CustomLabel." + name, string.Empty);
                }
                this.model.AddConfiguration(display);
                this.model.AddGroup(string.Format(MY_MENU_GROUP, iConf), new Group());
            }

            ParametersManagerBrick brick = new ParametersManagerBrick();
            brick.AddModel("DeviceParameters", this.model);

            Kernel kernel = new Kernel("LiftConfigTools");
            kernel.ElementsProvider.Register(string.Format(MODEL_PATH, kernel.DomainId), brick);

            this.Encoder = new DisplayFileEncoder.DisplayFileEncoder();
            this.Encoder.SetKernel(kernel);
        }

        /// <summary>
        /// The display file encoder, with the kernel handed to it
        /// </summary>
        public DisplayFileEncoder.DisplayFileEncoder Encoder { get; }

        /// <summary>
        /// The content of display file 21.0.0.0.ConfN: the attributes of UmasDisplay.ConfN and the Value of GSP
        /// </summary>
        public FileContent GetFileContent(string fileName)
        {
            // For "21.0.0.0.Conf1" this looks up "UmasDisplay.Conf1"; a name that doesn't end in
            // Conf0 to Conf2 throws from the model's dictionary.
            Configuration display = (Configuration)this.model.GetConfiguration("UmasDisplay." + GetConfigurationName(fileName));
            List<IAttribute> attributes = new List<IAttribute>(display.GetAttributes());
            // Each call makes a new content around the same attribute objects, so values read
            // through one content show up in any later one.
            attributes.Add(this.gspValue);

            return new FileContent(fileName, attributes);
        }

        /// <summary>
        /// The "My menu" group of the configuration of a display file
        /// </summary>
        public Group GetMyMenu(string fileName)
        {
            // "Conf1" loses its "Conf" prefix, which gives the group number 1.
            return (Group)this.model.GetGroup(string.Format(MY_MENU_GROUP, GetConfigurationName(fileName).Substring("Conf".Length)));
        }

        /// <summary>
        /// The attributes of a file content under the keys that the encoder reads and writes:
        /// the attribute's Id, or its parameter's Id for a Value attribute
        /// </summary>
        public static IDictionary<string, IAttribute> GetAttributesByKey(IFileContent content)
        {
            IDictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();
            foreach (FileContentElement element in content.GetContent())
            {
                IAttribute attribute = element.GetAttribute();
                // A Value attribute is keyed by its parameter, so GSP's value is found under
                // "GSP"; a later attribute with the same key replaces an earlier one.
                attributes[attribute.Id == VALUE_ATTRIBUTE ? attribute.Parent.Id : attribute.Id] = attribute;
            }

            return attributes;
        }

        private IAttribute AddDriveParameter(Configuration ram, string id, UInt16 hmiIndex, object value)
        {
            Parameter parameter = new Parameter(id);
            parameter.AddAttribute("HmiIndex", hmiIndex);
            ram.AddParameter(parameter);

            return parameter.AddAttribute(VALUE_ATTRIBUTE, value);
        }

        private static string GetConfigurationName(string fileName)
        {
            // With no dot, LastIndexOf gives -1 and the whole name is returned.
            return fileName.Substring(fileName.LastIndexOf('.') + 1);
        }
    }
}
