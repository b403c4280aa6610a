// Stand-in for the ParametersManager framework: the brick that holds the parameter models.
using System.Collections.Generic;
using ParametersManager.Valorizations.Model;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// Holds the models by name
    /// </summary>
    public class ParametersManagerBrick
    {
        private IDictionary<string, IModel> models = new Dictionary<string, IModel>();

        /// <summary>
        /// Register a model under a name
        /// </summary>
        public void AddModel(string name, IModel model)
        {
            this.models[name] = model;
        }

        /// <summary>
        /// Get the model registered under a name
        /// </summary>
        public IModel GetModel(string name)
        {
            return this.models[name];
        }
    }
}
