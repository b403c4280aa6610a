// Stand-in for the ParametersManager framework: a configuration of a model.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Configurations
{
    /// <summary>
    /// A configuration: its own attributes and its parameters
    /// </summary>
    public interface IConfiguration : IAttributeOwner
    {
        /// <summary>
        /// Get the parameters of the configuration
        /// </summary>
        IEnumerable<IParameter> GetParameters();
    }
}
