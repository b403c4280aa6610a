/*
 * Converts the user menu section, a one-byte item count followed by that many big-endian 16-bit
 * HMI indexes, between bytes and the values dictionary. On decode it also rebuilds the matching
 * "My menu" parameter group. Decoding fetches the DeviceParameters model from the kernel and
 * resolves each index to a parameter by scanning the RAM configuration. It then replaces the group
 * chosen by the Conf suffix of the file name with the resolved parameters. The model and parameter
 * list are fields, so they persist between decodes of different files.
 */
using System;
using System.Collections.Generic;
using UmasFileEncoder;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;


namespace DisplayFileEncoder
{
    class UserMenu : UMASObject
    {
        /// <summary>
        /// Slot count used when resetting the menu tables; the decode loop is bounded by the count
        /// byte instead.
        /// </summary>
        const int NB_MAX_OF_USER_PARAMETERS = 15;
        const string NB_USER_ITEMS = "UserMenu.nbItems";
        const string USER_MENU_TABLE = "UserMenu.Item";
        /// <summary>
        /// Element path of the ParametersManagerBrick, filled in with the kernel's DomainId at
        /// decode time.
        /// </summary>
        const string MODEL_PATH = @"{0}#DEV#Drive#DeviceModule.CD.ParameterModel";

        /// <summary>
        /// kernelSystem instance
        /// </summary>
        IKernel kernelSystem;

        /// <summary>
        /// IModel instance
        /// </summary>
        IModel model;

        /// <summary>
        /// The Parameter list
        /// </summary>
        List<IParameter> parameterList;

        /// <summary>
        /// Constructor of the UserMenu
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        public UserMenu(IKernel kernel)
        {
            this.parameterList = new List<IParameter>();
        }

        public override void DecodeUMASObject(IDictionary<string, object> values, string fileName, IKernel kernel)
        {
            //Get the ParametersManagerBrick
            ParametersManagerBrick parameterManager = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(string.Format(MODEL_PATH, kernel.DomainId));

            //Get the Model
            this.model = parameterManager.GetModel("DeviceParameters");

            // Decoding the file named "21.0.0.0.Conf0" resets the item counts and item tables of
            // all three UmasDisplay configurations and empties all three My menu groups, not only
            // Conf0's; it needs the model fetched just above.
            if (fileName.Equals("21.0.0.0.Conf0"))
            {
                this.ClearUserMenuEntry();
            }

            // The count is one byte, so at most 255 items are read, each taking two bytes; for
            // example, a count of 3 uses 7 bytes in all.
            UInt16 nbItems = this.ReadNextByte();

            values.Add(NB_USER_ITEMS, nbItems);

            // The same UserMenu instance decodes every file, so without this the parameters of the
            // previous file would be added to this file's group.
            parameterList.Clear();

            for (int i = 0; i < nbItems; i++)
            {
                UInt16 parameterHMIIndex = this.ReadNextUInt16();

                // Indexes with no matching parameter are left out of the group but are still
                // recorded in values below, so Encode writes them back unchanged.
                IParameter parameter = this.GetParameterFromHmiIndex(parameterHMIIndex, kernel);
                if ( null != parameter)
                {
                    this.parameterList.Add(parameter);                 
                }

                // Keys follow item order, so the second index is stored under "UserMenu.Item1".
                values.Add(USER_MENU_TABLE + i.ToString(), parameterHMIIndex);
            }

            // Update group "My menu" associated to current config
            this.UpdateMyMenuList(parameterList, fileName);
        }
        private void ClearUserMenuEntry()
        {
            //Clear all USER_MENU_TABLE 
            for (int iConf = 0; iConf < 3; iConf++)
            { 
                // Configurations are named UmasDisplay.Conf0 to UmasDisplay.Conf2; each gets its
                // count and all 15 item slots set to 0.
                IConfiguration umasConfig = model.GetConfiguration(String.Format("UmasDisplay.Conf{0}", iConf));
                umasConfig.GetAttribute(NB_USER_ITEMS).ChangeFrom(this, 0);
                for (int i = 0; i < NB_MAX_OF_USER_PARAMETERS; i++)
                {
                    umasConfig.GetAttribute(USER_MENU_TABLE + i).ChangeFrom(this, 0); 
                }
            }

            //Clear all ParametersManager's MyMenu groups
            IGroup group0myMenu = model.GetGroup("ParametersListDataSources.TVMenu.0MyMenu");
            IGroup group1myMenu = model.GetGroup("ParametersListDataSources.TVMenu.1MyMenu");
            IGroup group2myMenu = model.GetGroup("ParametersListDataSources.TVMenu.2MyMenu");
            group0myMenu.Clear();
            group1myMenu.Clear();
            group2myMenu.Clear();
        }

        /// <summary>
        /// Gets the IParameter in the DeviceParameters model according to an HmiIndex
        /// </summary>
        /// <param name="hmiIndex">The HMI index.</param>
        /// <param name="kernelSystem">The Kernel.</param>
        /// <returns>The IParameter</returns>
        private IParameter GetParameterFromHmiIndex(UInt16 hmiIndex, IKernel kernelSystem)
        {
            // Returns null when the model is not set or when no RAM parameter matches.
            IParameter parameter = null;

            if ( null != this.model )
            {
                IConfiguration ram = this.model.GetConfiguration("RAM");
                foreach (IParameter param in ram.GetParameters())
                {
                    // Matches by comparing the attribute's text with the index's decimal text, so
                    // index 1042 matches HmiIndex "1042". The first match wins, and a lookup can
                    // scan the whole RAM parameter list.
                    if (param.GetAttribute("HmiIndex").AsString().Equals(hmiIndex.ToString()))
                    {
                        parameter = param;
                        break;
                    }
                }
            }
            
            return parameter;
        }

        private void UpdateMyMenuList(List<IParameter> parameterList, string fileName)
        {
            // Splitting "21.0.0.0.Conf1" into at most five parts puts "Conf1" at position 4, which
            // selects the 1MyMenu group. A name with fewer than five parts throws here, and
            // CanWriteData then reports the file as unreadable.
            string[] fileNameParts = fileName.Split(new string[] { "." }, 5, System.StringSplitOptions.RemoveEmptyEntries);
            string groupMyMenu = string.Empty;
            if (fileNameParts[4].Equals("Conf0"))
                groupMyMenu = "ParametersListDataSources.TVMenu.0MyMenu";
            else if (fileNameParts[4].Equals("Conf1"))
                groupMyMenu = "ParametersListDataSources.TVMenu.1MyMenu";
            else if (fileNameParts[4].Equals("Conf2"))
                groupMyMenu = "ParametersListDataSources.TVMenu.2MyMenu";

            IGroup group = this.model.GetGroup(groupMyMenu);
            // The group is emptied before it is refilled, so it receives the resolved parameters
            // in file order, each added with its Id.
            group.Clear();

            foreach (IParameter param in parameterList)
            {
                group.AddParameter(param, param.Id);
            }
        }

        public override void EncodeUMASObject(IDictionary<string, object> values)
        {
            // The count is unboxed as UInt16, as Decode stored it, and only its low byte is
            // written; the loop then writes that many indexes, two bytes each, high byte first.
            UInt16 nbItems = (UInt16)values[NB_USER_ITEMS];
            this.WriteNextByte((byte)nbItems);

            for (int i = 0; i < nbItems; i++)
            {
                UInt16 parameterHMIIndex = (UInt16)values[USER_MENU_TABLE + i.ToString()];
                this.WriteNextUInt16(parameterHMIIndex);
            }
        }
    }
}
