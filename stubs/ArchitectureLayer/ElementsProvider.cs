// Stand-in for the ParametersManager framework: the elements that the host registers under a path.
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// Gives the elements registered under a path
    /// </summary>
    public class ElementsProvider
    {
        private IDictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Register an element under a path
        /// </summary>
        public void Register(string path, object element)
        {
            this.elements[path] = element;
        }

        /// <summary>
        /// Get the element registered under a path
        /// </summary>
        public T GetElement<T>(string path)
        {
            return (T)this.elements[path];
        }
    }
}
