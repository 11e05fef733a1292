// The Overpass interpreter of the stand-in: runs the Overpass QL that velmelix builds (settings with a global bbox;
// node/way/rel queries with tag filters ['k'], ['k'='v'], ['k'~'v',i], (id:..), (around.set:r), (around:r,lat,lon),
// (s,w,n,e); unions, differences, named sets, > >> < <<, and out / out geom / out center) on the elements of delft.osm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

/// <summary>
/// Answers Overpass QL from the elements of one OSM XML file that Load reads once into a static
/// table, where the real interpreter queries its live database. Answer reads the settings and then
/// runs the statements in order. Each statement stores its list in a named set for later statements
/// and out, and every out appends to the one XML document that is returned.
/// </summary>
class Overpass
{
    class El
    {
        public string T; public long Id; public double Lat, Lon; public XElement X;
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
    }

    static readonly Dictionary<string, El> all = new Dictionary<string, El>();

    public static void Load(string file)
    {
        foreach (XElement e in XDocument.Load(file).Root.Elements().Where(e => e.Name != "bounds"))
        {
            var el = new El { T = e.Name.LocalName, Id = (long)e.Attribute("id"), X = e };
            foreach (XElement t in e.Elements("tag")) el.Tags[(string)t.Attribute("k")] = (string)t.Attribute("v");
            if (el.T == "node") { el.Lat = (double)e.Attribute("lat"); el.Lon = (double)e.Attribute("lon"); }
            all[el.T + el.Id] = el;
        }
    }

    /// <summary>Name and position (its first point) of the elements whose name contains the text.</summary>
    public static IEnumerable<(string name, double lat, double lon)> Named(string text) =>
        all.Values.Where(e => e.Tags.TryGetValue("name", out string n) && n.IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
            .Select(e => { double[] s = Segs(e).First(); return (e.Tags["name"], s[0], s[1]); });

    /// <summary>The town of the data (its place node).</summary>
    public static (string name, double lat, double lon) Town => all.Values.Where(e => e.Tags.ContainsKey("place")).Select(e => (e.Tags["name"], e.Lat, e.Lon)).First();

    static El Find(string type, long id) => all.TryGetValue(type + id, out El e) ? e : null;

    static List<El> Children(El e) =>
        e.T == "way" ? e.X.Elements("nd").Select(n => Find("node", (long)n.Attribute("ref"))).Where(n => n != null).ToList()
        : e.T == "relation" ? e.X.Elements("member").Select(m => Find((string)m.Attribute("type"), (long)m.Attribute("ref"))).Where(n => n != null).ToList()
        : new List<El>();

    /// <summary>The segments {lat1, lon1, lat2, lon2} of an element; a node is a segment of length 0.</summary>
    static IEnumerable<double[]> Segs(El e)
    {
        if (e.T == "node") return new[] { new[] { e.Lat, e.Lon, e.Lat, e.Lon } };
        List<El> c = Children(e);
        if (e.T == "way" && c.Count > 1) return c.Zip(c.Skip(1), (a, b) => new[] { a.Lat, a.Lon, b.Lat, b.Lon });
        return c.SelectMany(Segs);
    }

    // A segment is in the box when one of 11 points along it is.
    static bool InBox(El e, double[] b) => Segs(e).Any(s => Enumerable.Range(0, 11).Any(i =>
    {
        double la = s[0] + (s[2] - s[0]) * i / 10, lo = s[1] + (s[3] - s[1]) * i / 10;
        return la >= b[0] && la <= b[2] && lo >= b[1] && lo <= b[3];
    }));

    /// <summary>Metres between two elements: the least distance between their segments.</summary>
    static double Distance(El a, El b) => Segs(a).SelectMany(s => Segs(b).Select(t =>
        Math.Min(Math.Min(PointToSeg(s[0], s[1], t), PointToSeg(s[2], s[3], t)), Math.Min(PointToSeg(t[0], t[1], s), PointToSeg(t[2], t[3], s)))))
        .DefaultIfEmpty(double.MaxValue).Min();

    static double PointToSeg(double la, double lo, double[] s)
    {
        double kx = Math.Cos(la * Math.PI / 180) * 111320, ky = 110574;
        double ax = (s[1] - lo) * kx, ay = (s[0] - la) * ky, dx = (s[3] - s[1]) * kx, dy = (s[2] - s[0]) * ky;
        double t = dx == 0 && dy == 0 ? 0 : Math.Max(0, Math.Min(1, -(ax * dx + ay * dy) / (dx * dx + dy * dy)));
        return Math.Sqrt(Math.Pow(ax + t * dx, 2) + Math.Pow(ay + t * dy, 2));
    }

    string q; int pos; double[] box;
    readonly Dictionary<string, List<El>> sets = new Dictionary<string, List<El>>();
    /// <summary>
    /// The meta element carries an empty osm_base, while the real interpreter puts the timestamp of
    /// its data there.
    /// </summary>
    readonly XElement osm = new XElement("osm", new XAttribute("version", "0.6"), new XAttribute("generator", "Overpass API (velmelix stand-in)"),
        new XElement("note", "The data included in this document is from the stand-in's delft.osm."), new XElement("meta", new XAttribute("osm_base", "")));

    /// <summary>Runs the query (the value of data=) and gives the OSM XML it outputs.</summary>
    public static string Answer(string query)
    {
        var o = new Overpass { q = query };
        // Only the bbox setting is used, and others such as [out:json] or [timeout:…] are skipped,
        // so the answer is always XML; the real interpreter answers JSON for [out:json].
        while (o.Eat("[")) { string s = o.Upto(']'); if (s.StartsWith("bbox:")) o.box = Nums(s.Substring(5)); }
        o.Eat(";");
        while (o.Skip() < o.q.Length) o.Statement();
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + o.osm;
    }

    int Skip() { while (pos < q.Length && char.IsWhiteSpace(q[pos])) pos++; return pos; }
    bool Eat(string s) { Skip(); if (string.CompareOrdinal(q, pos, s, 0, s.Length) != 0) return false; pos += s.Length; return true; }
    void Need(string s) { if (!Eat(s)) throw new FormatException("Overpass: '" + s + "' expected at: " + q.Substring(pos)); }
    string Word(string extra = "") { Skip(); int s = pos; while (pos < q.Length && (char.IsLetterOrDigit(q[pos]) || q[pos] == '_' || extra.IndexOf(q[pos]) >= 0)) pos++; return q.Substring(s, pos - s); }
    string Upto(char c) { int e = q.IndexOf(c, pos); if (e < 0) throw new FormatException("Overpass: '" + c + "' missing"); string s = q.Substring(pos, e - pos); pos = e + 1; return s; }
    static double[] Nums(string s) => s.Split(',').Select(v => double.Parse(v.Trim(), CultureInfo.InvariantCulture)).ToArray();
    List<El> Set(string name) => sets.TryGetValue(name, out List<El> s) ? s : new List<El>();

    /// <summary>A quoted string (\' and \\ escaped) or a bare key.</summary>
    string Str()
    {
        Skip();
        char c = q[pos];
        if (c != '\'' && c != '"') return Word(":-");
        var sb = new StringBuilder();
        for (pos++; q[pos] != c; pos++)
        {
            if (q[pos] == '\\' && (q[pos + 1] == c || q[pos + 1] == '\\')) pos++;
            sb.Append(q[pos]);
        }
        pos++;
        return sb.ToString();
    }

    /// <summary>Runs one statement and stores its result in its set ("_" unless "-> .name").</summary>
    List<El> Statement()
    {
        List<El> r;
        string input = Eat(".") ? Word() : "_";
        if (Eat("out")) { Out(Set(input), Upto(';')); return new List<El>(); }
        if (Eat("<<")) r = Up(Set(input), true);
        else if (Eat("<")) r = Up(Set(input), false);
        else if (Eat(">>")) r = Down(Set(input), true);
        else if (Eat(">")) r = Down(Set(input), false);
        else if (Eat("("))
        {
            r = new List<El>();
            while (!Eat(")"))
            {
                if (Eat("-")) { List<El> minus = Statement(); r = r.Except(minus).ToList(); }
                else r = r.Union(Statement()).ToList();
            }
        }
        else r = Query();
        string target = Eat("->") && Eat(".") ? Word() : "_";
        Eat(";");
        return sets[target] = r;
    }

    List<El> Query()
    {
        string type = Word();
        if (type == "rel") type = "relation";
        // Other statements the real interpreter runs, such as area, is_in or map_to_area, stop the
        // query here with a FormatException.
        if (type != "node" && type != "way" && type != "relation" && type != "nwr") throw new FormatException("Overpass: unknown statement " + type);
        IEnumerable<El> r = all.Values.Where(e => type == "nwr" || e.T == type);
        bool boxed = false;
        while (true)
        {
            if (Eat("[")) { Func<El, bool> f = TagFilter(); r = r.Where(f); }
            else if (Eat("("))
            {
                if (Eat("id:")) { List<long> ids = Upto(')').Split(',').Select(long.Parse).ToList(); r = r.Where(e => ids.Contains(e.Id)); }
                else if (Eat("around"))
                {
                    List<El> from = Eat(".") ? Set(Word()) : Set("_");
                    Need(":");
                    double[] f = Nums(Upto(')'));
                    if (f.Length == 3) from = new List<El> { new El { T = "node", Lat = f[1], Lon = f[2] } };
                    r = r.Where(e => from.Any(a => Distance(a, e) <= f[0]));
                }
                else { double[] b = Nums(Upto(')')); boxed = true; r = r.Where(e => InBox(e, b)); }
            }
            else break;
        }
        if (!boxed && box != null) r = r.Where(e => InBox(e, box));
        return r.ToList();
    }

    Func<El, bool> TagFilter()
    {
        bool not = Eat("!");
        string k = Str();
        if (Eat("]")) return e => e.Tags.ContainsKey(k) != not;
        bool neg = Eat("!");
        bool regex = Eat("~");
        if (!regex) Need("=");
        string v = Str();
        bool nocase = Eat(",") && Word() == "i";
        Need("]");
        var re = new Regex(regex ? v : "^" + Regex.Escape(v) + "$", nocase ? RegexOptions.IgnoreCase : RegexOptions.None);
        return e => e.Tags.TryGetValue(k, out string val) ? re.IsMatch(val) != neg : neg;
    }

    // > gives the nodes of ways and the members of relations (with their ways' nodes); >> goes all the way down.
    static List<El> Down(List<El> input, bool deep)
    {
        var r = new List<El>();
        var todo = new Queue<El>(input);
        while (todo.Count > 0)
            foreach (El c in Children(todo.Dequeue()).Where(c => !r.Contains(c)))
            {
                r.Add(c);
                if (deep || c.T == "way") todo.Enqueue(c);
            }
        return r;
    }

    // < gives the ways and relations holding the input and the relations holding those ways; << all the way up.
    static List<El> Up(List<El> input, bool deep)
    {
        var r = new List<El>();
        for (int level = 0; input.Count > 0 && (deep || level < 2); level++)
        {
            input = all.Values.Where(p => !r.Contains(p) && Children(p).Any(input.Contains)).ToList();
            r.AddRange(input);
        }
        return r;
    }

    static XAttribute[] LatLon(double lat, double lon) =>
        new[] { new XAttribute("lat", lat.ToString("0.0######", CultureInfo.InvariantCulture)), new XAttribute("lon", lon.ToString("0.0######", CultureInfo.InvariantCulture)) };

    /// <summary>Writes the set, nodes then ways then relations by id; "geom" adds coordinates and bounds, "center" a centre.</summary>
    void Out(List<El> set, string mode)
    {
        // Modes other than geom and center are not told apart, and a count such as out 5 is
        // ignored. So ids, skel and meta write tags, refs and members like body. The real
        // interpreter drops tags for skel, writes only ids for ids, adds version, timestamp and
        // user for meta, and limits the count.
        bool geom = mode.Contains("geom"), center = mode.Contains("center");
        foreach (El e in set.OrderBy(e => "nwr".IndexOf(e.T[0])).ThenBy(e => e.Id))
        {
            var x = new XElement(e.T, new XAttribute("id", e.Id));
            if (e.T == "node") x.Add(LatLon(e.Lat, e.Lon));
            else
            {
                List<double[]> s = Segs(e).ToList();
                if (s.Count > 0 && (geom || center))
                {
                    double s0 = s.Min(p => Math.Min(p[0], p[2])), w = s.Min(p => Math.Min(p[1], p[3])), n = s.Max(p => Math.Max(p[0], p[2])), ea = s.Max(p => Math.Max(p[1], p[3]));
                    if (geom) x.Add(new XElement("bounds", new XAttribute("minlat", s0), new XAttribute("minlon", w), new XAttribute("maxlat", n), new XAttribute("maxlon", ea)));
                    if (center) x.Add(new XElement("center", LatLon((s0 + n) / 2, (w + ea) / 2)));
                }
                if (e.T == "way")
                    foreach (El n in Children(e)) x.Add(new XElement("nd", new XAttribute("ref", n.Id), geom ? LatLon(n.Lat, n.Lon) : null));
                foreach (XElement m in e.X.Elements("member"))
                {
                    var mx = new XElement("member", m.Attributes());
                    El c = Find((string)m.Attribute("type"), (long)m.Attribute("ref"));
                    if (geom && c != null && c.T == "node") mx.Add(LatLon(c.Lat, c.Lon));
                    if (geom && c != null && c.T == "way") mx.Add(Children(c).Select(n => new XElement("nd", LatLon(n.Lat, n.Lon))));
                    x.Add(mx);
                }
            }
            x.Add(e.X.Elements("tag"));
            osm.Add(x);
        }
    }
}
