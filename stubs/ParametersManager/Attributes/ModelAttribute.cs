// Stand-in for the ParametersManager framework: an attribute held in memory.
using System;
using System.Globalization;

namespace ParametersManager.Valorizations.Attributes
{
    /// <summary>
    /// An attribute held in memory, whose value keeps its type
    /// </summary>
    public class ModelAttribute : IAttribute
    {
        private object value;

        /// <summary>
        /// Constructor of the ModelAttribute
        /// </summary>
        public ModelAttribute(IAttributeOwner parent, string id, object value)
        {
            this.Parent = parent;
            this.Id = id;
            this.value = value;
        }

        public string Id { get; }

        public IAttributeOwner Parent { get; }

        public object AsObject()
        {
            return this.value;
        }

        public string AsString()
        {
            return Convert.ToString(this.value, CultureInfo.InvariantCulture);
        }

        public void ChangeFrom(object source, object value)
        {
            this.value = Convert.ChangeType(value, this.value.GetType(), CultureInfo.InvariantCulture);
        }
    }
}
