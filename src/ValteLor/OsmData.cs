/*
 * Builds Overpass QL text for tag, bounding box, around and street searches, sends it to the
 * Overpass API and returns the reply as XML, and loads OSM tag choices from a local SQLite
 * database. The query builders only assemble strings. When kvString builds the second filter set
 * in expert mode, it sets the static Overpass.aroundOneFeature, and both around builders read that
 * value, so kvString must run first. QueryOverpass reports its outcome through success flags on
 * Overpass, OsmStreets and OsmIds. FillTagLists fills the static expert and non-expert tag and key
 * lists.
 */
namespace ValteLor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Net;
    using System.Xml;
    using GMap.NET;
    using velmelix;

    public class OsmData
    {
        /// <summary>
        /// Filled by FillTagLists with frequent tags from the database plus a fixed extra set; the
        /// expert list is not limited to particular keys.
        /// </summary>
        public static List<OsmTag> ExpertTags { get; set; } = new List<OsmTag>();
        public static List<OsmTag> NonExpertTags { get; set; } = new List<OsmTag>();

        /// <summary>
        /// One entry per key of the matching tag list, rebuilt at the end of each successful
        /// FillTagLists.
        /// </summary>
        public static List<string> ExpertKeys { get; set; } = new List<string>();
        public static List<string> NonExpertKeys { get; set; } = new List<string>();

        /// <summary>
        /// The connection string is built once at type initialisation from Program.OsmDatabaseFile;
        /// the single shared connection is opened and closed inside FillTagLists.
        /// </summary>
        private static string osmFile = Program.OsmDatabaseFile;
        private static string osmConnString = @"Data Source=" + osmFile + ";Version=3;";
        private static SQLiteConnection cnOsm = new SQLiteConnection(osmConnString);
        private static DataTable dtExpertOsmTags = new DataTable();
        private static DataTable dtNonExpertOsmTags = new DataTable();
        /// <summary>
        /// Both queries keep tags whose count_all exceeds 10400 and whose projects is set; the
        /// non-expert one also restricts skey to a fixed list and sorts by value only.
        /// </summary>
        static string strFillExpertOsmTags = "SELECT skey, svalue FROM top_tags WHERE count_all > 10400 AND projects " +
                                             "NOT NULL ORDER BY skey, svalue;";
        static string strFillNonExpertOsmTags = "SELECT skey, svalue FROM top_tags WHERE count_all > 10400 AND projects " +
                                                "NOT NULL AND (skey ='amenity' OR skey='boundary' OR skey='building' OR skey='emergency' " +
                                                "OR skey='highway' OR skey='historic' OR skey='leisure' OR skey='natural' OR skey='landuse' " +
                                                "OR skey='office' OR skey='place' OR skey='railway' OR skey='shop' OR skey='sport' " +
                                                "OR skey='tourism' OR skey='water' OR skey='waterway' OR skey='aeroway' OR skey='cuisine') " +
                                                "ORDER BY svalue;";
        /// <summary>
        /// Produces one Overpass tag filter, e.g. key "amenity", comparer "=", value "cafe" with
        /// p_nocase gives "['amenity'='cafe',i]". In expert mode an empty value gives a key-only
        /// filter such as "['ref']"; outside expert mode the comparer form is always used.
        /// </summary>
        public static string kvString(int p_setNr, string p_key, string p_comparer, string p_value, bool p_nocase, bool p_expertMode)
        {
            string nocase = "", oneFeature = "", oneFeatureQ = "", kvString = "";

            if (p_nocase) nocase = ",i";
            if (p_expertMode)
            {
                // Only the second set in expert mode may name one element by id; aroundOneFeature
                // is reset to "all" first so a value from an earlier call does not persist.
                if (p_setNr == 2)
                {
                    Overpass.aroundOneFeature = "all";
                    // Prefix checks are independent; "relation:" cannot also match "rel:" because
                    // its fourth character is "a". E.g. "way: 42" yields "42" after the trim and
                    // type "way".
                    if (p_key.Length > 5 && p_key.Substring(0, 5) == "node:")
                    {
                        oneFeature = p_key.Substring(5);
                        oneFeatureQ = "node";
                    }
                    if (p_key.Length > 4 && p_key.Substring(0, 4) == "way:")
                    {
                        oneFeature = p_key.Substring(4);
                        oneFeatureQ = "way";
                    }
                    if (p_key.Length > 4 && p_key.Substring(0, 4) == "rel:")
                    {
                        oneFeature = p_key.Substring(4);
                        oneFeatureQ = "rel";
                    }
                    if (p_key.Length > 9 && p_key.Substring(0, 9) == "relation:")
                    {
                        oneFeature = p_key.Substring(9);
                        oneFeatureQ = "rel";
                    }
                    if (p_key.Length > 3 && p_key.Substring(0, 3) == "id:")
                    {
                        oneFeature = p_key.Substring(3);
                        oneFeatureQ = "id";
                    }

                    oneFeature = oneFeature.Trim();

                    if (oneFeature != String.Empty)
                    {
                        // A numeric id yields "(id:123)" and narrows the around search to the
                        // named type; "id:" alone keeps the search on all types.
                        if (general.IsNumeric(oneFeature, false))
                        {
                            kvString = "(id:" + oneFeature + ")";
                            if (oneFeatureQ != "id") Overpass.aroundOneFeature = oneFeatureQ;
                        }
                        else
                        {
                            // Text after the prefix that is not a number is reported, and the
                            // whole key, prefix included, is used as an ordinary tag key.
                            infoBox.Display(oneFeature + " is not a numeric id");
                            if (p_value == String.Empty) kvString = "['" + p_key + "']";
                            else kvString = "['" + p_key + "'" + p_comparer + "'" + p_value + "'" + nocase + "]";
                        }
                    }
                    else if (p_value == String.Empty) kvString = "['" + p_key + "']";
                    else kvString = "['" + p_key + "'" + p_comparer + "'" + p_value + "'" + nocase + "]";
                }
                else if (p_value == String.Empty) kvString = "['" + p_key + "']";
                else kvString = "['" + p_key + "'" + p_comparer + "'" + p_value + "'" + nocase + "]";
            }
            else kvString = "['" + p_key + "'" + p_comparer + "'" + p_value + "'" + nocase + "]";
            return kvString;
        }
        /// <summary>
        /// Emits one statement per chosen element type, each with both filters and saved to its own
        /// named set; only when more than one type is chosen are they wrapped in a union. Nodes and
        /// ways with "['amenity'='cafe']" give
        /// "(node['amenity'='cafe']-&gt;.ns1;way['amenity'='cafe']-&gt;.ws1;); ". Relations add
        /// "&gt;&gt;;" to recurse down to their members.
        /// </summary>
        public static string MakeSelectString(string p_kv1SelectString, string p_kv2SelectString, bool p_giveNodes, bool p_giveWays, bool p_giveRelations)
        {
            int done = 0;
            string nsPart = "", wsPart = "", rsPart = "", overpasqlPart1 = "", overpassqlPart2 = "";

            if (p_giveNodes)
            {
                nsPart = "node" + p_kv1SelectString + p_kv2SelectString + "->.ns1;";
                done++;
            }
            if (p_giveWays)
            {
                wsPart = "way" + p_kv1SelectString + p_kv2SelectString + "->.ws1;";
                done++;
            }
            if (p_giveRelations)
            {
                rsPart = "rel" + p_kv1SelectString + p_kv2SelectString + "->.rs1;>>;";
                done++;
            }
            if (done > 1)
            {
                overpasqlPart1 = @"(";
                overpassqlPart2 = @"); ";
            }
            return overpasqlPart1 + nsPart + wsPart + rsPart + overpassqlPart2;
        }
        /// <summary>
        /// First gathers the reference features matching the second filter into .ar1, by the types
        /// that aroundOneFeature allows, then unions the wanted types with p_around placed before
        /// the first filter. With aroundOneFeature "way" and "(id:42)" the first part is
        /// "(way(id:42);) -&gt;.ar1; ".
        /// </summary>
        public static string MakeSelectionStringWithAround(string p_kv1SelectString, string p_around, string p_kv2SelectString, 
                                             bool p_giveNodes, bool p_giveWays, bool p_giveRelations)
        {
            string overpassqlPart1 = @"(";

            if (Overpass.aroundOneFeature == "node" || Overpass.aroundOneFeature == "all")
                overpassqlPart1 = overpassqlPart1 + "node" + p_kv2SelectString + ";";
            if (Overpass.aroundOneFeature == "way" || Overpass.aroundOneFeature == "all")
                overpassqlPart1 = overpassqlPart1 + "way" + p_kv2SelectString + ";";
            if (Overpass.aroundOneFeature == "all")
                overpassqlPart1 = overpassqlPart1 + "relation" + p_kv2SelectString + ";";
            overpassqlPart1 = overpassqlPart1 + @") ->.ar1; ";

            overpassqlPart1 = overpassqlPart1 + @"(";
            if (p_giveNodes) overpassqlPart1 = overpassqlPart1 + "node" + p_around + p_kv1SelectString + "->.ns1;";
            if (p_giveWays) overpassqlPart1 = overpassqlPart1 + "way" + p_around + p_kv1SelectString + "->.ws1;";
            if (p_giveRelations) overpassqlPart1 = overpassqlPart1 + "relation" + p_around + p_kv1SelectString + "->.rs1;";
            overpassqlPart1 = overpassqlPart1 + @");";

            return overpassqlPart1;
        }
        /// <summary>
        /// Returns all nodes, ways and relations matching the first filter minus those that also
        /// fall within p_aroundString of the reference set .ar1, then outputs geometry; p_showBoth
        /// also outputs .ar1 so the reference features appear.
        /// </summary>
        public static string MakeSelectionStringNotAround(string p_kv1String, string p_kv2String, string p_aroundString, bool p_showBoth)
        {
            string overpassQuery1 = "out geom;";
            if (p_showBoth) overpassQuery1 = overpassQuery1 + " .ar1 out geom;";

            string difference = "", minuend = "", subtrahend = "";

            minuend = "(node" + p_kv1String + @"->.n1;";
            minuend = minuend + "way" + p_kv1String + @"-> .w1;";
            minuend = minuend + "rel" + p_kv1String + @"->.r1;);";

            subtrahend = "((";
            if (Overpass.aroundOneFeature == "node" || Overpass.aroundOneFeature == "all")
                subtrahend = subtrahend + "node" + p_kv2String + ";";
            if (Overpass.aroundOneFeature == "way" || Overpass.aroundOneFeature == "all")
                subtrahend = subtrahend + "way" + p_kv2String + ";";
            if (Overpass.aroundOneFeature == "all")
                subtrahend = subtrahend + "rel" + p_kv2String + ";";
            subtrahend = subtrahend + @") ->.ar1;";

            subtrahend = subtrahend + "(node" + p_aroundString + p_kv1String + @"-> .n2;";
            subtrahend = subtrahend + "way" + p_aroundString + p_kv1String + @"-> .w2;";
            subtrahend = subtrahend + "rel" + p_aroundString + p_kv1String + @"-> .r2;););";

            difference = @"(" + minuend + "-" + subtrahend + ");" + overpassQuery1;
            return difference;
        }
        /// <summary>
        /// Backslash-escapes single quotes, e.g. "Rue d'Arc" becomes "Rue d\'Arc", so the name
        /// stays inside the single-quoted Overpass strings.
        /// </summary>
        public static string filterInvalidChars(string p_string)
        {
            p_string = p_string.Replace("'", "\\'");
            return p_string;
        }
        public static string makeStreetNameAndRefString(string p_nameString, string p_houseNrString, string p_maxDistanceString, bool p_includeVariants)
        {
            p_nameString = filterInvalidChars(p_nameString);
            string selectAroundStreet = "", aroundStreetPart = "", aroundStreetsPart = "", overpassqlPart = "", strQ = "";

            // With variants the house number is matched as a regex prefix, so "12" also matches
            // "12a" or "120"; otherwise it must match exactly.
            if (p_includeVariants) strQ = "~'^"; else strQ = "='";

            // Without a house number only the streets are returned: highway ways and relations
            // whose name or ref matches the text as a case-insensitive regex.
            if (p_houseNrString == String.Empty)
            {
                overpassqlPart = "(way[highway]['name'~'" + p_nameString + "', i];";
                overpassqlPart = overpassqlPart + "way[highway]['ref'~'" + p_nameString + "', i];) -> .w;";
                overpassqlPart = overpassqlPart + "(rel[highway]['name'~'" + p_nameString + "', i];";
                overpassqlPart = overpassqlPart + "rel[highway]['ref'~'" + p_nameString + "', i];) -> .r;";
                overpassqlPart = overpassqlPart + ".w out geom;.r out geom;";
            }
            else
            {
                // The matching streets become the reference set .aro, and address elements within
                // p_maxDistanceString of them are selected; the streets are output too, and nodes
                // are output without geometry.
                selectAroundStreet = "(way[highway]['name'~'" + p_nameString + "', i];";
                selectAroundStreet = selectAroundStreet + "way[highway]['ref'~'" + p_nameString + "', i];";
                selectAroundStreet = selectAroundStreet + "rel[highway]['name'~'" + p_nameString + "', i];";
                selectAroundStreet = selectAroundStreet + "rel[highway]['ref'~'" + p_nameString + "', i];) -> .aro;";

                aroundStreetPart = "(around.aro:" + p_maxDistanceString + ")";
                aroundStreetsPart = "(node" + aroundStreetPart + "['addr:housenumber'" + strQ + p_houseNrString + "']->.n;";
                aroundStreetsPart = aroundStreetsPart + "way" + aroundStreetPart + "['addr:housenumber'" + strQ + p_houseNrString + "']->.w;";
                aroundStreetsPart = aroundStreetsPart + "rel" + aroundStreetPart + "['addr:housenumber'" + strQ + p_houseNrString + "']->.r;);";
                overpassqlPart = ".n out;.w out geom;.r out geom;.aro out geom;";
                overpassqlPart = selectAroundStreet + aroundStreetsPart + overpassqlPart;
            }
            return overpassqlPart;
        }
        /// <summary>
        /// Overpass filter order is south, west, north, east; each value is formatted by
        /// MakeWebStringFromDouble with 4.
        /// </summary>
        public static string bboxString(RectLatLng p_bbox)
        {
            Double bboxBottom = p_bbox.Bottom;
            Double bboxLeft = p_bbox.Left;
            Double bboxTop = p_bbox.Top;
            Double bboxRight = p_bbox.Right;
            string bboxString = "(" + velmelix.general.MakeWebStringFromDouble(bboxBottom, 4) + ", " + velmelix.general.MakeWebStringFromDouble(bboxLeft, 4) +
                                ", " + velmelix.general.MakeWebStringFromDouble(bboxTop, 4) + ", " + velmelix.general.MakeWebStringFromDouble(bboxRight, 4) + ")";
            return bboxString;
        }
        public static string globalBboxString(RectLatLng p_bbox)
        {
            // An empty rectangle yields no global bbox setting, so the query is not restricted by
            // area.
            if (p_bbox == RectLatLng.Empty) return "";

            Double bboxBottom = p_bbox.Bottom;
            Double bboxLeft = p_bbox.Left;
            Double bboxTop = p_bbox.Top;
            Double bboxRight = p_bbox.Right;
            string bboxString = "[bbox:" + velmelix.general.MakeWebStringFromDouble(bboxBottom, 4) + ", " + velmelix.general.MakeWebStringFromDouble(bboxLeft, 4) +
                                ", " + velmelix.general.MakeWebStringFromDouble(bboxTop, 4) + ", " + velmelix.general.MakeWebStringFromDouble(bboxRight, 4) + "]";
            return bboxString;
        }
        public static string bboxAsParameterString(RectLatLng p_bbox)
        {
            Double bboxBottom = p_bbox.Bottom;
            Double bboxLeft = p_bbox.Left;
            Double bboxTop = p_bbox.Top;
            Double bboxRight = p_bbox.Right;
            // This parameter form uses a different order: west, south, east, north.
            string bboxString = "&bbox=" + velmelix.general.MakeWebStringFromDouble(bboxLeft, 4) + "," + velmelix.general.MakeWebStringFromDouble(bboxBottom, 4) +
                                "," + velmelix.general.MakeWebStringFromDouble(bboxRight, 4) + "," + velmelix.general.MakeWebStringFromDouble(bboxTop, 4);
            return bboxString;
        }
        /// <summary>
        /// p_queryText is appended directly to the interpreter address, so it must start with its
        /// own query-string part. On no network, or on any request error, an empty XmlDocument
        /// comes back with Overpass.querySuccess false, so callers must check the flags rather than
        /// the document.
        /// </summary>
        public static XmlDocument QueryOverpass(string p_queryText)
        {
            if (!InternetConnection.NetworkIsAvailable())
            {
                Overpass.querySuccess = false;
                return new XmlDocument();
            }
            // All three flags are cleared before the request and set only after the reply has
            // loaded as XML; errors from Load are not caught here and reach the caller with the
            // flags still false.
            Overpass.querySuccess = false;
            OsmStreets.querySuccess = false;
            OsmIds.querySuccess = false;
            System.IO.Stream remoteStream = new System.IO.MemoryStream();
            System.IO.Stream outputMemoryStream = new System.IO.MemoryStream();
            try
            {
                String url = "https://lz4.overpass-api.de/api/interpreter";
                String queryUrl = url + p_queryText;

                WebRequest request = WebRequest.Create(queryUrl);
                WebResponse response = request.GetResponse();
                remoteStream = response.GetResponseStream();
                // The reply is copied to memory and rewound to position 0 so Load reads it from
                // the start.
                remoteStream.CopyTo(outputMemoryStream);
                outputMemoryStream.Position = 0;
            }
            catch
            {
                Overpass.querySuccess = false;
                OsmStreets.querySuccess = false;
                return new XmlDocument();
            }
            XmlDocument OsmXML = new XmlDocument();
            // With no resolver, external DTDs and entities named in the reply are not fetched.
            OsmXML.XmlResolver = null;
            OsmXML.Load(outputMemoryStream);
            Overpass.querySuccess = true;
            OsmStreets.querySuccess = true;
            OsmIds.querySuccess = true;
            return OsmXML;
        }
        /// <summary>
        /// Clears both tag lists, reads both queries over the shared connection, then turns the
        /// rows into OsmTag entries, appends the extra tags and rebuilds the key lists. On a
        /// database error a message is shown and the method returns with the tag lists empty and
        /// the key lists left from before.
        /// </summary>
        public static void FillTagLists()
        {
            string strkey = "", strvalue = "";

            ExpertTags.Clear();
            NonExpertTags.Clear();

            try
            {
                SQLiteDataAdapter daExpertOsmTags = new SQLiteDataAdapter(strFillExpertOsmTags, cnOsm);
                // Opened only if not already open, so a connection left open is reused.
                if (cnOsm.State != ConnectionState.Open) { cnOsm.Open(); }
                dtExpertOsmTags = new DataTable();
                dtNonExpertOsmTags = new DataTable();
                daExpertOsmTags.Fill(dtExpertOsmTags);

                SQLiteDataAdapter daNonExpertOsmTags = new SQLiteDataAdapter(strFillNonExpertOsmTags, cnOsm);
                daNonExpertOsmTags.Fill(dtNonExpertOsmTags);
                cnOsm.Close();
            }
            catch (SQLiteException SQLEx)
            {
                infoBox.Display(SQLEx.Message);
                return;
            }
            catch (Exception Ex)
            {
                infoBox.Display(Ex.Message);
                return;
            }

            foreach (DataRow dr in dtExpertOsmTags.Rows)
            {
                strkey = dr["skey"].ToString();
                strvalue = dr["svalue"].ToString();
                OsmTag tag = new OsmTag(strkey, strvalue);
                ExpertTags.Add(tag);
            }

            foreach (DataRow dr in dtNonExpertOsmTags.Rows)
            {
                strkey = dr["skey"].ToString();
                strvalue = dr["svalue"].ToString();
                OsmTag tag = new OsmTag(strkey, strvalue);
                NonExpertTags.Add(tag);
            }

            addAdditionalTags();

            // Distinct collapses keys repeated across values, e.g. several "route" tags give one
            // "route" key.
            ExpertKeys = ExpertTags.Select(x => x.K).Distinct().ToList();
            NonExpertKeys = NonExpertTags.Select(x => x.K).Distinct().ToList();
        }
        /// <summary>
        /// Entries with an empty value stand for a whole key; in expert mode kvString turns them
        /// into key-only filters. The same list is appended to both tag lists.
        /// </summary>
        private static void addAdditionalTags()
        {
            List<OsmTag> additonalTags = new List<OsmTag>();

            additonalTags.Add(new OsmTag("route", "train"));
            additonalTags.Add(new OsmTag("route", "light_rail"));
            additonalTags.Add(new OsmTag("route", "railway"));
            additonalTags.Add(new OsmTag("route", "piste"));
            additonalTags.Add(new OsmTag("route", "ski"));
            additonalTags.Add(new OsmTag("route", "subway"));
            additonalTags.Add(new OsmTag("route", "tram"));
            additonalTags.Add(new OsmTag("name", "~" + "          "));
            additonalTags.Add(new OsmTag("man_made", "lighthouse"));
            additonalTags.Add(new OsmTag("tourism", "zoo"));
            additonalTags.Add(new OsmTag("garden:type", "botanical"));
            additonalTags.Add(new OsmTag("amenity", "boat_rental"));
            additonalTags.Add(new OsmTag("building", "cathedral"));
            additonalTags.Add(new OsmTag("ref", ""));
            additonalTags.Add(new OsmTag("postal_code", ""));
            additonalTags.Add(new OsmTag("addr:country", ""));
            additonalTags.Add(new OsmTag("addr:province", ""));
            additonalTags.Add(new OsmTag("addr:city", ""));
            additonalTags.Add(new OsmTag("addr:place", ""));
            additonalTags.Add(new OsmTag("addr:municipality", ""));
            additonalTags.Add(new OsmTag("addr:postcode", ""));
            additonalTags.Add(new OsmTag("addr:street", ""));
            additonalTags.Add(new OsmTag("addr:housenumber", ""));
            additonalTags.Add(new OsmTag("addr:housename", ""));
            additonalTags.Add(new OsmTag("maxspeed", ""));
            additonalTags.Add(new OsmTag("website", ""));
            additonalTags.Add(new OsmTag("wheelchair", "yes"));
            additonalTags.Add(new OsmTag("wheelchair", "no"));
            additonalTags.Add(new OsmTag("fixme", ""));
            additonalTags.Add(new OsmTag("religion", ""));
            additonalTags.Add(new OsmTag("traffic_sign", ""));

            NonExpertTags.AddRange(additonalTags);
            ExpertTags.AddRange(additonalTags);
        }
    }
}
