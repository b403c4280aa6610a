// Stand-in for the ParametersManager framework: one element of a file content.
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Files
{
    /// <summary>
    /// One element of a file content: an attribute
    /// </summary>
    public class FileContentElement
    {
        private IAttribute attribute;

        /// <summary>
        /// Constructor of the FileContentElement
        /// </summary>
        public FileContentElement(IAttribute attribute)
        {
            this.attribute = attribute;
        }

        /// <summary>
        /// The attribute of the element
        /// </summary>
        public IAttribute GetAttribute()
        {
            return this.attribute;
        }
    }
}
