// Stand-in for Prism's modules (Prism.Modularity).
namespace Prism.Modularity
{
    /// <summary>
    /// A module that the shell loads and initializes.
    /// </summary>
    public interface IModule
    {
        void Initialize();
    }
}
