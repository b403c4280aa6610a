// Stand-in for the ParametersManager framework: the kernel that the framework hands to its file encoders.
namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// The kernel of the application
    /// </summary>
    public interface IKernel
    {
        /// <summary>
        /// Id of the domain that the kernel serves
        /// </summary>
        string DomainId { get; }

        /// <summary>
        /// The elements registered in the kernel
        /// </summary>
        ElementsProvider ElementsProvider { get; }
    }
}
