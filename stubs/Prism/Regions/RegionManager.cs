// Stand-in for Prism's regions (Prism.Regions).
using System.Collections.Generic;

namespace Prism.Regions
{
    /// <summary>
    /// The shell's regions by name.
    /// </summary>
    public interface IRegionCollection
    {
        IRegion this[string regionName] { get; }
    }

    /// <summary>
    /// Gives the regions of the shell.
    /// </summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }
    }

    /// <summary>
    /// A named region; it keeps the views put in it, which are the shell's to show.
    /// </summary>
    public class Region : IRegion
    {
        private readonly List<object> views = new List<object>();

        public Region(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Add(object view)
        {
            views.Add(view);
        }

        public void Remove(object view)
        {
            views.Remove(view);
        }
    }

    /// <summary>
    /// Keeps one region for each name, made when it is first asked for.
    /// </summary>
    public class RegionManager : IRegionManager, IRegionCollection
    {
        private readonly Dictionary<string, IRegion> regions = new Dictionary<string, IRegion>();

        public IRegionCollection Regions => this;

        public IRegion this[string regionName]
        {
            get
            {
                if (!regions.TryGetValue(regionName, out var region))
                {
                    regions[regionName] = region = new Region(regionName);
                }

                return region;
            }
        }
    }
}
