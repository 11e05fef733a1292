/*
 * Fetches elevations for a series of coordinates from the Google Maps Elevation web service, in
 * batches. Each public getElevationList cuts the points into batches and builds a pipe-separated
 * "lat,lng" string for each batch. retrieveChop sends that string as a GET query, parses every
 * elevation element from the XML reply and appends the rounded values. The shared chopResultOk
 * flag is reset before the loop and cleared by retrieveChop on any failure, which ends the loop
 * and makes the caller return an empty list. The Track overload must store its track in actuTrack
 * first, because its string builder reads the points from that field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace velmelix
{
	public class trackElevationListGoogle
	{
		/// <summary>
		/// Point count of the current request; each public method sets it before batching.
		/// </summary>
		private int aantPoints;
		private Stream strmEle;
		/// <summary>
		/// Starts as an empty track, so the Track-based string builder is only valid after
		/// getElevationList(Track) has assigned the caller's track.
		/// </summary>
		private Track actuTrack=new Track(new List<PointLatLng>(), "");
		/// <summary>
		/// Shared failure flag between the batch loop and retrieveChop; it must be reset to true
		/// before each new loop.
		/// </summary>
		private Boolean chopResultOk = true;

		//=========================================
		public trackElevationListGoogle()
		{
		}
		//=========================================
		public List<double> getElevationList(Track p_track)
		{
			// Null means no network or fewer than two points; an empty list means a batch failed
			// at the server.
			if (! InternetConnection.NetworkIsAvailable()) 
			{
				ValteLor.infoBox.Display("No internet connection");
				return null;
			}
			aantPoints = p_track.TrackPoints.Count;
			if (aantPoints < 2) return null;
			actuTrack = p_track;
			List<double> chop = new List<double>();
			List<double> elevations = new List<double>();
			int startIndex = 0;
			// Batches of 100 points: 250 points give batches of 100, 100 and 50, the last size
			// coming from Math.Min(100, 250 - 200).
			int pl = 100;
			string postS = "";

			chopResultOk = true;
			// After a failed batch the loop stops and the elevations already collected are dropped
			// in favour of an empty list.
			while (startIndex < aantPoints && chopResultOk) 
			{
				postS = makePostDataString(startIndex, Math.Min(pl, aantPoints - startIndex));
				// The next line replaces the list, so this Clear only empties the previous batch's
				// list after it was already copied into elevations.
				chop.Clear(); 
				chop = retrieveChop(postS);
				elevations.AddRange(chop);
				startIndex += pl;
			}//while
			if (chopResultOk) 
			{
				return elevations;
			} 
			else 
			{
				ValteLor.infoBox.Display("Elevation server did not respond (code 60)", "Error retrieving elevation data");
				return new List<double>();
			}
		}
		//=========================================
		public List<double> getElevationList(List<PointLatLng> p_pointList)
		{
			if (! InternetConnection.NetworkIsAvailable()) 
			{
				ValteLor.infoBox.Display("No internet connection");
				return null;
			}
			aantPoints = p_pointList.Count;
			if (aantPoints < 2) return null;
			List<double> chop = new List<double>(); 
			List<double> elevations = new List<double>();
			int startIndex = 0;
			// This overload batches 97 points: 200 points give batches of 97, 97 and 6.
			int pl = 97;
			string postS = ""; 

			chopResultOk = true;
			while (startIndex < aantPoints && chopResultOk) 
			{
				postS = makePostDataString(p_pointList, startIndex, Math.Min(pl, aantPoints - startIndex));
				chop.Clear(); 
				chop = retrieveChop(postS);
				elevations.AddRange(chop);
				startIndex += pl;
			}//while
			if (chopResultOk) 
			{
				return elevations;
			} 
			else
			{
				ValteLor.infoBox.Display("Elevation server did not respond (code 94)", "Error retrieving elevation data");
				return new List<double>();
			}
		}
		//=========================================
		string makePostDataString(int p_startIndex, int p_aantalInChop)
		{
			string postData = "";
			string pd = "|";
			string la ="";
			string ln="";
			for (int i = p_startIndex; i < p_startIndex + p_aantalInChop; i++)
			{
				la = general.MakeWebStringFromDouble(actuTrack.TrackPoints[i].Position.Lat);
				ln = general.MakeWebStringFromDouble(actuTrack.TrackPoints[i].Position.Lng);
				postData = postData + pd + la + "," + ln;
			}//for i
			// Each point is prefixed with "|", so the first character is dropped: two points build
			// "|a,b|c,d" and return "a,b|c,d". Callers always pass at least one point, so the
			// string is never empty here.
			return postData.Substring(1);
		}
		//=========================================
		string makePostDataString(List<PointLatLng> p_pointList, int p_startIndex, int p_aantalInChop)
		{
			string postData = "";
			string pd = "|";
			string la ="";
			string ln="";
			for (int i = p_startIndex; i < p_startIndex + p_aantalInChop; i++)
			{
				la = general.MakeWebStringFromDouble(p_pointList[i].Lat);
				ln = general.MakeWebStringFromDouble(p_pointList[i].Lng);
				postData = postData + pd + la + "," + ln;
			}//for i
			return postData.Substring(1);
		}
		//=========================================
		List<double> retrieveChop(string p_chop)
		{
			string extraKey = "YOUR_GOOGLE_API_KEY";

			List<double> junkList=new List<double>();
            try
			{
				string postData = "?locations=" + p_chop + "&sensor=false&key="+extraKey;
				HttpWebRequest wsRequest = (HttpWebRequest)HttpWebRequest.Create(@"https://maps.googleapis.com/maps/api/elevation/xml" + postData);
				HttpWebResponse wsResponse = (HttpWebResponse)wsRequest.GetResponse();
				HttpStatusCode sc=wsResponse.StatusCode;
                if (sc !=  HttpStatusCode.OK) 
				{
					ValteLor.infoBox.Display("Elevation server reported an error (" + sc.ToString() + ")", "Elevation server error");
					chopResultOk = false;
					return new List<double>();									
				}
                strmEle = wsResponse.GetResponseStream();
				double elevation = 0.0;
				XmlTextReader xmlReader;
                xmlReader = new XmlTextReader(strmEle);
                // With no resolver the reader does not fetch external resources referenced by the
                // reply.
                xmlReader.XmlResolver = null;
                while (xmlReader.Read())
                { // Parse the XML and collect each elevation node.
                    if (xmlReader.NodeType == XmlNodeType.Element)
                        if (xmlReader.Name == "elevation")
                        {
                            // Reads the element text as a double and moves the reader past the
                            // element.
                            elevation = xmlReader.ReadElementContentAsDouble();
                            // Math.Round uses banker's rounding by default, so 12.5 becomes 12 and
                            // 13.5 becomes 14.
                            elevation = Math.Round(elevation, 0);
                            junkList.Add(elevation);
                        }
                } //while
                xmlReader.Close();
				wsResponse.Close();
				// Each successful batch waits just over a second, so a 250-point track takes at
				// least about three seconds.
				Thread.Sleep(1050);
                return junkList;
			}//try
			catch (WebException ee) 
			{
				ValteLor.infoBox.Display("eleG 182 webexception: " + ee.Message);
				chopResultOk = false;
				return new List<double>();		
			}//catch
			catch (Exception ee) 
			{
				ValteLor.infoBox.Display("eleG 167: " + ee.Message);
				chopResultOk = false;
				return new List<double>();
			}//catch
		}// retrieveChop
}//class trackElevationListGoogle
}//namespace velmelix
