using System;
using System.Collections.Generic;
using GMap.NET;

namespace velmelix
{
    public class MapObject
    {
        /// <summary>
		/// Global RNG instance.
		/// </summary>
		public static readonly Random RandomInstance = new Random();
        public int Id { get; set; }                       // id from table objects (maybe not set)
        public string Type { get; set; }                  // point, line, area or circle
        public string Name { get; set; }                  // item name
        public string Description { get; set; }           // item description
        public bool Active { get; set; }                  // active item yes/no
        public bool ShowNameLabel { get; set; }           // show label for an item yes/no
        public bool LabelOnStem { get; set; }             // show lable on stem to label position with lines yes/on
        public bool Selected { get; set; }                // item is selected yes/no
        public string LineColor { get; set; }             // line color
        public int LineWidth { get; set; }                // line width
        public enum lineStyles
        {
            Solid = 0,                  // ——— 
            Dash = 1,                   // - - - 
            Dot = 2,                    // . . . 
            DashDot = 3,                // - . - .
            DashDotDot = 4              // - . . - . .
        }
        public lineStyles LineStyle { get; set; }          // line style
        public string FillColor { get; set; }             // fill color
        public enum fillStyles
        {
            Color = 0,                  // solid color
            HatchHorizontal = 1,        // +++++
            HatchVertical = 2,          // |||||
            Hatch45deg = 3,             // ///// 
            Hatch135deg = 4,            // \\\\\
        }
        public fillStyles FillStyle { get; set; }          // fill style
        public List<PointLatLng> Points { get; set; }     // (list) of points or nodes
        public PointLatLng LabelPosition { get; set; }    // position for name label
        /// <summary>
        /// Backing field for CenterPosition, read only for circle and isoline types.
        /// </summary>
        private PointLatLng centerPosition;               // filled center if it is circle or isoline
        public PointLatLng CenterPosition                 // (center-) position for an item
        {
            get
            {
                // Only circle and isoline read the stored value. Every other type computes its
                // centre from Points on each read, so a value set for them is kept but never
                // returned.
                if (Type == "circle" || Type == "isoline")
                {
                    return centerPosition;                // from isoline or circle
                }
                else
                {
                    return getCenterPosition();           // internal, not from DB
                }
            }
            set                                           // external set of center
            {
                centerPosition = value; 
            }
        }

        public double Length                              // (total) length of a line (sum of all lengths between nodes)
        {
            get
            {
                return getLength();
            }
        }
        public double Area                                // area of a polygon
        {
            get
            {
                return getArea();
            }
        }
        /// <summary>
        /// Used to reference items that have no database Id, such as polygons or isolines, for
        /// example when deleting them.
        /// </summary>
        public int UniqueId { get; set; }                 // Unique Id of Mapobject, e.g. for polygon that has no ID or for handling them all in a same way

        // constructor without id, makes a random id for this session, to be able to handle the item
        public MapObject()
        {
            Points = new List<PointLatLng>();      // create new points list
            // Each construction draws a new random id for this session only. It is not stored with
            // the item, so it differs from run to run.
            UniqueId = GetRandomNumber();          // A global uniqueID for all item types that in session dont have an id from database eg. poygon or isoline types
                                                   // mainly in referencing objects for deleting etc...
        }
        // constructor  with id
        public MapObject(int p_id)
        {
            Id = p_id;                                // set id
            Points = new List<PointLatLng>();         // create new points list
            // Same session id rule as the parameterless constructor, independent of the database
            // Id passed in.
            UniqueId = GetRandomNumber();             // A global uniqueID for all item types that in session dont have an id from database eg. poygon or isoline types
                                                      // mainly in referencing objects for deleting etc...
        }

        /// <summary>
        /// Calculate center position depending on the item type
        /// </summary>
        /// <returns></returns>
        private PointLatLng getCenterPosition()
        {
            // Empty or null lists return PointLatLng.Empty before any indexing, so the branches
            // below may assume at least one point.
            if (Points == null || Points.Count == 0)
            {
                return PointLatLng.Empty;
            }

            if (Type == "point")                                          // for a single point the point is the center
            {
                return new PointLatLng(Points[0].Lat, Points[0].Lng);
            }
            else if (Type == "line")                                      // for line its on somewere between points
            {
                // Takes the middle node, rounded up. With 4 points this gives index 2, and with 5
                // points index 3. A single point gives 1, which the next line clamps to 0.
                int iCenter = (int)Math.Ceiling(Points.Count / (decimal)2);   // example with 3 points ceiling is = 2 etc..
                // Without the clamp, a one-point line would index past the end of the list.
                iCenter = Math.Min(iCenter, Points.Count - 1);                // a line with a single point has only index 0
                return new PointLatLng(Points[iCenter].Lat, Points[iCenter].Lng);
            }
            else if (Type == "area")                                      // for polyggon center is between the first and the half of points
            {
                // An area still being drawn can have a single node, and then that node is returned
                // as its own centre.
                if (Points.Count < 2)
                {
                    //not possible to get center (for an uncomplete polygon with one point)
                    return Points[0];
                }
                int iHalfCountOfPoints = (int)Math.Ceiling(Points.Count / (decimal)2);  // rounded up
                // The centre is the midpoint between the first node and the node at index
                // ceil(n/2). With 5 points that is index 3, and with 2 points index 1. For Count
                // >= 2 the index stays within range.
                double lat = (Points[0].Lat + Points[iHalfCountOfPoints].Lat) / 2;      // Get Lat between two points...
                double lng = (Points[0].Lng + Points[iHalfCountOfPoints].Lng) / 2;      // Get Lon between two points...
                return new PointLatLng(lat, lng);
            }
            else if (Type == "circle" || Type == "isoline")               // for circle the center is filled from database if available
            {      
                return centerPosition;
            }
            else                                                         // For text etc return empty
            {
                return PointLatLng.Empty;
            }
        }

        /// <summary>
        /// (Measure) length  for a line module
        /// </summary>
        /// <returns></returns>
        private double getLength()
        {
            return geoTools.ComputeLength(this.Points);
        }

        /// <summary>
        /// area calc for a polygon
        /// </summary>
        /// <returns></returns>
        private double getArea()
        {
            // The signed area changes sign with the winding order of the nodes, so Abs gives the
            // same area for clockwise and counter-clockwise polygons.
            return (Math.Abs(geoTools.ComputeSignedArea(this.Points)));
        }

       /// <summary>
		/// Generates random number.
		/// </summary>
		/// <returns>Random number.</returns>
		public static int GetRandomNumber()
        {
            // System.Random is not thread-safe, so every caller shares this one instance under a
            // lock. Without the lock, concurrent calls could corrupt its state.
            lock (RandomInstance)
            {
                return RandomInstance.Next();
            }
        }

        /// <summary>
		/// Clone whole module
		/// </summary>
		/// <returns>MapObject again.</returns>
		public MapObject MapObjectClone()
        {
            // Going through the constructor means the copy gets a fresh UniqueId, not the one of
            // this item.
            MapObject cMapObject = new MapObject(this.Id);           // make a copy of this
            cMapObject.Name = Name;
            cMapObject.Description = Description;
            cMapObject.Type = Type;
            cMapObject.Active = Active;
            cMapObject.ShowNameLabel = ShowNameLabel;
            cMapObject.LabelOnStem = LabelOnStem;
            cMapObject.Selected = Selected;
            cMapObject.LineColor = LineColor;
            cMapObject.LineWidth = LineWidth;
            cMapObject.LineStyle = LineStyle;
            cMapObject.FillColor = FillColor;
            cMapObject.FillStyle = FillStyle;
            cMapObject.LabelPosition = LabelPosition;
            cMapObject.centerPosition = centerPosition;
            // The copy gets its own list, so adding or removing nodes on either item leaves the
            // other unchanged.
            cMapObject.Points = PointLatLonList(this.Points);         // clone points in a new list
            return cMapObject;
        }

        /// <summary>
        /// used to clone points list for the myself.Clone
        /// </summary>
        /// <param name="p_sourceList"></param>
        /// <returns></returns>
        private List<PointLatLng> PointLatLonList(List<PointLatLng> p_sourceList)
        {
            List<PointLatLng> cPointList = new List<PointLatLng>();           // make new points list
            // An empty source returns an empty new list, which is the same result the loop would
            // give.
            if(p_sourceList.Count == 0)                                       // empty
            {
                return cPointList;
            }
            foreach (PointLatLng cPl in p_sourceList)
            {
                // PointLatLng is a struct, so each Add stores a copy of the coordinates.
                cPointList.Add(cPl);                                          // adding only...
            }
            return cPointList;
        }


    }
}
