/*
 * Models a generic map object: an Id, position strings, tags, node entries, center, bounds,
 * members, an ObjectTypes value and several numeric and sorting fields. Its methods turn the tags
 * into an address line, a sorted tooltip text and name or house-number strings, while HasTag and
 * GetTagValue look up whatever tag list is passed in.
 */
using GMap.NET;
using System;
using System.Collections.Generic;


namespace ValteLor
{
    public class OsmObject
    {
        public string Id { get; set; }
        public string Lat { get; set; }
        public string Lon { get; set; }
        public List<OsmTag> Tags { get; set; }
        public string Sorter { get; set; }
        public List<OsmNd> Nds { get; set; }
        public OsmCenter Center { get; set; }
        public OsmBound Bounds { get; set; }
        public List<OsmMember> Members { get; set; }
        public ObjectTypes ObjectType { get; set; }
        public int QueryId { get; set; }
        public double ObjectArea { get; set; }
        public double ObjectLength { get; set; }

        public OsmObject()
        {
            Id = "";
            Lat = "";
            Lon = "";
            this.Tags = new List<OsmTag>();
            this.Nds = new List<OsmNd>();
            this.Center = new OsmCenter();
            this.Bounds = new OsmBound();
            // Both constructors leave every collection plus the center and bounds non-null, so
            // callers can add to them without checks.
            this.Members = new List<OsmMember>();
        }

        public OsmObject(string p_id, string p_lat, string p_lon, List<OsmTag> p_tags)
        {
            Id = p_id;
            Lat = p_lat;
            Lon = p_lon;
            Tags = new List<OsmTag>();
            Tags.AddRange(p_tags);
            this.Nds = new List<OsmNd>();
            this.Center = new OsmCenter();
            this.Bounds = new OsmBound();
            this.Members = new List<OsmMember>();
        }

        public void AddTag(string p_key, string p_value)
        {
            OsmTag tag = new OsmTag(p_key, p_value);
            this.Tags.Add(tag);
        }

        public string GetAddress()
        {
            string l_street = "";
            string l_houseNumber = "";
            string l_postcode = "";
            string l_city = "";
            string l_country = "";
            string l_name = "";

            // There is no break, so when a key repeats the last value wins; keys other than the
            // five addr: ones are ignored.
            foreach (OsmTag tag in this.Tags)
            {
                switch (tag.K)
                {
                    case "addr:street":
                        l_street = tag.V;
                        break;
                    case "addr:housenumber":
                        l_houseNumber = tag.V;
                        break;
                    case "addr:postcode":
                        l_postcode = tag.V;
                        break;
                    case "addr:city":
                        l_city = tag.V;
                        break;
                    case "addr:country":
                        l_country = tag.V;
                        break;
                }
            }

            // Parts join as street, house number, comma, postcode, city, comma, country, each only
            // when non-empty. Example: Main St, 5, 12345, Town with no country give "Main St 5,
            // 12345 Town"; with no street the result starts with a space, as in " 5, 12345 Town".
            l_name = l_street;
            if (l_houseNumber != string.Empty)
            {
                l_name += " " + l_houseNumber;
            }
            if (l_postcode != string.Empty)
            {
                l_name += ", " + l_postcode;
            }
            if (l_city != string.Empty)
            {
               l_name += " " + l_city;
            }
            if (l_country != string.Empty)
            {
                l_name += ", " + l_country;
            }
            return l_name;
        }

        public string GetAllObjectTags()
        {
            string l_newLine = System.Environment.NewLine;
            List<string> l_objTags = new List<string>();
            string l_tooltipText = "";
            string l_shortKey = "";

            // long attribute values break Tooltiptexts, we need to cut them for short Tooltip texts...
            foreach (OsmTag tag in this.Tags)
            {
                // Same prefix ordering as the node and way tooltips: name 01, address 02 to 06,
                // other tags 80, source 90, separator 91, type and id 95, map_feature 96, position
                // 97; Sort orders by these prefixes and the loop below strips them again.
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
                l_objTags.Add(l_shortKey);
            }

            // add line between tags and additional info
            l_objTags.Add("91---");

            // add object type and id to tags
            l_objTags.Add("95" + this.ObjectType.ToString() + ": " + this.Id);

            // add position
            l_objTags.Add("97" + this.getFormattedLocation());

            // sort tags alphabetically
            l_objTags.Sort();

            // Lines over 52 characters, prefix included, are shortened to 50 visible characters by
            // ChopLongTooltipText; an empty location leaves a bare "97" entry that becomes an
            // empty final line.
            foreach (string item in l_objTags)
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

        public string getFormattedLocation()
        {
            // Both coordinates must be present; otherwise an empty string is returned rather than
            // a partial label.
            if (this.Lat != string.Empty && this.Lon != string.Empty)
            {
                return "Lat " + this.Lat + " / Lon " + this.Lon;
            }
            else
            {
                return "";
            }
        }

        public string GetObjectName(string p_defaultName)
        {
            string l_name = "";

            // Empty name values are skipped, so p_defaultName is used only when no non-empty name
            // tag exists.
            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "name" && tag.V != string.Empty)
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

        public string GetObjectNameOrStreetName()
        {
            string l_name = "";

            // A non-empty name ends the scan at once; the first non-empty addr:street is kept but
            // the scan goes on in case a name follows, so name wins regardless of tag order.
            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "name" && tag.V != string.Empty)
                {
                    l_name = tag.V;
                    break;
                }
                else if (tag.K == "addr:street" && tag.V != string.Empty && l_name == string.Empty)
                {
                    l_name = tag.V;
                }
            }

            return l_name;
        }

        public string GetObjectHouseNumber()
        {
            string l_name = "";

            // Returns the first non-empty addr:housenumber, or an empty string when none exists.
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
        // has tag?
        //-------------------------
        public bool HasTag(List<OsmTag> p_tagList, string p_k, string p_v)
        {
            // Searches the passed list, not this.Tags; an empty p_v matches any value for p_k.
            // Example: a list holding building=yes gives true for (building, "") and (building,
            // "yes") but false for (building, "no").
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
            // Returns V of the first tag with K equal to p_k, empty or not, so a missing key and
            // an empty value both give an empty string.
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


    } // end class OsmObject

} // namespace ValteLor
