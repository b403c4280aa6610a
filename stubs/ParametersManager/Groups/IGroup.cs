// Stand-in for the ParametersManager framework: a group of parameters.
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Groups
{
    /// <summary>
    /// A group of parameters
    /// </summary>
    public interface IGroup
    {
        /// <summary>
        /// Remove all parameters from the group
        /// </summary>
        void Clear();

        /// <summary>
        /// Add a parameter to the group under an Id
        /// </summary>
        void AddParameter(IParameter parameter, string id);
    }
}
