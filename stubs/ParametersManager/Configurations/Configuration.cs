// Stand-in for the ParametersManager framework: a configuration held in memory.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Configurations
{
    /// <summary>
    /// A configuration held in memory
    /// </summary>
    public class Configuration : AttributeOwner, IConfiguration
    {
        private List<IParameter> parameters = new List<IParameter>();

        /// <summary>
        /// Constructor of the Configuration
        /// </summary>
        public Configuration(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Add a parameter to the configuration
        /// </summary>
        public void AddParameter(IParameter parameter)
        {
            this.parameters.Add(parameter);
        }

        public IEnumerable<IParameter> GetParameters()
        {
            return this.parameters;
        }
    }
}
