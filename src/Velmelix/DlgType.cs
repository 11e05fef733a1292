/*
 * Declares eleven void-returning delegate types for callbacks. Their parameters carry GMap.NET
 * PointLatLng positions, zoom levels, an overlay id, track indexes, on/off flags, messages and
 * timeouts.
 */
using System;
using GMap.NET;
using GMap.NET.WindowsForms;
using QuaneLio;
using GMap.NET.WindowsForms.Markers;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;

namespace velmelix
{
    public delegate void dlgGenerateWaypoints();
    public delegate void dlgCenterAB();
    public delegate void dlgUpdateTracks(bool p_remove, int p_index);
    public delegate void dlgZoomToFitMap(String p_overlayId);
    public delegate void dlgRouteChanges(int p_action);
    /// <summary>
    /// Takes a position, a minimum zoom and a flag saying whether to center on that position.
    /// </summary>
    public delegate void dlgMapPositon(PointLatLng p_pos, double p_minZoom, bool p_toCenter);
    public delegate void dlgZoomMap(double p_zoom);
    public delegate void dlgStreetviewOnOff(bool p_onOff);
    public delegate void dlgShowWait(string p_message, int p_timeout);
    public delegate void dlgDoAnything(string p_action);
    public delegate void dlgStreetPicsViewPositionAndDirection(PointLatLng p_position, int p_angle);


}
