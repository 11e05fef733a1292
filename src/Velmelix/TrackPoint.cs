using System;
using System.Drawing;

using GMap.NET;
using GMap.NET.WindowsForms.Markers;

namespace velmelix
{
    /// <summary>
    /// One point of a Track, drawn as a marker over the track. sequenceNr is its index in
    /// Track.TrackPoints and trackIndex the index of its track in MainForm.TrackList.
    /// </summary>
    public class TrackPoint : GMarkerGoogle
    {
        public double elevation;
        public double hdop;
        public double vdop;
        public double speed;
        public string time;             // GPX time text, "" when unknown
        public int sequenceNr;
        public int trackIndex;
        public string status;           // "n" new, "e" editable, "m" moved, "i" dropped by thinning
        public string lastEdit;         // "a" added, "m" moved, "d" deleted

        private Bitmap markerBitmap;
        private GMarkerGoogleType markerType = GMarkerGoogleType.none;

        public TrackPoint() : base(new PointLatLng(0, 0), GMarkerGoogleType.none)
        {
        }

        /// <summary>
        /// A Point stored in the bitmap's Tag is used as the marker's draw offset.
        /// </summary>
        public TrackPoint(PointLatLng p_point, Bitmap p_bitmap) : base(p_point, p_bitmap)
        {
            markerBitmap = p_bitmap;
            if (p_bitmap != null && p_bitmap.Tag is Point) { Offset = (Point)p_bitmap.Tag; }
        }

        public TrackPoint(PointLatLng p_point, Bitmap p_bitmap, int p_sequenceNr) : this(p_point, p_bitmap)
        {
            sequenceNr = p_sequenceNr;
        }

        public TrackPoint(PointLatLng p_point, GMarkerGoogleType p_markerType) : base(p_point, p_markerType)
        {
            markerType = p_markerType;
        }

        /// <summary>
        /// A new marker at the same position with the same look and data, so editing the clone
        /// leaves this point unchanged.
        /// </summary>
        public TrackPoint TrackpointClone()
        {
            TrackPoint clone = markerBitmap != null
                ? new TrackPoint(Position, markerBitmap)
                : new TrackPoint(Position, markerType);
            clone.elevation = elevation;
            clone.hdop = hdop;
            clone.vdop = vdop;
            clone.speed = speed;
            clone.time = time;
            clone.sequenceNr = sequenceNr;
            clone.trackIndex = trackIndex;
            clone.status = status;
            clone.lastEdit = lastEdit;
            clone.Offset = Offset;
            clone.Tag = Tag;
            clone.ToolTipText = ToolTipText;
            clone.IsHitTestVisible = IsHitTestVisible;
            return clone;
        }
    }
}
