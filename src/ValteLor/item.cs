/*
 * Holds a name, an osm_id, a type and a role, together with an attached OsmMarker, as settable
 * properties with no logic of their own.
 */
using System.Windows;
using System.Windows.Forms;


using GMap.NET.MapProviders;
using GMap.NET.Projections;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Data.SQLite;


using System.Device.Location;
using ValteLor;


namespace ValteLor
{
	public class item
	{
		public string name { get; set; }
		public string osm_id { get; set; }
		public string type { get; set; }
		public string role { get; set; }

		public OsmMarker marker { get; set; }
	}
}
