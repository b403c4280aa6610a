// Stand-in for the ParametersManager framework: a group of parameters held in memory.
using System.Collections.Generic;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Groups
{
    /// <summary>
    /// A group of parameters held in memory
    /// </summary>
    public class Group : IGroup
    {
        private IDictionary<string, IParameter> parameters = new Dictionary<string, IParameter>();

        public void Clear()
        {
            this.parameters.Clear();
        }

        public void AddParameter(IParameter parameter, string id)
        {
            this.parameters[id] = parameter;
        }

        /// <summary>
        /// Get the Ids of the parameters in the group, in the order they were added
        /// </summary>
        public IEnumerable<string> GetParameterIds()
        {
            return this.parameters.Keys;
        }
    }
}
