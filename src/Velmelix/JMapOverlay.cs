/*
 * Map overlay that holds waypoints, favourites and tracks in thread-safe observable collections,
 * alongside the GMap.NET marker, route and polygon lists. Both constructors subscribe to the
 * waypoint and track change events. Added waypoints become hit-testable, take their Description as
 * tooltip and are copied into Markers, and removed ones are taken out of Markers. After each
 * waypoint change the map control is repainted. OnRender draws the base overlay first and then
 * every visible item of the three collections.
 */
using System;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace velmelix
{
    public class JMapOverlay : GMapOverlay
    {
        public ObservableCollectionThreadSafe<WayPoint> Waypoints = new ObservableCollectionThreadSafe<WayPoint>();

        public ObservableCollectionThreadSafe<Favourite> Favourites = new ObservableCollectionThreadSafe<Favourite>();

        public ObservableCollectionThreadSafe<Track> Tracks = new ObservableCollectionThreadSafe<Track>();

        /// <summary>
        /// Both constructors wire the collection events, so new waypoints are copied into
        /// Markers.
        /// </summary>
        public JMapOverlay()
        {
            CreateEvents();
        }

        public JMapOverlay(string p_name) : base(p_name)
        {
            Waypoints.Clear();
            CreateEvents();
        }

        void CreateEvents()
        {
            Waypoints.CollectionChanged += Waypoints_CollectionChanged;
            Tracks.CollectionChanged += Tracks_CollectionChanged;
        }

        /// <summary>
        /// Reverses CreateEvents; once detached, changes to Waypoints no longer reach Markers and
        /// no repaint is requested.
        /// </summary>
        void ClearEvents()
        {
            Waypoints.CollectionChanged -= Waypoints_CollectionChanged;
            Tracks.CollectionChanged -= Tracks_CollectionChanged;
        }

        /// <summary>
        /// Markers is emptied directly as well as through Waypoints, and the base Routes and
        /// Polygons are cleared too, leaving the overlay nothing to draw.
        /// </summary>
        public void Clear()
        {
            Waypoints.Clear();
            Markers.Clear();
            Favourites.Clear();
            Tracks.Clear();

            Routes.Clear();
            Polygons.Clear();
        }

        void Waypoints_CollectionChanged(object sender, GMap.NET.ObjectModel.NotifyCollectionChangedEventArgs e)
        {
            // NewItems or OldItems may be null, depending on the action, hence the checks; null
            // entries inside them are skipped.
            if (e.NewItems != null)
            {
                foreach (WayPoint p in e.NewItems)
                {
                    if (p != null)
                    {
                        p.IsHitTestVisible = true;
                        p.ToolTipText = p.Description;
                        Markers.Add(p);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (WayPoint p in e.OldItems)
                {
                    if (p != null)
                    {
                        Markers.Remove(p);
                    }
                }
            }

            // Control is null until the overlay is attached to a map control; only then is a
            // repaint requested, and not while HoldInvalidation is set.
            if (Control != null)
            {
                if (e.Action == GMap.NET.ObjectModel.NotifyCollectionChangedAction.Add || e.Action == GMap.NET.ObjectModel.NotifyCollectionChangedAction.Remove)
                {
                    bool update = Control.IsMouseOverMarker;
                }
                if (!Control.HoldInvalidation)
                {
                    Control.Invalidate();
                }
            }
        }

        /// <summary>
        /// Track changes touch neither Markers nor the control, so tracks appear only through
        /// OnRender.
        /// </summary>
        void Tracks_CollectionChanged(object sender, GMap.NET.ObjectModel.NotifyCollectionChangedEventArgs e)
        {
        }

        public override void OnRender(Graphics g)
        {
            base.OnRender(g);

            // Waypoints are drawn differently due to normal and hover tooltip functionality
            if (Control.MarkersEnabled)
            {
                foreach (WayPoint p in Waypoints) { if (p.IsVisible) { p.OnRender(g); p.IsHitTestVisible = true; } }
            }

            // These are drawn after base.OnRender, so visible waypoints, favourites and tracks
            // paint over the base layer; each drawn item is also made hit-testable.
            foreach (WayPoint p in Waypoints) { if (p.IsVisible) { p.OnRender(g); p.IsHitTestVisible = true; } }
            foreach (Favourite f in Favourites) { if (f.IsVisible) { f.OnRender(g); f.IsHitTestVisible = true; } }
            foreach (Track t in Tracks) { if (t.IsVisible) { t.OnRender(g); t.IsHitTestVisible = true; } }
        }
    }
}
