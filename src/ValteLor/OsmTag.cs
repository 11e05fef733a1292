/*
 * Pairs K with V as strings; CompareTo orders tags by K alone using culture-sensitive comparison,
 * so V never affects sort order.
 */
using GMap.NET;
using System;


namespace ValteLor
{
    public class OsmTag : IComparable<OsmTag>
    {
        public string K { get; set; }

        public string V { get; set; }

        public OsmTag(string p_k, string p_v)
        {
            K = p_k;
            V = p_v;
        }

        public int CompareTo(OsmTag x)
        {
            return string.Compare(this.K, x.K);
        }
    }
}
