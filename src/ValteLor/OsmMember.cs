/*
 * Models one relation member: a type, ref and role, an optional single position, and an ordered
 * list of OsmNd entries. When Type is "way", WayStart and WayEnd follow the first and last entry
 * as nodes arrive through AddNd. The entries convert to GMap PointLatLng or GeoCoordinate lists,
 * and IsArea tests whether the list closes on itself.
 */
using GMap.NET;
using System;
using System.Collections.Generic;

namespace ValteLor
{
    public class OsmMember
    {
        public string Type { get; set; }

        public string Ref { get; set; }

        public string Role { get; set; }

        public string Lat { get; set; }

        public string Lon { get; set; }

        public List<OsmNd> Nds { get; set; }

        public OsmNd WayStart { get; set; }

        public OsmNd WayEnd { get; set; }

        public OsmMember(string p_type, string p_ref, string p_role, string p_lat, string p_lon)
        {
            Type = p_type;
            Ref = p_ref;
            Role = p_role;
            Lat = p_lat;
            Lon = p_lon;
            Nds = new List<OsmNd>();
            // Placeholders with empty coordinates keep WayStart and WayEnd non-null until AddNd
            // replaces them.
            WayStart = new OsmNd("");
            WayEnd = new OsmNd("");
        }

        public OsmMember(string p_type, string p_ref, string p_role, List<OsmNd> p_nodeList)
        {
            Type = p_type;
            Ref = p_ref;
            Role = p_role;
            Lat = "";
            Lon = "";
            // A new list is made, so later changes to the caller's list leave Nds alone, though
            // the OsmNd entries themselves are shared.
            Nds = new List<OsmNd>(p_nodeList);

            // for ways: extract start- and endnode
            if (p_type == "way" && Nds.Count > 1)
            {
                WayStart = Nds[0];
                WayEnd = Nds[Nds.Count - 1];
            }
        }

        public void AddNd(string p_ref, string p_lat, string p_lon)
        {
            OsmNd node = new OsmNd(p_ref, p_lat, p_lon);
            Nds.Add(node);

            if (Type == "way")
            {
                // Nds already holds the new node here, so a count of one marks the way's first
                // node and any larger count makes it the current end.
                if (Nds.Count == 1)
                {
                    WayStart = node;
                }
                if (Nds.Count > 1)
                {
                    WayEnd = node;
                }
            }
        }

        public List<PointLatLng> GetPointLatLonList()
        {
            List<PointLatLng> l_list = new List<PointLatLng>();
            foreach (OsmNd node in this.Nds)
            {
                // Nodes lacking either coordinate are skipped, so the result can be shorter than
                // Nds.
                if (node.Lat != string.Empty && node.Lon != string.Empty)
                {
                    l_list.Add(new PointLatLng(velmelix.general.MakeDoubleFromWebString(node.Lat), velmelix.general.MakeDoubleFromWebString(node.Lon)));
                }
            }
            return l_list;
        }

        public List<System.Device.Location.GeoCoordinate> GetGeoCoordinateList()
        {
            List<System.Device.Location.GeoCoordinate> l_list = new List<System.Device.Location.GeoCoordinate>();
            foreach (OsmNd node in this.Nds)
            {
                if (node.Lat != string.Empty && node.Lon != string.Empty)
                {
                    l_list.Add(new System.Device.Location.GeoCoordinate(velmelix.general.MakeDoubleFromWebString(node.Lat), velmelix.general.MakeDoubleFromWebString(node.Lon)));
                }
            }
            return l_list;
        }

        public bool IsArea()
        {
            bool l_isArea = false;
            // Closed means more than two nodes whose first and last Lat and Lon strings match as
            // text; unlike OsmWay.IsArea, tags are not consulted.
            int l_count = this.Nds.Count;

            // it's no way if it ends where it started
            if (l_count > 2 && Nds[0].Lat == Nds[(l_count - 1)].Lat && Nds[0].Lon == Nds[(l_count - 1)].Lon)
            {
                l_isArea = true;
            }
            else
            {
                l_isArea = false;
            }

            return l_isArea;
        }




    }
}
