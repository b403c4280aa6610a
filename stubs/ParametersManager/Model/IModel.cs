// Stand-in for the ParametersManager framework: a parameter model.
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;

namespace ParametersManager.Valorizations.Model
{
    /// <summary>
    /// A parameter model: its configurations and its groups
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// Get a configuration by its Id
        /// </summary>
        IConfiguration GetConfiguration(string id);

        /// <summary>
        /// Get a group by its Id
        /// </summary>
        IGroup GetGroup(string id);
    }
}
