// Stand-in for the ParametersManager framework: a parameter held in memory.
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Parameters
{
    /// <summary>
    /// A parameter held in memory
    /// </summary>
    public class Parameter : AttributeOwner, IParameter
    {
        /// <summary>
        /// Constructor of the Parameter
        /// </summary>
        public Parameter(string id)
            : base(id)
        {
        }
    }
}
