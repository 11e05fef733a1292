/*
 * Models a relation with an Id, bounds, center, members and tags. AddMember and AddTag append to
 * those lists, GetCenterPosition prefers the center and otherwise averages the bounds, and the
 * name and house-number helpers scan Tags. GetAllTags builds tooltip text from prefixed, sorted
 * lines that include member counts from GetNodeCount and GetWayCount.
 */
using GMap.NET;
using System;
using System.Collections.Generic;


namespace ValteLor
{
    public class OsmRelation
    {
        public string Id { get; set; }
        public OsmBound Bounds { get; set; }
        public OsmCenter Center { get; set; }
        public List<OsmMember> Members { get; set; }
        public List<OsmTag> Tags { get; set; }

        public OsmRelation()
        {
            // Both constructors create empty bounds, center and lists, so a relation without
            // center or bounds data reports empty strings and GetCenterPosition returns the
            // default point.
            Id = "";
            Bounds = new OsmBound();
            Center = new OsmCenter();
            Members = new List<OsmMember>();
            Tags = new List<OsmTag>();
        }

        public OsmRelation(string p_id)
        {
            Id = p_id;
            Bounds = new OsmBound();
            Center = new OsmCenter();
            Members = new List<OsmMember>();
            Tags = new List<OsmTag>();
        }

        public void AddMember(string p_type, string p_ref, string p_role, string p_lat, string p_lon)
        {
            // Members added here use the positional OsmMember constructor, so their Nds start
            // empty and WayStart and WayEnd are placeholders.
            OsmMember member = new OsmMember(p_type, p_ref, p_role, p_lat, p_lon);
            this.Members.Add(member);
        }

        public void AddTag(string p_key, string p_value)
        {
            OsmTag tag = new OsmTag(p_key, p_value);
            this.Tags.Add(tag);
        }

        //-------------------------
        // has tag?
        //-------------------------
        public bool HasTag(List<OsmTag> p_tagList, string p_k, string p_v)
        {
            // Works on the passed list, not this.Tags; an empty p_v accepts any value for p_k.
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

        public string GetTagValue(List<OsmTag> p_tagList, string p_k)
        {
            // Returns the first matching V even if empty, or an empty string when p_k is absent.
            string l_value = "";

            foreach (OsmTag tag in p_tagList)
            {
                if (tag.K == p_k)
                {
                    l_value = tag.V;
                    break;
                }
            }

            return l_value;
        }

        public PointLatLng GetCenterPosition()
        {
            PointLatLng l_position = new PointLatLng();
            // Center strings win when both are set; otherwise the bounds midpoint is used, which
            // reads all four bound strings although only MaxLat and MaxLon are tested. Example:
            // latitude 10 to 12 and longitude 20 to 24 give (11, 22). With neither, the default
            // PointLatLng comes back.
            double l_lat = 0;
            double l_lon = 0;

            if (this.Center.Lat != "" && this.Center.Lon != "")
            {
                // yep, relation had center; parsed center above
                l_position = new PointLatLng(velmelix.general.MakeDoubleFromWebString(this.Center.Lat), velmelix.general.MakeDoubleFromWebString(this.Center.Lon));
            }
            else if (this.Bounds.MaxLat != string.Empty && this.Bounds.MaxLon != string.Empty)
            {
                // nope, relation has no center tag; calculate center from bounds
                l_lat = (velmelix.general.MakeDoubleFromWebString(this.Bounds.MinLat) + velmelix.general.MakeDoubleFromWebString(this.Bounds.MaxLat)) / 2;
                l_lon = (velmelix.general.MakeDoubleFromWebString(this.Bounds.MinLon) + velmelix.general.MakeDoubleFromWebString(this.Bounds.MaxLon)) / 2;

                l_position = new PointLatLng(l_lat, l_lon);
            }

            return l_position;
        }

        public string GetName(string p_defaultName)
        {
            // Unlike the node and object versions, the first name tag ends the search even if its
            // value is empty, in which case p_defaultName is returned.
            string l_name = "";

            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "name")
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

        public string GetRelHouseNumber()
        {
            // Returns the first non-empty addr:housenumber or an empty string.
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

        public int GetNodeCount()
        {
            // Counts members whose Type is exactly "node"; GetWayCount does the same for "way",
            // and members of any other type are counted by neither.
            int l_count = 0;
            foreach (OsmMember item in this.Members)
            {
                if (item.Type == "node")
                {
                    l_count++;
                }
            }
            return l_count;
        }

        public int GetWayCount()
        {
            int l_count = 0;
            foreach (OsmMember item in this.Members)
            {
                if (item.Type == "way")
                {
                    l_count++;
                }
            }
            return l_count;
        }

        public string GetAllTags()
        {
            List<string> l_Tags = new List<string>();
            string l_tooltipText = "";
            string l_shortKey = "";
            string l_newLine = System.Environment.NewLine;

            // long attribute values break Tooltiptexts, we need to cut them for short Tooltip texts...
            foreach (OsmTag tag in this.Tags)
            {
                // Prefixes order lines after Sort: name 01, address parts 02 to 06, other tags 80,
                // source 90, separator 91, id 95, member counts 96; map_feature takes 99 here, so
                // it follows the member-count line instead of sharing 96 with it. There is no
                // position line.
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
                        l_shortKey = "99";
                        break;
                    default:
                        l_shortKey = "80";
                        break;
                }

                l_shortKey += tag.K + "=" + tag.V;
                l_Tags.Add(l_shortKey);
            }

            // add line between tags and additional info
            l_Tags.Add("91---");

            // add relation id to tags
            l_Tags.Add("95relation: " + this.Id);

            // add member counts to tags
            l_Tags.Add("96contains " + this.GetNodeCount().ToString() + " node(s) and " + this.GetWayCount().ToString() + " way(s)");

            // sort tags alphabetically
            l_Tags.Sort();

            // Example: relation 7 with tag type=route, two node members and three way members
            // yields type=route, ---, relation: 7, contains 2 node(s) and 3 way(s). Lines above 52
            // characters, prefix included, are cut to 50 visible characters.
            foreach (string item in l_Tags)
            {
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

    } // end OsmRelation
}
