// Stand-in for Prism's regions (Prism.Regions).
namespace Prism.Regions
{
    /// <summary>
    /// A named place of the shell that views are put in.
    /// </summary>
    public interface IRegion
    {
        /// <summary>
        /// Puts the view in the region.
        /// </summary>
        void Add(object view);

        /// <summary>
        /// Takes the view out of the region.
        /// </summary>
        void Remove(object view);
    }
}
