// Stand-in for the ParametersManager framework: the base of the file encoders that the framework loads.
using ArchitectureLayer.Architecture;

namespace ParametersManager.Valorizations.Files
{
    /// <summary>
    /// Turns the bytes of a file into values of a file content and back
    /// </summary>
    public abstract class FileEncoder
    {
        /// <summary>
        /// The kernel, set by the host after construction
        /// </summary>
        protected IKernel kernel;

        /// <summary>
        /// Hand the kernel to the encoder
        /// </summary>
        public void SetKernel(IKernel kernel)
        {
            this.kernel = kernel;
        }

        /// <summary>
        /// Build the bytes of a file from its content
        /// </summary>
        public abstract byte[] EncodeContent(IFileContent fileToEncode);

        /// <summary>
        /// Read the bytes of a file; false when they can't be read
        /// </summary>
        public abstract bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData);

        /// <summary>
        /// Write the values read from the bytes of a file into its content
        /// </summary>
        public abstract void WriteInFile(IFileContent fileToEncode, byte[] fileData);
    }
}
