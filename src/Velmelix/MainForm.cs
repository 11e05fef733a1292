/*
 * Fetches routes from the Bing, Google and MapQuest web services, turns each reply into a list of
 * latitude/longitude points, and draws those lists as map routes with distance and travel-time
 * labels. The make methods send the request, parse the reply and, as a side effect, store the
 * travel time in a form field. The show methods then build a GeoRoute from point-list fields such
 * as bingPoints or googlePoints and from those travel-time fields. A make call must therefore come
 * before the matching show call, or the labels show an older time. Every show method updates the
 * shared ShortestDistance and FastestTravelTime values and moves the two marker buttons next to
 * the winning label. The KML writer exports the current routes and marks to a file for Google
 * Earth.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Net;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Linq;
using GMap.NET.WindowsForms.ToolTips;
using System.IO;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;

namespace velmelix
	{
	public partial class MainForm : Form
		{
		/// <summary>
		/// Walking, and Driving with "fastest", build from bingPoints and BingTravelTimeDefault;
		/// any other Driving option builds from bingPointsSho and BingTravelTimeShortest, with its
		/// own label and overlay. An unknown transportMode adds no route, but lblBing and the
		/// distance panel are still made visible.
		/// </summary>
		public void showBingRoute(string transportMode, string p_options)
			{
			switch (transportMode)
				{
				case "Walking":
						{
						BingPed = new ValteLor.GeoRoute(bingPoints, "Bing route pedestrian", ValteLor.RouteTypes.BingPed, "Bing");
						BingPed.Tag = "Bing route pedestrian";
						BingPed.TravelTime = BingTravelTimeDefault;

                        lblBing.Text = "Bing foot";
                        lblDistanceBing.Text = DistanceAndTravelTimeLabelText(BingPed.Distance, BingTravelTimeDefault);

                        // A zero distance is skipped, so a route without length never becomes the
                        // shortest; only a value below the current ShortestDistance replaces it,
                        // e.g. 10.1 replaces 12.3, while 12.3 would leave 10.1 in place.
                        if (BingPed.Distance != 0 && BingPed.Distance < ShortestDistance)
                            {
                            ShortestDistance = BingPed.Distance;
                            // The +4 offset sets the button level with the label row of the route
                            // that won.
                            btnShortestRoute.Top = lblDistanceBing.Top + 4;
                            ShortestRouteOverlay = ovlRouteBing;
                            }
                        // A travel time of 0 is ignored as "no time known"; otherwise the smaller
                        // time wins, e.g. 900 s replaces a FastestTravelTime of 1200 s.
                        if (BingTravelTimeDefault != 0 && BingTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = BingTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceBing.Top + 4;
                            FastestRouteOverlay = ovlRouteBing;
                            }
                        
						ovlRouteBing.Routes.Add(BingPed);
						currentRouteBing = BingPed;
						// returnRoute always points at the last Bing route built, whichever branch
						// ran.
						returnRoute = BingPed;
						lblDistanceBing.Visible = true;
						// cross4.syncRoute receives the new route only while crossmapzzRunning is
						// set.
						if (crossmapzzRunning)
							cross4.syncRoute(BingPed);
						break;
						}

				case "Driving":
						{
						// This method compares p_options with "fastest", while makeBingXML tests
						// for "&optimize=distance", so the two calls take different option
						// strings.
						if (p_options == "fastest")
							{
							BingCar = new ValteLor.GeoRoute(bingPoints, "Bing route car", ValteLor.RouteTypes.BingCar, "Bing");
							BingCar.Tag = "Bing route car fastest";
							BingCar.TravelTime = BingTravelTimeDefault;

	                        lblBing.Text = "Bing car";
	                        lblDistanceBing.Text = DistanceAndTravelTimeLabelText(BingCar.Distance, BingTravelTimeDefault);
	                        if (BingCar.Distance != 0 && BingCar.Distance < ShortestDistance)
	                            {
	                            ShortestDistance = BingCar.Distance;
	                            btnShortestRoute.Top = lblDistanceBing.Top + 4;
	                            ShortestRouteOverlay = ovlRouteBing;
	                            }
	                        if (BingTravelTimeDefault != 0 && BingTravelTimeDefault < FastestTravelTime)
	                            {
	                            FastestTravelTime = BingTravelTimeDefault;
	                            btnFastestRoute.Top = lblDistanceBing.Top + 4;
	                            FastestRouteOverlay = ovlRouteBing;
	                            }
	                            
							ovlRouteBing.Routes.Add(BingCar);
							currentRouteBing = BingCar;
							returnRoute = BingCar;
							lblDistanceBing.Visible = true;
							if (crossmapzzRunning)
								cross4.syncRoute(BingCar);
							}
						else
							{
							// The shortest variant writes to lblDistanceBingShortest and
							// ovlRouteBingShortest, so fastest and shortest Bing routes can be
							// shown side by side.
							BingCarSho = new ValteLor.GeoRoute(bingPointsSho, "Bing route shortest", ValteLor.RouteTypes.BingCarShortest, "Bing");
							BingCarSho.Tag = "Bing route car shortest";
							BingCarSho.TravelTime = BingTravelTimeShortest;

	                        lblBing.Text = "Bing car";
                            lblDistanceBingShortest.Text = DistanceAndTravelTimeLabelText(BingCarSho.Distance, BingTravelTimeShortest);
                            if (BingCarSho.Distance != 0 && BingCarSho.Distance < ShortestDistance)
                                {
                                ShortestDistance = BingCarSho.Distance;
                                btnShortestRoute.Top = lblDistanceBingShortest.Top + 4;
                                ShortestRouteOverlay = ovlRouteBingShortest;
                                }
                            if (BingTravelTimeShortest != 0 && BingTravelTimeShortest < FastestTravelTime)
                                {
                                FastestTravelTime = BingTravelTimeShortest;
                                btnFastestRoute.Top = lblDistanceBingShortest.Top + 4;
                                FastestRouteOverlay = ovlRouteBingShortest;
                                }

                            ovlRouteBingShortest.Routes.Add(BingCarSho);
							currentRouteBingShort = BingCarSho;
							returnRoute = BingCarSho;
							lblDistanceBingShortest.Visible = true;
							if (crossmapzzRunning)
								cross4.syncRoute(BingCarSho);
							}
						break;
						}
				}
			lblBing.Visible = true;
			showHideDistancePanel(true);
			}

		/// <summary>
		/// Requests a Bing Maps route as JSON and returns the route path points. The travel time
		/// is stored in BingTravelTimeShortest for "&amp;optimize=distance", else in
		/// BingTravelTimeDefault.
		/// </summary>
		public List<PointLatLng> makeBingXML(string transportMode, string p_options, string startLat, string startLon, string endLat, string endLon)
			{
			// A comma decimal separator is swapped for a point so the coordinate fits the URL,
			// e.g. "48,137" becomes "48.137".
			startLat = startLat.Replace(",", ".");
			startLon = startLon.Replace(",", ".");
			endLat = endLat.Replace(",", ".");
			endLon = endLon.Replace(",", ".");

			List<PointLatLng> rPoints = new List<PointLatLng>();
			string key = "YOUR_BING_MAPS_KEY";
			try
				{
				// Bing visits the points wp.0, wp.1, ... in number order, so the end point gets
				// the number after the last waypoint. As with Google, waypoints are left out when
				// hybrid routing is on.
				string wayPoints = "wp.0=" + startLat + "," + startLon;
				int wpNr = 1;
				if ((WaypointList.Count > 0) && (hybridRoutingState < 1))
					{
					foreach (WayPoint wapo in WaypointList)
						{
						// Waypoint coordinates go through general.MakeWebStringFromDouble, while
						// the start and end come in as strings fixed above.
						wayPoints = wayPoints + "&wp." + wpNr + "=" + general.MakeWebStringFromDouble(wapo.Position.Lat) + "," + general.MakeWebStringFromDouble(wapo.Position.Lng);
						wpNr++;
						}
					}
				// With two waypoints the loop leaves wpNr at 3, so the order is wp.0 start, wp.1
				// and wp.2 waypoints, wp.3 end.
				wayPoints = wayPoints + "&wp." + wpNr + "=" + endLat + "," + endLon;
				// p_options is appended as-is, so it must begin with "&", e.g.
				// "&optimize=distance"; routeAttributes=routePath asks for the coordinate list
				// read below.
				string reqString = "https://dev.virtualearth.net/REST/v1/Routes/" + transportMode + "?" + wayPoints + p_options + "&routeAttributes=routePath&distanceUnit=km&key=" + key;

				WebRequest request = WebRequest.Create(reqString);
				request.Method = "GET";
				JObject jso;
				// The response is closed so its connection is free for the next request.
				using (WebResponse response = request.GetResponse())
				using (StreamReader sr = new StreamReader(response.GetResponseStream()))
					jso = JObject.Parse(sr.ReadToEnd());
				// If the reply has no first resource, route is null and the next SelectToken
				// throws; the catch below then reports the error.
				JToken route = jso.SelectToken("resourceSets[0].resources[0]");

				// travelDuration is in seconds.
				if (p_options == "&optimize=distance")
					BingTravelTimeShortest = (int)route.SelectToken("travelDuration");
				else
					BingTravelTimeDefault = (int)route.SelectToken("travelDuration");

				// Each coordinate is a [lat, lon] pair.
				foreach (JToken c in route.SelectToken("routePath.line.coordinates"))
					rPoints.Add(new PointLatLng((double)c[0], (double)c[1]));
				}
			catch (Exception ex)
				{
				// After any failure, whatever points were parsed so far are returned, and the
				// travel-time field keeps its previous value if the failure came before it was
				// set.
				ValteLor.infoBox.Display("Bing route cannot be calculated.\nAre you connected to the Internet?  " + ex.Message, "Error while calculating route");
				}
			return rPoints;
			}

#region Google
		/// <summary>
		/// Requests Google Directions as XML and returns the decoded overview polyline, also
		/// storing the summed leg durations in GoogleTravelTimeDefault.
		/// </summary>
		public List<PointLatLng> makeGoogleRoute(string transportMode, string startLat, string startLon, string endLat, string endLon)
			{
			startLat = startLat.Replace(",", ".");
			startLon = startLon.Replace(",", ".");
			endLat = endLat.Replace(",", ".");
			endLon = endLon.Replace(",", ".");
			string key = "YOUR_GOOGLE_API_KEY";

			List<PointLatLng> googlePoints = new List<PointLatLng>();

			string waypoints = "";
			if ((WaypointList.Count > 0) && (hybridRoutingState < 1))		// if we use the settings "hybrid" with Google, we don't use waypoints for Google!
				{
				waypoints = "&waypoints=";
				foreach (WayPoint wapo in WaypointList)
					{
					// Each waypoint is prefixed with "|", including the first, giving e.g.
					// "&waypoints=|48.1,11.5|48.2,11.6"; coordinates use ToString and a comma swap
					// rather than the Bing helper.
					waypoints = waypoints + "|" + wapo.Position.Lat.ToString().Replace(",", ".") + "," + wapo.Position.Lng.ToString().Replace(",", ".");
					}
				}

			try
				{
				string reqString = "https://maps.googleapis.com/maps/api/directions/xml?origin=" + startLat + "," + startLon + "&destination=" + endLat + "," + endLon + waypoints + "&mode=" + transportMode + "&units=metric&key=" + key;

				System.Net.WebRequest request = System.Net.WebRequest.Create(reqString);
				
				WebResponse response = request.GetResponse();
				Stream dataStream1 = response.GetResponseStream();
				strmGoogle = dataStream1;

				// The reply is copied into a MemoryStream because it is read twice, once for the
				// points and once for the durations.
				Stream inputStream = new MemoryStream();
				dataStream1.CopyTo(inputStream);
				response.Close();	// frees the connection for the next request
				// CopyTo leaves the position at the end; without this reset the points reader
				// would see no data.
				inputStream.Position = 0;
				googlePoints = getGooglePointsList(inputStream);

				// Reset again because getGooglePointsList has read the stream to its end.
				inputStream.Position = 0;
                GoogleTravelTimeDefault = getGoogleTravelDuration(inputStream);
				}
			catch (Exception ex)
				{
				// The message includes the stack trace, and googlePoints stays empty, or partly
				// filled if the failure came after decoding.
				ValteLor.infoBox.Display("Google route cannot be calculated.\nAre you connected to the Internet?\nError: " + ex.Message + "\n" + ex.StackTrace, "Error while calculating route");
				}
			return googlePoints;
			}

		/// <summary>
		/// Sums the duration value of every leg of every route element, e.g. legs of 600 s and 420
		/// s give 1020; with no such nodes it returns 0, and it also leaves the sum in
		/// travelTimeInSeconds.
		/// </summary>
		int getGoogleTravelDuration(Stream p_Gstream)
			{
			travelTimeInSeconds = 0;
			XmlDocument xmlDoc = new XmlDocument();
			// With XmlResolver set to null, the document loads no external resources.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(p_Gstream);
			XmlElement root = xmlDoc.DocumentElement;
			XmlNodeList list = root.SelectNodes("./route/leg/duration/value");

			foreach (XmlNode aNode in list)
				{
				// Convert.ToInt32 throws on non-integer text; that exception is not caught here
				// and reaches the catch in makeGoogleRoute.
				travelTimeInSeconds += System.Convert.ToInt32(aNode.InnerText);
				}
			return travelTimeInSeconds;
			}

		/// <summary>
		/// Scans the XML for an overview_polyline element and decodes its points child; if several
		/// are found, the last one decoded is returned.
		/// </summary>
		List<PointLatLng> getGooglePointsList(Stream par_inputStream)
			{
			List<PointLatLng> googlePoints = new List<PointLatLng>();
			try
				{
				PointLatLng p = PointLatLng.Empty;
				googlePoints.Clear();
				XmlTextReader reader = new XmlTextReader(par_inputStream);
				// Prohibit makes a DTD in the reply raise an exception, which the catch below
				// reports.
				reader.DtdProcessing = DtdProcessing.Prohibit;
				string decimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

				while (reader.Read())
					{
					if (reader.Name == "overview_polyline")
						{
						XmlReader inner = reader.ReadSubtree();

						while (inner.Read())
							{
							if (inner.Name == "points")
								{
								string pointsString = inner.ReadElementString("points").Replace(".", decimalSep);
								// An empty points string makes DecodePolylinePoints return null,
								// so this method can return null instead of a list.
								googlePoints = DecodePolylinePoints(pointsString);
								}
							}
						}
					}
				}
			catch (Exception ex)
				{
				ValteLor.infoBox.Display("Google data error: " + ex.Message, "Google routing");
				}
			return googlePoints;
			}

		/// <summary>
		/// Each value is a delta from the previous point in units of 1e-5 degrees, zigzag-signed
		/// and written as 5-bit chunks, lowest chunk first, each stored as chunk + 63; a chunk of
		/// 32 or more says another chunk follows.
		/// </summary>
		private List<PointLatLng> DecodePolylinePoints(string encodedPoints)
			{
			if (encodedPoints == null || encodedPoints == "")
				return null;
			List<PointLatLng> poly = new List<PointLatLng>();
			char[] polylinechars = encodedPoints.ToCharArray();
			int index = 0;

			int currentLat = 0;
			int currentLng = 0;
			int next5bits;
			try
				{
				while (index < polylinechars.Length)
					{
					// calculate next latitude
					int sum = 0;
					int shifter = 0;
					do
						{
						// Example "_p~iF": '_' gives 32 (payload 0, continue), 'p' gives 49
						// (17<<5), '~' gives 63 (31<<10), 'i' gives 42 (10<<15), 'F' gives 7
						// (7<<20, stop), so sum = 7700000.
						next5bits = polylinechars[index++] - 63;
						sum |= (next5bits & 31) << shifter;
						shifter += 5;
						}
					while (next5bits >= 32 && index < polylinechars.Length);

					// Reaching the end after a latitude means no longitude follows, so no point is
					// added for it.
					if (index >= polylinechars.Length)
						break;

					// Zigzag sign: an even sum is sum/2, an odd sum is ~(sum>>1), so 7700000 gives
					// +3850000, 4 gives 2 and 3 gives -2.
					currentLat += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);
					//calculate next longitude
					sum = 0;
					shifter = 0;
					do
						{
						next5bits = polylinechars[index++] - 63;
						sum |= (next5bits & 31) << shifter;
						shifter += 5;
						}
					while (next5bits >= 32 && index < polylinechars.Length);

					// The loop stops only if the longitude is cut off mid-value; a longitude that
					// ends on the last character still yields its point.
					if (index >= polylinechars.Length && next5bits >= 32)
						break;

					currentLng += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);
					PointLatLng p = new PointLatLng();
					// Dividing the running totals by 100000 gives degrees, e.g. 3850000 becomes
					// 38.5.
					p.Lat = Convert.ToDouble(currentLat) / 100000;
					p.Lng = Convert.ToDouble(currentLng) / 100000;
					poly.Add(p);
					}
				}
			catch (Exception ex)
				{
				// On an exception the points decoded so far are returned.
				ValteLor.infoBox.Display("decoding error: " + ex.Message, "Google routing");
				}
			return poly;
		}

		/// <summary>
		/// The cases use Google's own lowercase mode names and all read googlePoints with
		/// GoogleTravelTimeDefault into the single ovlRouteGoogle overlay; an unknown mode adds no
		/// route but still shows both labels.
		/// </summary>
		public void showGoogleRoute(string transportMode)
			{
			switch (transportMode)
				{
				case "walking":
						{
						GooglePed = new ValteLor.GeoRoute(googlePoints, "Google route pedestrian", ValteLor.RouteTypes.GooglePed, "Google");
						GooglePed.Tag = "Google route pedestrian";
						GooglePed.TravelTime = GoogleTravelTimeDefault;

                        lblGoogle.Text = "Google foot";                        
						lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GooglePed.Distance, GoogleTravelTimeDefault);
                        if (GooglePed.Distance != 0 && GooglePed.Distance < ShortestDistance)
                            {
                            ShortestDistance = GooglePed.Distance;
                            btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                            ShortestRouteOverlay = ovlRouteGoogle;
                            }
                        if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = GoogleTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                            FastestRouteOverlay = ovlRouteGoogle;
                            }
                        ovlRouteGoogle.Routes.Add(GooglePed);
						currentRouteGoogle = GooglePed;
						// In this code only Google routes get UpdateRouteLocalPosition, called
						// once the route is in the overlay.
						MainMapControl.UpdateRouteLocalPosition(GooglePed);
						if (crossmapzzRunning)
							cross4.syncRoute(GooglePed);
						break;
						}
				case "bicycling":
						{
						GoogleBic = new ValteLor.GeoRoute(googlePoints, "Google route bicycle", ValteLor.RouteTypes.GoogleBic, "Google");
						GoogleBic.Tag = "Google route bicycle";
						GoogleBic.TravelTime = GoogleTravelTimeDefault;

                        lblGoogle.Text = "Google bicycle";
                        lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GoogleBic.Distance, GoogleTravelTimeDefault);
                        if (GoogleBic.Distance != 0 && GoogleBic.Distance < ShortestDistance)
                            {
                            ShortestDistance = GoogleBic.Distance;
                            btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                            ShortestRouteOverlay = ovlRouteGoogle;
                            }
                        if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = GoogleTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                            FastestRouteOverlay = ovlRouteGoogle;
                            }
                        ovlRouteGoogle.Routes.Add(GoogleBic);
						currentRouteGoogle = GoogleBic;
						MainMapControl.UpdateRouteLocalPosition(GoogleBic);
						if (crossmapzzRunning)
							cross4.syncRoute(GoogleBic);
						break;
						}
				case "driving":
						{
						GoogleCar = new ValteLor.GeoRoute(googlePoints, "Google route car", ValteLor.RouteTypes.GoogleCar, "Google");
						GoogleCar.Tag = "Google route car";
						GoogleCar.TravelTime = GoogleTravelTimeDefault;

                        lblGoogle.Text = "Google car";
                        lblDistanceGoogle.Text = DistanceAndTravelTimeLabelText(GoogleCar.Distance, GoogleTravelTimeDefault);
                        if (GoogleCar.Distance != 0 && GoogleCar.Distance < ShortestDistance)
                            {
                            ShortestDistance = GoogleCar.Distance;
                            btnShortestRoute.Top = lblDistanceGoogle.Top + 4;
                            ShortestRouteOverlay = ovlRouteGoogle;
                            }
                        if (GoogleTravelTimeDefault != 0 && GoogleTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = GoogleTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceGoogle.Top + 4;
                            FastestRouteOverlay = ovlRouteGoogle;
                            }
                        ovlRouteGoogle.Routes.Add(GoogleCar);
						currentRouteGoogle = GoogleCar;
						MainMapControl.UpdateRouteLocalPosition(GoogleCar);
						if (crossmapzzRunning)
							cross4.syncRoute(GoogleCar);
						break;
						}
				}
			lblGoogle.Visible = true;
			lblDistanceGoogle.Visible = true;
			showHideDistancePanel(true);
			}
		#endregion

#region Mapquest
		/// <summary>
		/// transportMode is sent as MapQuest's routeType, and only "shortest" stores its time in
		/// MapquestTravelTimeShortest; raw shapes with generalize=0 return a flat, undropped list
		/// of alternating latitude and longitude numbers.
		/// </summary>
		public List<PointLatLng> makeMapquestXML(string transportMode, string startLat, string startLon, string endLat, string endLon, bool p_useWaypoints)
			{
			startLat = startLat.Replace(",", ".");
			startLon = startLon.Replace(",", ".");
			endLat = endLat.Replace(",", ".");
			endLon = endLon.Replace(",", ".");
			string start = startLat + "," + startLon;
			string end = endLat + "," + endLon;

			List<PointLatLng> rPoints = new List<PointLatLng>();
			string key = "YOUR_MAPQUEST_API_KEY";
			try
				{
				// requestString, waypoints, lat and lon are form fields, so their last values
				// remain after the call.
				requestString = "http://www.mapquestapi.com/directions/v2/route?key=" + key + "&outFormat=json" + "&routeType=" + transportMode + "&shapeFormat=raw&generalize=0&unit=k";
				if (transportMode == "fastest")
					requestString = requestString + "&avoids=Unpaved"; // We are only interested in paved surfaces
				requestString = requestString + "&from=" + start;
				if ((WaypointList.Count > 0) && (hybridRoutingState < 1) && p_useWaypoints)			// if we use the settings "hybrid" with MapQuest, we don't use waypoints for MapQuest!
					{
					waypoints = "";
					foreach (WayPoint wapo in WaypointList)
						{
						lat = general.MakeWebStringFromDouble(wapo.Position.Lat);
						lon = general.MakeWebStringFromDouble(wapo.Position.Lng);
						waypoints = waypoints + "&to=" + lat + "," + lon; // MapQuest waypoints look like: "&to=38.264,5.25&to=38.2,5.26"
						}
					requestString = requestString + waypoints;
					}
				// The end is always the final "&to=", so with waypoints the order is from start,
				// each waypoint, then the end.
				requestString = requestString + "&to=" + end;

				WebRequest request = WebRequest.Create(requestString);
				request.Method = "GET";
				HttpWebResponse http1 = (HttpWebResponse)request.GetResponse();
				Stream stream1 = http1.GetResponseStream();
				StreamReader sr = new StreamReader(stream1);
				string JSONPoints = sr.ReadToEnd();
				http1.Close();	// frees the connection for the next request

				JObject jso = JObject.Parse(JSONPoints);

				if (transportMode == "shortest")
					MapquestTravelTimeShortest = (int)jso.SelectToken("route.time");
				else
					MapquestTravelTimeDefault = (int)jso.SelectToken("route.time");

				// "$..shapePoints" finds every shapePoints array at any depth, and Values()
				// flattens them into one sequence of numbers.
				var shapePoints = jso.SelectTokens("$..shapePoints").Values();
				List<JToken> itemList = shapePoints.ToList();
				int numOfPoints = itemList.Count();

				rPoints.Clear();    // Lat/Lon points
				if (numOfPoints > 0)
					{
					// Values are taken in pairs, so [48.1, 11.5, 48.2, 11.6] gives two points;
					// with an odd count the last value is dropped, e.g. 5 values give 2 points.
					for (int i = 0; i < numOfPoints - 1; i = i + 2)
						{
						double lati = (double)itemList[i];
						double lon = (double)itemList[i + 1];
						PointLatLng p = new PointLatLng(lati, lon);
						rPoints.Add(p);
						}
					return rPoints;
					}
				}
			catch (Exception ex)
				{
				ValteLor.infoBox.Display("MapQuest route cannot be calculated.\nAre you connected to the Internet?  " + ex.Message, "Error while calculating route");
				}
			return rPoints;
			}   // end makeMapquestXML

		/// <summary>
		/// "pedestrian", "bicycle" and "fastest" all use mapquestPointsFas,
		/// MapquestTravelTimeDefault and ovlRouteMapQuest, while "shortest" uses mapquestPointsSho,
		/// MapquestTravelTimeShortest and its own overlay and label.
		/// </summary>
		public void showMapquestRoute(string transportMode)
			{
			Pen redPen = new Pen(Color.DarkBlue);

			switch (transportMode)
				{
				case "pedestrian":
						{
						//mapquestPointsFas		: fastest point list
						MapqPed = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest pedestrian", ValteLor.RouteTypes.MapqPed, "Mapquest");
						MapqPed.Tag = "Mapquest route pedestrian";
						MapqPed.TravelTime = MapquestTravelTimeDefault;

                        lblMapQuest.Text = "Mapquest foot";
                        lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqPed.Distance, MapquestTravelTimeDefault);

						lblMapQuest.Visible = true;
                        if (MapqPed.Distance != 0 && MapqPed.Distance < ShortestDistance)
                            {
                            ShortestDistance = MapqPed.Distance;
                            btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                            ShortestRouteOverlay = ovlRouteMapQuest;
                            }
                        if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = MapquestTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                            FastestRouteOverlay = ovlRouteMapQuest;
                            }
						ovlRouteMapQuest.Routes.Add(MapqPed);
						currentRouteMapquestFast = MapqPed;
						if (crossmapzzRunning)
							cross4.syncRoute(MapqPed);
						break;
						}
				case "bicycle":
						{
						//mapquestPointsFas		: fastest point list
						MapqBic = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest bicycle", ValteLor.RouteTypes.MapqBic, "Mapquest");
						MapqBic.Tag = "Mapquest route bicycle";
						MapqBic.TravelTime = MapquestTravelTimeDefault;

                        lblMapQuest.Text = "Mapquest bicycle";
                        lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqBic.Distance, MapquestTravelTimeDefault);

                        lblMapQuest.Visible = true;
                        if (MapqBic.Distance != 0 && MapqBic.Distance < ShortestDistance)
                            {
                            ShortestDistance = MapqBic.Distance;
                            btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                            ShortestRouteOverlay = ovlRouteMapQuest;
                            }
                        if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = MapquestTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                            FastestRouteOverlay = ovlRouteMapQuest;
                            }

                        ovlRouteMapQuest.Routes.Add(MapqBic);
						currentRouteMapquestFast = MapqBic;
						if (crossmapzzRunning)
							cross4.syncRoute(MapqBic);
						break;
						}
				case "fastest":
						{
						//mapquestPointsFas		: fastest point list
						MapqFast = new ValteLor.GeoRoute(mapquestPointsFas, "Mapquest car", ValteLor.RouteTypes.MapqFast, "Mapquest");
						MapqFast.IsHitTestVisible = true;			// So we can trigger mouse over
						
						MapqFast.Tag = "Mapquest route car fastest";
						MapqFast.TravelTime = MapquestTravelTimeDefault;

                        lblMapQuest.Text = "Mapquest car";
                        lblDistanceMapquest.Text = DistanceAndTravelTimeLabelText(MapqFast.Distance, MapquestTravelTimeDefault);

                        lblMapQuest.Visible = true;
                        if (MapqFast.Distance != 0 && MapqFast.Distance <  ShortestDistance)
                            {
                            ShortestDistance = MapqFast.Distance;
                            btnShortestRoute.Top = lblDistanceMapquest.Top + 4;
                            ShortestRouteOverlay = ovlRouteMapQuest;
                            }
                        if (MapquestTravelTimeDefault != 0 && MapquestTravelTimeDefault < FastestTravelTime)
                            {
                            FastestTravelTime = MapquestTravelTimeDefault;
                            btnFastestRoute.Top = lblDistanceMapquest.Top + 4;
                            FastestRouteOverlay = ovlRouteMapQuest;
                            }

						redPen.Width = 4; redPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						ovlRouteMapQuest.Routes.Add(MapqFast);
						currentRouteMapquestFast = MapqFast;
						if (crossmapzzRunning)
							cross4.syncRoute(MapqFast);
						break;
						}
				case "shortest":
						{
						//mapquestPointsSho		: shortest point list
						MapqSho = new ValteLor.GeoRoute(mapquestPointsSho, "Mapquest car shortest", ValteLor.RouteTypes.MapqSho, "Mapquest");
						MapqSho.Tag = "Mapquest route car shortest";
						MapqSho.TravelTime = MapquestTravelTimeShortest;

                        lblMapQuest.Text = "Mapquest car";
                        lblDistanceMapquestShortest.Text = DistanceAndTravelTimeLabelText(MapqSho.Distance, MapquestTravelTimeShortest);
						lblMapQuest.Visible = true;
                        if (MapqSho.Distance != 0 && MapqSho.Distance < ShortestDistance)
                            {
                            ShortestDistance = MapqSho.Distance;
                            btnShortestRoute.Top = lblDistanceMapquestShortest.Top + 4;
                            ShortestRouteOverlay = ovlRouteMapQuestShortest;
                            }
                        if (MapquestTravelTimeShortest != 0 && MapquestTravelTimeShortest < FastestTravelTime)
                            {
                            FastestTravelTime = MapquestTravelTimeShortest;
                            btnFastestRoute.Top = lblDistanceMapquestShortest.Top + 4;
                            FastestRouteOverlay = ovlRouteMapQuestShortest;
                            }

						ovlRouteMapQuestShortest.Routes.Add(MapqSho);
						currentRouteMapquestShort = MapqSho;
						if (crossmapzzRunning)
							cross4.syncRoute(MapqSho);
						break;
						}
				}
			// Picks which distance label to show; the default covers every mode except "shortest",
			// unknown ones included.
			switch (transportMode)
				{
				case "shortest": lblDistanceMapquestShortest.Visible = true; break;
				default: lblDistanceMapquest.Visible = true; break;
			}
			showHideDistancePanel(true);
			}
		#endregion

        #region Kml

        /// <summary>
        /// Writes velmelix.kml into Program.VelmelixDataFolder: a selection polygon alone when an
        /// area is selected, otherwise the MapQuest, Google and Bing routes and four marker groups.
        /// </summary>
        public void writeKmlFileForGoogleEarth(string routingMode)
            {
            // This method only ever sets selectionExists to true; it never clears it.
            if (this.MainMapControl.SelectedArea.IsEmpty == false)
                selectionExists = true;

            // A null encoding makes XmlTextWriter write UTF-8, and an existing kmlWriter is reused
            // rather than replaced.
            if (kmlWriter == null)
                kmlWriter = new XmlTextWriter(Program.VelmelixDataFolder + "\\velmelix.kml", null);
            kmlWriter.Formatting = Formatting.Indented;
            // Passing true writes standalone="yes" in the XML declaration.
            kmlWriter.WriteStartDocument(true);
            kmlWriter.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
            kmlWriter.WriteStartElement("Document");
            kmlWriter.WriteElementString("name", "velmelix");

            // Styles are written before the selection and routes, inside the same Document
            // element.
            writeStyles();

            writeSelectionPoly();

            if (selectionExists == false)
                {
                WriteMapquestRoute(routingMode);
                WriteMapquestRouteShortest(routingMode);
                WriteGoogleRoute(routingMode);
                WriteBingRoute(routingMode);
                writeMarkRed();
                writeMarkYellow();
                writeMarkGreen();
                writeMarkBlue();
                }

            // The two end calls close Document and then kml, in reverse order of opening.
            kmlWriter.WriteEndElement();
            kmlWriter.WriteEndElement();
            kmlWriter.Flush();
            // Nulling the writer after Close makes the next call open a new file writer.
            kmlWriter.Close(); kmlWriter = null;
            }   // writeKmlFileForGoogleEarth
        #endregion
    }
    }
