/*
 * Models a standalone node with an Id, coordinate strings and a tag list, and derives display text
 * from the tags. GetAllNodeTags gives each tooltip line a two-digit prefix, sorts, then strips the
 * prefix, so lines come out in a fixed order. The name and house-number helpers scan Tags for
 * matching non-empty values. prepareNodeList merges entries that share an Id into one node.
 */
using GMap.NET;
using System;
using System.Collections.Generic;


namespace ValteLor
{
    public class OsmNode
    {
        public string Id { get; set; }
        public string Lat { get; set; }
        public string Lon { get; set; }
        public List<OsmTag> Tags { get; set; }

        public OsmNode()
        {
            Id = "";
            Lat = "";
            Lon = "";
            this.Tags = new List<OsmTag>();
        }

        public OsmNode(string p_id, string p_lat, string p_lon, List<OsmTag> p_tags)
        {
            Id = p_id;
            Lat = p_lat;
            Lon = p_lon;
            Tags = new List<OsmTag>();
            Tags.AddRange(p_tags);
        }

        public void AddTag(string p_key, string p_value)
        {
            OsmTag tag = new OsmTag(p_key, p_value);
            this.Tags.Add(tag);
        }

        public string GetAllNodeTags()
        {
            string l_newLine = System.Environment.NewLine;
            List<string> l_nodeTags = new List<string>();
            string l_tooltipText = "";
            string l_shortKey = "";
            // long attribute values break Tooltiptexts, we need to cut them for short Tooltip texts...
            foreach (OsmTag tag in this.Tags)
            {
                // The prefix decides order after Sort: name 01, address parts 02 to 06, other tags
                // 80, separator 91, id 95, map_feature 96 and position 97, with tags in one group
                // ordered by their K=V text. Example: name=Park and leisure=park with Id 42 give
                // name=Park, leisure=park, ---, node: 42, then the location line.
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
                l_nodeTags.Add(l_shortKey);
            }

            // add line between tags and additional info
            l_nodeTags.Add("91---");

            // add node id to tags
            l_nodeTags.Add("95node: " + this.Id);

            // add position
            l_nodeTags.Add("97" + this.getFormattedLocation());

            // sort tags alphabetically
            l_nodeTags.Sort();

            foreach (string item in l_nodeTags)
            {
                // 52 is the two-digit prefix plus 50 characters, so only lines whose visible text
                // exceeds 50 characters go through ChopLongTooltipText, with 50 as its limit.
                if (item.Length > 52)
                {
                    // cut long parameters, certain chars destroy Tooltiptexts (carriage return?); avoid \r\n etc.
                    l_tooltipText += velmelix.general.ChopLongTooltipText(item.Substring(2), 50) + l_newLine;
                }
                else
                {
                    l_tooltipText +=  item.Substring(2) + l_newLine;
                }
            }

            return l_tooltipText;
        }

        public string getFormattedLocation()
        {
            return "Lat " + this.Lat + " / Lon " + this.Lon;
        }

        public string GetNodeName(string p_defaultName)
        {
            string l_name = "";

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

        public string GetNodeNameOrStreetName()
        {
            string l_name = "";

            // Whichever of name or addr:street appears first with a non-empty value ends the scan,
            // so a street listed before a name is returned instead of the name; OsmObject's
            // version prefers name wherever it sits.
            foreach (OsmTag tag in this.Tags)
            {
                if (tag.K == "name" && tag.V != string.Empty)
                {
                    l_name = tag.V;
                    break;
                }
                else if (tag.K == "addr:street" && tag.V != string.Empty)
                {
                    l_name = tag.V;
                    break;
                }
            }

            return l_name;
        }

        public string GetNodeHouseNumber()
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

        public static List<OsmNode> prepareNodeList(List<OsmNode> p_nodelist)
        {
            // l_list is the caller's list, so the Sort reorders the argument in place; it only
            // needs to make equal Ids adjacent, and since List.Sort is unstable the order among
            // duplicates is not fixed.
            List<OsmNode> l_list = p_nodelist;
            l_list.Sort(new NodeIdComparer());

            List<OsmNode> l_temp = new List<OsmNode>();
            // "q" only has to differ from the first Id so the first item opens a group; the
            // initial empty node has no Lat and is therefore not emitted.
            string oldNodeId = "q";
            OsmNode newNode = new OsmNode();

            foreach (OsmNode item in l_list)
            {
                // Groups without a latitude are never emitted.
                if (item.Id != oldNodeId)
                {
                    if (newNode.Lat != string.Empty)
                    {
                        l_temp.Add(newNode);
                    }
                    newNode = new OsmNode();
                }

                newNode.Id = item.Id;

                // Within a group, the first entry with a Lat supplies both coordinates and the
                // first entry with tags supplies all tags. Example: entries for Id 5 with
                // coordinates but no tags, then tags but no Lat, merge into one located, tagged
                // node.
                if (item.Lat != string.Empty && newNode.Lat == string.Empty)
                {
                    newNode.Lat = item.Lat;
                    newNode.Lon = item.Lon;
                }

                if (item.Tags.Count > 0 && newNode.Tags.Count == 0)
                {
                    newNode.Tags.AddRange(item.Tags);
                }

                oldNodeId = item.Id;
            }

            // The loop emits a group only when the next Id starts, so the last group is flushed
            // here.
            if (newNode.Lat != string.Empty)
            {
                l_temp.Add(newNode);
            }

            // return list          
            return l_temp;
        }


    }
}
