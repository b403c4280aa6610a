// Stand-in for the ParametersManager framework: an attribute of a parameter or configuration.
namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// An attribute and its value
    /// </summary>
    public interface IAttribute
    {
        /// <summary>
        /// Id of the attribute
        /// </summary>
        string Id { get; }

        /// <summary>
        /// The parameter or configuration that holds the attribute
        /// </summary>
        IAttributeOwner Parent { get; }

        /// <summary>
        /// The value
        /// </summary>
        object AsObject();

        /// <summary>
        /// The value as a string
        /// </summary>
        string AsString();

        /// <summary>
        /// Change the value, converted to the type of the current one
        /// </summary>
        /// <param name="source">Who changes the value</param>
        /// <param name="value">The new value</param>
        void ChangeFrom(object source, object value);
    }
}
