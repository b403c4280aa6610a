// Stand-in for the ParametersManager framework: the content of a file, as attributes of the model.
using System.Collections.Generic;

namespace ParametersManager.Valorizations.Files
{
    /// <summary>
    /// The content of a file: the attributes that the file holds
    /// </summary>
    public interface IFileContent
    {
        /// <summary>
        /// Name of the file
        /// </summary>
        string GetName();

        /// <summary>
        /// The elements of the content
        /// </summary>
        IEnumerable<FileContentElement> GetContent();
    }
}
