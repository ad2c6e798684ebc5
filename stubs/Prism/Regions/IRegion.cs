// Stand-in for Prism's regions (Prism.Regions).
namespace Prism.Regions
{
    /// <summary>
    /// A named place of the shell that views are put in.
    /// </summary>
    public interface IRegion
    {
    }
}
