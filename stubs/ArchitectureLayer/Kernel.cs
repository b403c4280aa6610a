// Stand-in for the ParametersManager framework: the kernel that the host creates.
namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// A kernel holding its elements in memory
    /// </summary>
    public class Kernel : IKernel
    {
        /// <summary>
        /// Constructor of the Kernel
        /// </summary>
        /// <param name="domainId">Id of the domain that the kernel serves</param>
        public Kernel(string domainId)
        {
            this.DomainId = domainId;
            this.ElementsProvider = new ElementsProvider();
        }

        public string DomainId { get; }

        public ElementsProvider ElementsProvider { get; }
    }
}
