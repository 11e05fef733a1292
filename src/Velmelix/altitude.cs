/*
 * Asks the Google Elevation web service for the height at one coordinate and returns it as a
 * whole-number string. It returns "not available" when the network check fails or anything in the
 * request or parsing throws.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;

namespace velmelix
{
    public class altitude
    {
        private static string apiKey = "YOUR_GOOGLE_API_KEY";

        public altitude()
        {
        }

        public static string getAltitude(double altLat, double altLon)
        {
            if (!InternetConnection.NetworkIsAvailable()) return "not available";

            string p = "?locations=" + general.MakeWebStringFromDouble(altLat) + "," + general.MakeWebStringFromDouble(altLon) + "&sensor=false&key=" + apiKey;

            try
            {
                WebRequest request = WebRequest.Create("https://maps.googleapis.com/maps/api/elevation/xml" + p);
                WebResponse response = request.GetResponse();

                Stream dataStream = response.GetResponseStream();
                // The response is copied into a memory stream and rewound to position 0, so that
                // XmlDocument.Load reads from the start.
                Stream ms = new MemoryStream();
                dataStream.CopyTo(ms);
                ms.Position = 0;

                string alt = "";

                XmlDocument xml = new XmlDocument();
                xml.Load(ms);
                XmlElement root = xml.DocumentElement;
                XmlNode node = root.SelectSingleNode("result/elevation");
                // When no elevation node exists, alt stays empty. IndexOf then gives -1, so the
                // method returns an empty string rather than "not available".
                if (node != null)
                {
                    alt = node.InnerText;
                }
                else
                {
                    ValteLor.infoBox.Display("alt53: No elevation found");
                }

                // This cuts off the fraction instead of rounding it: "1608.637" becomes "1608" and
                // "-12.9" becomes "-12".
                int posPoint = alt.IndexOf(".");
                if (posPoint == -1)
                {
                    return alt;
                }
                else
                {
                    return alt.Substring(0, posPoint);
                }
            }
            catch (Exception ex)
            {
                ValteLor.infoBox.Display("Altitude error 63: " + ex.Message);
            }
            return "not available";
        }
    }
}
