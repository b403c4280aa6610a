using UmasFileEncoder;

namespace DisplayFileEncoder
{
    /// <summary>
    /// Binds each section tag to its decoder. Dictionary.Add throws on a repeated tag, so each
    /// ObjectID value can be registered only once.
    /// </summary>
    public class DisplayFileEncoder : UmasFileEncoder.UmasFileEncoder
    {
        /// <summary>
        /// Constructor of the DisplayFileEncoder
        ///  Create and add UMASObject in relation with the specific read display file sections
        /// </summary>
        public DisplayFileEncoder()
        {
            this.umasObjects.Add((byte)ObjectID.UserMenuID, new UserMenu(this.kernel));
            this.umasObjects.Add((byte)ObjectID.IhmParameterID, new IhmParameter());
            this.umasObjects.Add((byte)ObjectID.CustomParamID, new CustomParam());
            this.umasObjects.Add((byte)ObjectID.ConfigNameID, new ConfigName());
            this.umasObjects.Add((byte)ObjectID.CustomLabelID, new CustomLabel());
        }
    }
}
