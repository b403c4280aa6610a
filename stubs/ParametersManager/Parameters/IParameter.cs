// Stand-in for the ParametersManager framework: a parameter of a configuration.
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Parameters
{
    /// <summary>
    /// A parameter and its attributes
    /// </summary>
    public interface IParameter : IAttributeOwner
    {
    }
}
