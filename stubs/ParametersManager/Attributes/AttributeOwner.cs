// Stand-in for the ParametersManager framework: the attributes of a parameter or configuration, held in memory.
using System.Collections.Generic;

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// A parameter or configuration holding its attributes in memory
    /// </summary>
    public abstract class AttributeOwner : IAttributeOwner
    {
        private IDictionary<string, IAttribute> attributes = new Dictionary<string, IAttribute>();

        /// <summary>
        /// Constructor of the AttributeOwner
        /// </summary>
        protected AttributeOwner(string id)
        {
            this.Id = id;
        }

        public string Id { get; }

        /// <summary>
        /// Add an attribute; its value keeps the type it has here
        /// </summary>
        public IAttribute AddAttribute(string id, object value)
        {
            IAttribute attribute = new ModelAttribute(this, id, value);
            this.attributes[id] = attribute;
            return attribute;
        }

        public IAttribute GetAttribute(string id)
        {
            return this.attributes[id];
        }

        /// <summary>
        /// Get all attributes, in the order they were added
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes()
        {
            return this.attributes.Values;
        }
    }
}
