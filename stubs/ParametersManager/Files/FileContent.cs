// Stand-in for the ParametersManager framework: the content of a file, held in memory.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Files
{
    /// <summary>
    /// The content of a file held in memory
    /// </summary>
    public class FileContent : IFileContent
    {
        private string name;

        private List<FileContentElement> content = new List<FileContentElement>();

        /// <summary>
        /// Constructor of the FileContent
        /// </summary>
        /// <param name="name">Name of the file</param>
        /// <param name="attributes">The attributes that the file holds</param>
        public FileContent(string name, IEnumerable<IAttribute> attributes)
        {
            this.name = name;
            foreach (IAttribute attribute in attributes)
            {
                this.content.Add(new FileContentElement(attribute));
            }
        }

        public string GetName()
        {
            return this.name;
        }

        public IEnumerable<FileContentElement> GetContent()
        {
            return this.content;
        }
    }
}
