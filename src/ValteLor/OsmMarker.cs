/*
 * Defines a map marker, built on the GMap.NET Google marker, that carries query, address and OSM
 * data along with its position. Both constructors record the starting position, so
 * CheckPositionChange can return the marker there when dragging is turned off. makeOsmMarker
 * builds a bitmap marker whose offset comes from the bitmap's Tag and gives it a black-bordered
 * tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using GMap.NET;
using GMap.NET.Internals;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.ToolTips;
using GMap.NET.WindowsForms.Markers;


namespace ValteLor {
  public class OsmMarker : GMarkerGoogle, IComparable<OsmMarker> {

    /// <summary>
    /// Set once in the constructors and only read afterwards; it is the point a locked marker
    /// returns to.
    /// </summary>
    private PointLatLng initialPosition;

    public int Id { get; set; }
    public int QueryId { get; set; }
    public Color QueryColor { get; set; }
    public Color QueryColor2 { get; set; }
    public int QueryKvSetId { get; set; }
    public int SequenceNr { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public string Description { get; set; }
    public Bitmap BackgroundImage { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double Elevation { get; set; }
    public string Link { get; set; }
    public bool DragAllowed { get; set; }
    public PointLatLng InitialPosition { get { return initialPosition; } }
    public OsmObject OsmFeature { get; set; }
    public bool Selected { get; set; }
    public string SearchedFor { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName) {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    public OsmMarker(PointLatLng p_pos, GMarkerGoogleType p_markerType) : base(p_pos, p_markerType) {
      Position = Position;
      initialPosition = Position;
      DragAllowed = true;
      OsmFeature = new OsmObject();
      OnPropertyChanged("Position");
    }

    public OsmMarker(PointLatLng p_pos, Bitmap p_bitmap) : base(p_pos, p_bitmap) {
      BackgroundImage = p_bitmap;
      Position = Position;
      initialPosition = Position;
      DragAllowed = true;
      OsmFeature = new OsmObject();
      OnPropertyChanged("Position");
    }

    public static OsmMarker makeOsmMarker(PointLatLng p_pos, Bitmap p_bitmap, string p_name, string p_tag = "", string p_toolTipText = "") {
      var marker = new OsmMarker(p_pos, p_bitmap);
      // When set, the bitmap's Tag must hold a boxed Point, or the cast throws
      // InvalidCastException; with no Tag the image is drawn with a zero offset.
      if (p_bitmap.Tag != null) {
        marker.Offset = (Point)p_bitmap.Tag;
      } else {
        marker.Offset = new Point(0, 0);
      }
      marker.Name = p_name;
      marker.Tag = p_tag;
      marker.ToolTip = new GMapToolTip(marker);
      marker.ToolTip.Stroke = new Pen(Color.Black, 1);
      marker.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
      marker.ToolTip.Format.Alignment = StringAlignment.Near;
      marker.ToolTipText = p_toolTipText;
      return marker;
    }


    /// <summary>
    /// When DragAllowed is false, Position is reset to the construction point; otherwise the
    /// current position is kept.
    /// </summary>
    public void CheckPositionChange(PointLatLng p_newPosition) {
      if (!DragAllowed) {
        Position = initialPosition;
      }
    }

    public int CompareTo(OsmMarker s) {
      // Name and Address are joined before a culture-sensitive compare, with null treated as
      // empty, so name "A" with address "B" compares equal to name "AB" with no address.
      return String.Compare(this.Name + this.Address, s.Name + s.Address);
    }
  }
}
