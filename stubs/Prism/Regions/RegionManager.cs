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
    /// A named region; the views put in it are the shell's to show.
    /// </summary>
    public class Region : IRegion
    {
        public Region(string name)
        {
            Name = name;
        }

        public string Name { get; }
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
