// Stand-in for the ParametersManager framework: what holds attributes, a parameter or a configuration.
namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// The parameter or configuration that holds attributes
    /// </summary>
    public interface IAttributeOwner
    {
        /// <summary>
        /// Id of the parameter or configuration
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Get an attribute by its Id
        /// </summary>
        IAttribute GetAttribute(string id);
    }
}
