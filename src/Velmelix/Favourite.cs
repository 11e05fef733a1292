/*
 * A map marker that carries a place's descriptive data. It remembers the position it was created
 * at, so a drag can be undone when dragging is switched off. Markers sort by the combined name and
 * address text.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;

using GMap.NET;
using GMap.NET.WindowsForms.Markers;

#endregion

namespace velmelix
{
	public class Favourite : GMarkerGoogle, IComparable<Favourite>
	{
        public int Id { get; set; }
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

        /// <summary>
        /// Captured once in each constructor and never updated, so it always holds the creation
        /// position.
        /// </summary>
        private PointLatLng initialPosition;
        public PointLatLng InitialPosition
        {
            get { return initialPosition; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local keeps an unsubscribe between the null check and the
            // call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Favourite(PointLatLng p_pos, GMarkerGoogleType p_markerType) : base(p_pos, p_markerType)
        {
            Position = Position;
            this.initialPosition = Position;
            this.DragAllowed = true;
            OnPropertyChanged("Position");
        }

        public Favourite(PointLatLng p_pos, Bitmap p_bitmap) : base(p_pos, p_bitmap)
        {
            this.BackgroundImage = p_bitmap;
            Position = Position;
            this.initialPosition = Position;
            this.DragAllowed = true;
            OnPropertyChanged("Position");
        }

        /// <summary>
        /// The new position argument is not read. When dragging is off, the marker snaps back to
        /// where it was created; otherwise nothing changes.
        /// </summary>
        public void CheckPositionChange(PointLatLng p_newPosition)
        {
            if (!this.DragAllowed)
            {
                this.Position = initialPosition;
            }
        }

        /// <summary>
        /// Compares Name and Address joined together. For example, "AB" with an empty address sorts
        /// before "A" with address "Z" ("AB" &lt; "AZ"). A null argument throws.
        /// </summary>
        public int CompareTo(Favourite s)
        {
            return string.Compare(this.Name + this.Address, s.Name + s.Address);
        }

    }
}
