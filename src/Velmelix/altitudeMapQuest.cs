/*
 * Asks the MapQuest elevation profile service for the height at one coordinate and pulls the value
 * out of the XML text by plain string search. It returns the height rounded to a whole number as a
 * string, or "not available" when there is no network or any step throws.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using GMap.NET;

namespace velmelix
{
    public class altitudeMapQuest
    {
        public static string getAltitude(double altLat, double altLon)
        {
            if (!InternetConnection.NetworkIsAvailable()) return "not available";

            string key = "YOUR_MAPQUEST_API_KEY";
            string dec = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            try
            {
                string root = "http://open.mapquestapi.com/elevation/v1/profile";
                string args = "?key=" + key + "&outFormat=xml&latLngCollection=" + general.MakeWebStringFromDouble(altLat) + "," + general.MakeWebStringFromDouble(altLon);

                WebRequest request = WebRequest.Create(root + args);
                WebResponse response = request.GetResponse();

                Stream dataStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.ASCII);
                // Read the content from the response.
                string resString = reader.ReadToEnd();
                reader.Close();
                response.Close();

                // Adding 8 skips the length of "<height>". If "</height>" is missing, the
                // Substring length is negative, so it throws and the catch returns "not
                // available".
                int posStart = resString.IndexOf("<height>") + 8;
                int posEnd = resString.IndexOf("</height>");

                double dblAlt = Convert.ToDouble(resString.Substring(posStart, (posEnd - posStart)).Replace(".", dec));

                // Convert.ToInt32 rounds to the nearest integer, with ties going to even: 123.6
                // gives 124 and 122.5 gives 122.
                int intAlt = Convert.ToInt32(dblAlt);

                return intAlt.ToString();
            }
            catch
            {
                return "not available";
            }
        }
    }
}
