/*
 * Pairs a GMap.NET map provider with an index, a display name and an active flag; instances sort
 * by Name.
 */
using System;
using GMap.NET.MapProviders;

namespace velmelix
{
    public class jmMapProvider : IComparable<jmMapProvider>
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public GMapProvider MapProvider { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// This overload sets Active to true, while the four-argument one takes it from the caller.
        /// </summary>
        public jmMapProvider(int p_index, string p_name, GMapProvider p_provider)
        {
            Index = p_index;
            Name = p_name;
            MapProvider = p_provider;
            Active = true;
        }
        public jmMapProvider(int p_index, string p_name, GMapProvider p_provider, bool p_active)
        {
            Index = p_index;
            Name = p_name;
            MapProvider = p_provider;
            Active = p_active;
        }

        /// <summary>
        /// Leaves Name and MapProvider null, Index zero and Active false.
        /// </summary>
        public jmMapProvider()
        {
        }

        /// <summary>
        /// Uses culture-sensitive string.Compare, so a null Name sorts before any name.
        /// </summary>
        public int CompareTo(jmMapProvider s)
        {
            return string.Compare(this.Name, s.Name);
        }
    }
}
