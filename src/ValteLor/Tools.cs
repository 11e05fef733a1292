/*
 * Provides a free-standing tag lookup and the OsmWay type with its comparers. An OsmWay gathers a
 * way's node entries, tags and optional center and bounds; prepareWayList sorts a list of OsmWay
 * entries by Id and merges each run of equal Ids into one way, dropping runs without a located
 * first node. GetAllWayTags builds tooltip text from prefixed, sorted lines, drawing on
 * getFormattedLocation, which relies on IsArea and GetCenterPosition. WayIdComparer drives the
 * grouping, while CompareTo and WayIdSorterComparer also take Sorter into account.
 */
using GMap.NET;
using System;
using System.Collections.Generic;


namespace ValteLor
{
    public static class Tools
    {
        public static string GetTagValue(List<OsmTag> p_tagList, string p_k)
        {
            // Returns V of the first tag whose K equals p_k, or an empty string when none matches;
            // an empty V is returned as is.
            string l_value = "";

            foreach (OsmTag item in p_tagList)
            {
                if (item.K == p_k)
                {
                    l_value = item.V;
                    break;
                }
            }

            return l_value;
        }
    }

    public class OsmWay : IComparable<OsmWay>
    {
        // way id
        public string Id { get; set; }
        /// <summary>
        /// Sorter is appended to Id by CompareTo and WayIdSorterComparer, so entries with the same
        /// Id can be ordered by it; WayIdComparer and prepareWayList's grouping ignore it.
        /// </summary>
        public string Sorter { get; set; }
        // node references
        public List<OsmNd> Nds { get; set; }
        // way tags
        public List<OsmTag> Tags { get; set; }
        public OsmCenter Center { get; set; }
        public OsmBound Bounds { get; set; }

        public OsmWay()
        {
            Id = "";
            Sorter = "";
            Center = new OsmCenter("", "");
            Bounds = new OsmBound("", "", "", "");
            Nds = new List<OsmNd>();
            Tags = new List<OsmTag>();
        }

        public OsmWay(string p_id)
        {
            Id = p_id;
            Sorter = "";
            Center = new OsmCenter("", "");
            Bounds = new OsmBound("", "", "", "");
            Nds = new List<OsmNd>();
            Tags = new List<OsmTag>();
        }

        public void AddNd(string p_id)
        {
            // An entry added by id alone has empty coordinates, so GetPointLatLonList skips it and
            // prepareWayList does not take a node list starting with one.
            OsmNd nd = new OsmNd(p_id);
            this.Nds.Add(nd);
        }
        public void AddNd(string p_id, string p_lat, string p_lon)
        {
            OsmNd nd = new OsmNd(p_id, p_lat, p_lon);
            this.Nds.Add(nd);
        }
        public void AddTag(string p_key, string p_value)
        {
            OsmTag tag = new OsmTag(p_key, p_value);
            this.Tags.Add(tag);
        }

        public List<PointLatLng> GetPointLatLonList()
        {
            List<PointLatLng> l_list = new List<PointLatLng>();
            foreach (OsmNd node in this.Nds)
            {
                if (node.Lat != string.Empty && node.Lon != string.Empty)
                {
                    l_list.Add(new PointLatLng(velmelix.general.MakeDoubleFromWebString(node.Lat), velmelix.general.MakeDoubleFromWebString(node.Lon)));
                }
            }
            return l_list;
        }

        public string GetFormattedArea(IList<PointLatLng> p_path, int p_decimals)
        {
            List<PointLatLng> l_list = this.GetPointLatLonList();
            // p_decimals picks the N format, so 2 gives "N2" with group separators and two
            // decimals in the current culture; the area comes from p_path, and the sign of
            // ComputeSignedArea is dropped.
            string input = "N" + p_decimals.ToString();
            return Math.Abs(velmelix.geoTools.ComputeSignedArea(p_path)).ToString(input, System.Globalization.CultureInfo.CurrentCulture);
        }

        public PointLatLng GetCenterPosition()
        {
            // Center strings win when both are present; otherwise the bounds midpoint is used.
            // Example: latitude 48 to 50 and longitude 10 to 12 give (49, 11); with neither set
            // the default PointLatLng is returned.
            PointLatLng l_position = new PointLatLng();
            double l_lat = 0;
            double l_lon = 0;

            if (this.Center.Lat != "" && this.Center.Lon != "")
            {
                // yep, way had center; parsed center above
                l_position = new PointLatLng(velmelix.general.MakeDoubleFromWebString(this.Center.Lat), velmelix.general.MakeDoubleFromWebString(this.Center.Lon));
            }
            else if (this.Bounds.MaxLat != string.Empty && this.Bounds.MaxLon != string.Empty)
            {
                // nope, way has no center tag; calculate center from bounds
                l_lat = (velmelix.general.MakeDoubleFromWebString(this.Bounds.MinLat) + velmelix.general.MakeDoubleFromWebString(this.Bounds.MaxLat)) / 2;
                l_lon = (velmelix.general.MakeDoubleFromWebString(this.Bounds.MinLon) + velmelix.general.MakeDoubleFromWebString(this.Bounds.MaxLon)) / 2;

                l_position = new PointLatLng(l_lat, l_lon);
            }

            return l_position;
        }

        public string GetAllWayTags()
        {
            string l_newLine = System.Environment.NewLine;
            List<string> l_wayTags = new List<string>();
            string l_tooltipText = "";
            string l_shortKey = "";
            // long attribute values break Tooltiptexts, we need to cut them for short Tooltip texts...
            foreach (OsmTag tag in this.Tags)
            {
                // Prefix ordering matches the node and object tooltips; for a non-area way the
                // From and To parts go in as 97 and 98, so the start line sorts before the end
                // line.
                switch (tag.K)
                {
                    case "name":
                        l_shortKey = "01";
                        break;
                    case "addr:street":
                        l_shortKey = "02";
                        break;
                    case "addr:housenumber":
                        l_shortKey = "03";
                        break;
                    case "addr:postcode":
                        l_shortKey = "04";
                        break;
                    case "addr:city":
                        l_shortKey = "05";
                        break;
                    case "addr:country":
                        l_shortKey = "06";
                        break;
                    case "source":
                        l_shortKey = "90";
                        break;
                    case "map_feature":
                        l_shortKey = "96";
                        break;
                    default:
                        l_shortKey = "80";
                        break;
                }

                l_shortKey += tag.K + "=" + tag.V;
                l_wayTags.Add(l_shortKey);
            }

            // add line between tags and additional info
            l_wayTags.Add("91---");

            // add way id to tags
            l_wayTags.Add("95way: " + this.Id);

            // add position
            string l_location = this.getFormattedLocation();

            // getFormattedLocation joins From and To with an underscore, while an area gives a
            // Center label without one, so only index > 0 splits. Example: "From: Lat 1 / Lon
            // 2_To: Lat 3 / Lon 4" becomes two lines.
            int index = l_location.IndexOf("_");
            if (index > 0)
            {
                l_wayTags.Add("97" + l_location.Substring(0, index));

                l_wayTags.Add("98" + l_location.Substring(index + 1));
            }
            else
            {
                l_wayTags.Add("97" + l_location);
            }

            // sort tags alphabetically
            l_wayTags.Sort();

            foreach (string item in l_wayTags)
            {
                // 52 allows for the two-digit prefix plus 50 visible characters, the limit passed
                // to ChopLongTooltipText.
                if (item.Length > 52)
                {
                    // cut long parameters, certain chars destroy Tooltiptexts (carriage return?); avoid \r\n etc.
                    l_tooltipText += velmelix.general.ChopLongTooltipText(item.Substring(2), 50) + l_newLine;
                }
                else
                {
                    l_tooltipText += (item.Substring(2) + l_newLine);
                }
            }

            return l_tooltipText;
        }

        public string getFormattedLocation()
        {
            string l_formatted = "";

            // Areas show a center from GetCenterPosition, formatted with the current culture's
            // double ToString; other ways use the raw Lat and Lon strings of the first and last
            // entries, so Nds must not be empty on that path.
            if (this.IsArea())
            {
                PointLatLng l_pos = this.GetCenterPosition();
                l_formatted = "Center: Lat " + l_pos.Lat.ToString() + " / Lon " + l_pos.Lng.ToString();
            }
            else
            {
                string s_start = "From: Lat " + this.Nds[0].Lat + " / Lon " + this.Nds[0].Lon;
                string s_end = "To: Lat " + this.Nds[this.Nds.Count - 1].Lat + " / Lon " + this.Nds[this.Nds.Count - 1].Lon;
                l_formatted = s_start + "_" + s_end;
            }

            return l_formatted;
        }

        public string GetWayNameOrRef(string p_defaultName)
        {
            string l_name = "";

            // The first tag keyed name or ref ends the scan, whichever comes first; if its value
            // is empty, p_defaultName is returned even when the other key follows with a value.
            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "name")
                {
                    l_name = tag.V;
                    break;
                }
                else if (tag.K == "ref")
                {
                    l_name = tag.V;
                    break;
                }
            }

            if (l_name == string.Empty)
            {
                return p_defaultName;
            }
            else
            {
                return l_name;
            }
        }

        public string GetWayHouseNumber()
        {
            string l_name = "";

            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "addr:housenumber" && tag.V != string.Empty)
                {
                    l_name = tag.V;
                    break;
                }
            }

            return l_name;
        }

        //-------------------------
        // sort ways by their id
        //-------------------------
        public int CompareTo(OsmWay s)
        {
            // Ids and Sorter values are concatenated and compared as culture-sensitive strings, so
            // Id "12" with Sorter "b" sorts after "12" with "a".
            return string.Compare(this.Id + this.Sorter, s.Id + s.Sorter);
        }

        public static List<OsmWay> prepareWayList(List<OsmWay> p_waylist)
        {
            List<OsmWay> l_list = p_waylist;

            // The caller's list is sorted in place; comparing Ids as strings suffices because
            // grouping only needs equal Ids adjacent. List.Sort is unstable, so which duplicate's
            // data is taken first is not fixed.
            l_list.Sort(new WayIdComparer());
            List<OsmWay> l_temp = new List<OsmWay>();
            // "q" just has to differ from the first Id so the first item opens a group; the empty
            // starting way has no nodes and is never emitted.
            string oldWayId = "q";
            OsmWay newWay = new OsmWay();

            foreach (OsmWay item in l_list)
            {
                // A finished group is emitted only when the id changes and the group has located
                // nodes. A new way is started on every id change.
                if (item.Id != oldWayId)
                {
                    if (newWay.Nds.Count > 0 && newWay.Nds[0].Lat != string.Empty)
                    {
                        l_temp.Add(newWay);
                    }
                    newWay = new OsmWay();
                }

                newWay.Id = item.Id;

                // Center, bounds and node list each come from the first entry in the group that
                // has them; bounds are copied as a set of four once MinLat is non-empty, and a
                // node list only when its first entry has a Lat.
                if (item.Center.Lat != string.Empty && newWay.Center.Lat == string.Empty)
                {
                    newWay.Center.Lat = item.Center.Lat;
                    newWay.Center.Lon = item.Center.Lon;
                }

                if (item.Bounds.MinLat != string.Empty && newWay.Bounds.MinLat == string.Empty)
                {
                    newWay.Bounds.MinLat = item.Bounds.MinLat;
                    newWay.Bounds.MinLon = item.Bounds.MinLon;
                    newWay.Bounds.MaxLat = item.Bounds.MaxLat;
                    newWay.Bounds.MaxLon = item.Bounds.MaxLon;
                }

                if (item.Nds.Count > 0 && item.Nds[0].Lat != string.Empty && newWay.Nds.Count == 0)
                {
                    newWay.Nds.AddRange(item.Nds);
                }

                // Tags are appended, not replaced, whenever an entry carries more tags than
                // gathered so far. Example: entries with 2 then 3 tags leave 5 tags; with 3 then
                // 2, only the first 3.
                if (item.Tags.Count > newWay.Tags.Count)
                {
                    newWay.Tags.AddRange(item.Tags);
                }

                oldWayId = item.Id;
            }

            if (newWay.Nds.Count > 0 && newWay.Nds[0].Lat != string.Empty)
            {
                l_temp.Add(newWay);
            }

            // return list          
            return l_temp;
        }

        //-------------------------
        // has tag?
        //-------------------------
        public bool HasTag(List<OsmTag> p_tagList, string p_k, string p_v)
        {
            bool l_hasTag = false;

            foreach (OsmTag tag in p_tagList)
            {
                if (tag.K == p_k)
                {
                    if (p_v == string.Empty || tag.V == p_v)
                    {
                        l_hasTag = true;
                        break;
                    }
                }
            }

            return l_hasTag;
        }

        //-------------------------
        // is way an area?
        //-------------------------
        public bool IsArea()
        {
            bool l_isArea = false;
            // A way counts as an area when it is closed (more than two entries, first and last Lat
            // and Lon strings equal) and either has no highway tag or has area=yes. Example: a
            // closed ring tagged building=yes is an area; highway=pedestrian alone is not, and
            // adding area=yes makes it one.
            int l_count = this.Nds.Count;

            // it's no way if it ends where it started
            if (l_count > 2 && this.Nds[0].Lat == this.Nds[(l_count - 1)].Lat && this.Nds[0].Lon == this.Nds[(l_count - 1)].Lon)
            {
                // test if highway is closed
                if (this.HasTag(this.Tags, "highway", ""))
                {
                    if (this.HasTag(this.Tags, "area", "yes"))
                    {
                        l_isArea = true;
                    }
                    else
                    {
                        l_isArea = false;
                    }
                }                    
                else
                {
                    l_isArea = true;
                }
            }

            return l_isArea;
        }


    }

    public class WayIdComparer : IComparer<OsmWay>
    {
        public int Compare(OsmWay x, OsmWay y)
        {
            // Orders by Id only, so prepareWayList groups all entries of one way together
            // regardless of Sorter.
            return string.Compare(x.Id, y.Id);
        }
    }
    public class WayIdSorterComparer : IComparer<OsmWay>
    {
        public int Compare(OsmWay x, OsmWay y)
        {
            return string.Compare(x.Id + x.Sorter, y.Id + y.Sorter);
        }
    }


    public class NodeIdComparer : IComparer<OsmNode>
    {
        public int Compare(OsmNode x, OsmNode y)
        {
            // Orders by Id only; prepareNodeList uses it to bring entries with the same Id
            // together.
            return string.Compare(x.Id, y.Id);
        }
    }

} // namespace ValteLor
