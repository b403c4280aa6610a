// Stand-in for the ParametersManager framework: a parameter model held in memory.
using System.Collections.Generic;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;

namespace ParametersManager.Valorizations.Model
{
    /// <summary>
    /// A parameter model held in memory
    /// </summary>
    public class Model : IModel
    {
        private IDictionary<string, IConfiguration> configurations = new Dictionary<string, IConfiguration>();

        private IDictionary<string, IGroup> groups = new Dictionary<string, IGroup>();

        /// <summary>
        /// Add a configuration under its Id
        /// </summary>
        public void AddConfiguration(IConfiguration configuration)
        {
            this.configurations[configuration.Id] = configuration;
        }

        /// <summary>
        /// Add a group under an Id
        /// </summary>
        public void AddGroup(string id, IGroup group)
        {
            this.groups[id] = group;
        }

        public IConfiguration GetConfiguration(string id)
        {
            return this.configurations[id];
        }

        public IGroup GetGroup(string id)
        {
            return this.groups[id];
        }
    }
}
