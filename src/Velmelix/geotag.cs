using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Dynamic;

namespace velmelix
{
    public class geotag
    {
        public geotag()
        {
        }
        private Image addProperty(string p_fileName)
        {

            {
                Image image = Image.FromFile(p_fileName);
                PropertyItem[] propItems = image.PropertyItems;
                PropertyItem propItem = propItems[0];

                propItem.Id = 2;
                propItem.Type = 5;
                propItem.Len = 12;
                propItem.Value = new byte[12];


                image.SetPropertyItem(propItem);
                return image;
            }
        }

    
        /// <summary>
        /// The file bytes are read into memory before the file is deleted, so the image can still
        /// be decoded and saved back under the same name.
        /// </summary>
        private void WriteCoordinatesToImage(string Filename, double dLat, double dLong)
        {
            byte[] LongParam1 = ConvertToRationalTriplet(Math.Abs(dLong));
            byte[] LongParam2 = ConvertToRationalTriplet(Math.Abs(dLat));

            byte[] imagedata = File.ReadAllBytes(Filename);
            using (MemoryStream ms = new MemoryStream(imagedata))
            {

                using (Image img = Image.FromStream(ms))
                {
                    PropertyItem pi = img.PropertyItems[0];

                    // The same property item is reused for both tags; the type and length set here
                    // carry over to the second tag.
                    pi.Id = 2;
                    pi.Type = 5;
                    pi.Len = LongParam2.Length;
                    pi.Value = LongParam2;

                    img.SetPropertyItem(pi);

                    pi.Id = 4;
                    pi.Value = LongParam1;

                    img.SetPropertyItem(pi);
                    File.Delete(Filename);
                    img.Save(Filename);
                }

            }
        }

        /// <summary>
        /// Builds the EXIF rational text "d/1,m/1,s/1000," from the absolute value, so the
        /// hemisphere sign is lost. For example, 12.5 gives "12/1,30/1,0/1000,".
        /// </summary>
        public static string makeGeotagString(double p_latOrLon)
        {
            StringBuilder textToReturn = new StringBuilder(20);
            p_latOrLon = Math.Abs(p_latOrLon);
            //degrees (whole number part of our number)
            int degrees = (int)p_latOrLon;
            //take number to minutes by multiplying by 60.
            p_latOrLon = p_latOrLon * 60;
            //remove degrees
            p_latOrLon -= degrees * 60;
            //get minutes (whole minute part of coordinates)
            int minutes = (int)p_latOrLon;
            //convert fractional part of minutes to seconds
            p_latOrLon = p_latOrLon * 60;
            //remove minutes from position
            p_latOrLon -= minutes * 60;
            //seconds to be saved as s/1000.
            int fractionOfSeconds = (int)(p_latOrLon * 1000);



            // The builder is fresh, so clearing its length has no effect here.
            textToReturn.Length = 0;
            textToReturn.Append(degrees);
            textToReturn.Append("/1,");
            textToReturn.Append(minutes);
            textToReturn.Append("/1,");
            textToReturn.Append(fractionOfSeconds);
            textToReturn.Append("/1000,");
            
            return textToReturn.ToString();



        }


        /// <summary>
        /// This function will transform a decimal number as specified by the 
        /// sexagesimal degree system into a series of 3 8-byte rational values. The
        /// first group is the degrees, the second - the minutes and the last -
        /// the seconds.
        /// 
        /// The result is 24 bytes wide; in each group the first four bytes represent the numerator,
        /// the second four bytes represent the denominator - 1 for degrees and minutes, 100 for seconds.
        /// 
        /// </summary>
        /// <param name="value">a number in decimal representing a geo coordinate.</param>
        /// <returns>0 offset - byte array representing the geo coordinate.</returns>
        private static byte[] ConvertToRationalTriplet(Double value)
        {
            // Floor only matches the whole degrees for non-negative input; a negative value would
            // yield negative minutes and seconds.
            int degrees = (int)Math.Floor(value);
            value = (value - (double)degrees) * 60.0;
            int minutes = (int)Math.Floor(value);
            // Seconds are scaled by 100 to match the denominator written last, keeping two decimal
            // places.
            value = (value - (double)minutes) * 60.0 * 100.0;// назначение 100, см знаменатель ниже 

            // Rounding can give 6000, that is 60 seconds, without carrying into the minutes.
            int seconds = (int)Math.Round(value);
            byte[] rationalTriplet = new byte[24];

            // Layout is three numerator/denominator pairs of 4-byte little-endian ints: degrees/1,
            // minutes/1, seconds/100. For example, 12.5 gives 12/1, 30/1, 0/100.
            int offset = 0;
            Array.Copy(BitConverter.GetBytes(degrees), 0, rationalTriplet, offset, 4);
            offset += 4;
            Array.Copy(BitConverter.GetBytes(1), 0, rationalTriplet, offset, 4);
            offset += 4;

            Array.Copy(BitConverter.GetBytes(minutes), 0, rationalTriplet, offset, 4);
            offset += 4;
            Array.Copy(BitConverter.GetBytes(1), 0, rationalTriplet, offset, 4);
            offset += 4;

            Array.Copy(BitConverter.GetBytes(seconds), 0, rationalTriplet, offset, 4);
            offset += 4;
            Array.Copy(BitConverter.GetBytes(100), 0, rationalTriplet, offset, 4);
            return rationalTriplet;

        }

        /// <summary>
        /// Sets the value when the name already exists and adds it otherwise, so repeated names
        /// overwrite rather than throw.
        /// </summary>
        public static void AddProperty(ExpandoObject expando, string propertyName, object propertyValue)
        {
            // ExpandoObject supports IDictionary so we can extend it like this
            var expandoDict = expando as IDictionary<String, object>;
            if (expandoDict.ContainsKey(propertyName))
                expandoDict[propertyName] = propertyValue;
            else
                expandoDict.Add(propertyName, propertyValue);
        }

    }
}
