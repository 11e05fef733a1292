using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using GMap.NET;
using Newtonsoft.Json.Linq;

namespace velmelix
{
    /// <summary>
    /// Asks the HERE isoline routing service for the area reachable from a point.
    /// </summary>
    public static class HereIsoline
    {
        private static string appId = "YOUR_HERE_APP_ID";
        private static string appCode = "YOUR_HERE_APP_CODE";

        /// <summary>
        /// The outline of the area reachable from p_center within p_range metres (p_mode
        /// "distance") or seconds (p_mode "time"), travelling as p_transMode, e.g.
        /// "fastest;car;traffic:disabled". Empty when the service gives no isoline.
        /// </summary>
        public static List<PointLatLng> getIsoline(PointLatLng p_center, string p_mode, int p_range, string p_transMode)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            if (!InternetConnection.NetworkIsAvailable()) return points;

            string requestString = "https://isoline.route.api.here.com/routing/7.2/calculateisoline.json?app_id=" + appId + "&app_code=" + appCode +
                "&mode=" + p_transMode +
                "&start=geo!" + general.MakeWebStringFromDouble(p_center.Lat) + "," + general.MakeWebStringFromDouble(p_center.Lng) +
                "&range=" + p_range.ToString() + "&rangetype=" + p_mode;
            try
            {
                WebRequest request = WebRequest.Create(requestString);
                request.Method = "GET";
                string json;
                using (WebResponse response = request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    json = sr.ReadToEnd();
                }

                // The shape is a list of "lat,lng" texts.
                JObject jso = JObject.Parse(json);
                foreach (JToken shapePoint in jso.SelectTokens("response.isoline[0].component[0].shape[*]"))
                {
                    string[] latLng = ((string)shapePoint).Split(',');
                    if (latLng.Length < 2) continue;
                    points.Add(new PointLatLng(general.MakeDoubleFromWebString(latLng[0]), general.MakeDoubleFromWebString(latLng[1])));
                }
            }
            catch (Exception)
            {
                // The caller reports an empty result.
                points.Clear();
            }
            return points;
        }
    }
}
