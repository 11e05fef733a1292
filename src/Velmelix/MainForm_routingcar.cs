/*
 * Calculates car routes between the A and B markers, or across waypoints, using every enabled
 * provider. MakeRouteCar checks the connection and picks the endpoints. It then clears old results
 * and starts one request per provider, pausing between two requests to the same provider. After
 * that it waits for each provider's thread in turn, draws the results and, when a real result came
 * back, shows the shortest or fastest button. setActiveRoutingMode records the mode and highlights
 * its button, and resetDistances hides and empties the distance labels between runs. The delete
 * handler removes routes first and then removes markers and waypoints on a later click.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using ValteLor;
using GMap.NET;
using GMap.NET.MapProviders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace velmelix {
  /// <summary>
  ///   Manage the main window.
  /// </summary>
  public partial class MainForm {
    /// <summary>
    /// All work here runs on the calling UI thread. The Sleep calls and each Join block it, so the
    /// worst-case wait is 30 seconds times the number of enabled providers, plus 400 ms for each
    /// pause.
    /// </summary>
    private void MakeRouteCar() {
      // Prevent long waits when no internet is available
      if (!InternetConnection.NetworkIsAvailable()) {
        showWait("No internet connection", 3000);
        return;
      }

      // Use waypoint routing mode when the routing markers are not yet set.
      if (!ovlRouteMarkers.Markers.Contains(markRouteA) || !ovlRouteMarkers.Markers.Contains(markRouteB)) {
        // Without both A and B markers, routing continues only if waypoint mode is accepted.
        // defineLatLons(true) then takes the endpoints from the waypoints instead of the markers.
        if (useWaypointRoutingMode()) {
          defineLatLons(true);
        } else return;
      }
      else defineLatLons(false);

      // More than 20 waypoints only produces a warning. The calculation still goes ahead.
      if (WaypointList.Count > 20)
        infoBox.Display("Only the first 20 waypoints can be used for route calculation", "Too many waypoints!");

      resetDistances();
      setActiveRoutingMode("car");
      clearRoutes();
      // This counts the requests started, and is used only in the wait message. For example,
      // Google and both Bing options enabled show "Calculating 3 route(s)....".
      int completedRouteChecks = 0; // set the counter to zero
      // Routes are added to their overlays as they are drawn below, so the overlays are made
      // visible before any request starts.
      showRouteOverlays(true);

      if (useRoutingMapQuestCar) {
        completedRouteChecks++;
        makeMapQuestFas("fastest", routeALat, routeALon, routeBLat, routeBLon);
      }
      // Give MapQuest some time to process the first routing request before launching the second.
      if (useRoutingMapQuestCar && useRoutingMapQuestCarShortest)
        Thread.Sleep(400); // = 400 ms

      if (useRoutingMapQuestCarShortest) {
        completedRouteChecks++;
        makeMapQuestSho("shortest", routeALat, routeALon, routeBLat, routeBLon);
      }

      if (useRoutingGoogleCar) {
        completedRouteChecks++;
        makeGoogleroutes("driving", routeALat, routeALon, routeBLat, routeBLon);
      }
      if (useRoutingBingCar) {
        completedRouteChecks++;
        makeBingCar("Driving", routeALat, routeALon, routeBLat, routeBLon);
      }

      // Give Bing some time to process the first routing request before launching the second.
      if (useRoutingBingCar && useRoutingBingCarShortest)
        Thread.Sleep(400); // = 400 ms

      if (useRoutingBingCarShortest) {
        completedRouteChecks++;
        makeBingCarShortest("Driving", routeALat, routeALon, routeBLat, routeBLon);
      }

      showWait("Calculating " + completedRouteChecks + " route(s)....", 30000);

      // All requests are started before any Join, so the providers work in parallel. Each Join
      // returns when its thread ends or after threadTimeout, and the show call then draws whatever
      // result is available.
      if (useRoutingMapQuestCar) {
        thrMapQuestFas.Join(threadTimeout);
        showMapquestRoute("fastest");
      }
      if (useRoutingMapQuestCarShortest) {
        thrMapQuestSho.Join(threadTimeout);
        showMapquestRoute("shortest");
      }
      if (useRoutingGoogleCar) {
        thrGoogleRoute.Join(threadTimeout);
        showGoogleRoute("driving");
      }
      if (useRoutingBingCar) {
        // setActiveRoutingMode("car") has already run in this method, so the car thread is the one
        // joined here.
        if (currentRoutingMode == "car") thrBingCar.Join(threadTimeout);
        else thrBingPed.Join(threadTimeout);
        showBingRoute("Driving", "fastest");
      }
      if (useRoutingBingCarShortest) {
        if (currentRoutingMode == "car") thrBingCarSho.Join(threadTimeout);
        else thrBingPed.Join(threadTimeout);
        showBingRoute("Driving", "shortest");
      }

      // The show calls are expected to lower the sentinels when a route arrives. A provider that
      // returns nothing leaves them at 9999 or 99999, and the button stays hidden.
      if (ShortestDistance > 0 && ShortestDistance < 9999)
        btnShortestRoute.Visible = true;
      if (FastestTravelTime > 0 && FastestTravelTime < 99999)
        btnFastestRoute.Visible = true;

      // Zoom to the created route.
      if (autoZoomToRoute) MainMapControl.ZoomAndCenterRoutes(null);
      refreshMapPosition();
      showWait("", 0);
      if (crossmapzzRunning) cross4.syncAllRouteMarkers();
      MainMapControl.Focus();
    }

    /// <summary>
    ///   Select the desired routing mode.
    /// </summary>
    /// <param name="routingMode"></param>
    private void setActiveRoutingMode(string routingMode) {
      // "fastest" and "shortest" both select car mode. Any value not listed here leaves the mode
      // and the button colours unchanged.
      switch (routingMode) {
        case "car" :
        case "fastest" :
        case "shortest" :
          currentRoutingMode = "car";
          btnRoutingCar.BackColor = routingBackColorActive;
          btnRoutingBicycle.BackColor = routingBackColorInactive;
          btnRoutingFoot.BackColor = routingBackColorInactive;
          break;
        case "bicycle" :
          currentRoutingMode = "bicycle";
          btnRoutingCar.BackColor = routingBackColorInactive;
          btnRoutingBicycle.BackColor = routingBackColorActive;
          btnRoutingFoot.BackColor = routingBackColorInactive;
          break;
        case "pedestrian" :
          currentRoutingMode = "pedestrian";
          btnRoutingCar.BackColor = routingBackColorInactive;
          btnRoutingBicycle.BackColor = routingBackColorInactive;
          btnRoutingFoot.BackColor = routingBackColorActive;
          break;
        case "none" :
          currentRoutingMode = "none";
          btnRoutingCar.BackColor = routingBackColorInactive;
          btnRoutingBicycle.BackColor = routingBackColorInactive;
          btnRoutingFoot.BackColor = routingBackColorInactive;
          break;
      }
    }

    #region Event Handlers
    /// <summary>
    ///   Click the route A icon.
    /// </summary>
    /// <param name="sender" />
    /// <param name="e" />
    private void BtnRoutingAClick(object sender, MouseEventArgs e) {
      // The same applies to the B and waypoint handlers: when auto-zoom to selection is on,
      // clicking clears the selected area.
      if (autoZoomToSelection) MainMapControl.SelectedArea = RectLatLng.Empty;
    }

    /// <summary>
    ///   Click the route B icon.
    /// </summary>
    /// <param name="sender" />
    /// <param name="e" />
    private void PxbRoutingBMouseClick(object sender, MouseEventArgs e) {
      if (autoZoomToSelection) MainMapControl.SelectedArea = RectLatLng.Empty;
    }

    private void PxbWaypoint1MouseClick(object sender, MouseEventArgs e) {
      if (autoZoomToSelection) MainMapControl.SelectedArea = RectLatLng.Empty;
    }

    /// <summary>
    ///   Click the delete routes button.
    /// </summary>
    /// <param name="sender" />
    /// <param name="e" />
    private void BtnDeleteRouteClick(object sender, EventArgs e) {
      // Deleting works in two steps. If any provider route is on the map, only the routes are
      // removed. If none is left, the A/B markers, waypoints and points over routes are removed
      // instead, so a second click clears everything.
      if (ovlRouteGoogle.Routes.Count == 0 && ovlRouteMapQuest.Routes.Count == 0
          && ovlRouteMapQuestShortest.Routes.Count == 0 && ovlRouteBing.Routes.Count == 0
          && ovlRouteBingShortest.Routes.Count == 0) {
        if (crossmapzzRunning) cross4.clearAllRouteMarkers();
        // Remove route markers
        ovlRouteMarkers.Markers.Remove(markRouteA);
        ovlRouteMarkers.Markers.Remove(markRouteB);
        // Clear waypoints
        ovlHybridRoutesAutomatic.Markers.Clear();
        // clear points over routes
        ovlPointsOverRoutes.Clear();
        // Clear waypoints
        ovlWaypoints.Markers.Clear();
        WaypointList.Clear();
        // Reset waypoint back bitmap
        setBtnWaypointBackBitmap();
      }

      // Clear all routes on the cross
      if (crossmapzzRunning) cross4.clearAllRoutes();

      // The sentinels are restored so that the next MakeRouteCar can detect new results, and both
      // buttons are hidden until then.
      ShortestDistance = 9999;
      btnShortestRoute.Visible = false;
      FastestTravelTime = 99999;
      btnFastestRoute.Visible = false;

      ovlRouteGoogle.Routes.Clear();
      ovlRouteMapQuest.Routes.Clear();
      ovlRouteMapQuest.Clear();
      ovlRouteMapQuestShortest.Routes.Clear();
      ovlRouteMapQuestShortest.Clear();

      ovlRouteBing.Routes.Clear();
      ovlRouteBingShortest.Routes.Clear();
      resetDistances();
      // "none" removes the highlight from all three routing-mode buttons.
      setActiveRoutingMode("none");
      mRoute1 = null;
      showHideDistancePanel(false);

      // Clear all routes on the cross
      if (crossmapzzRunning) cross4.clearAllRoutes();
    }
    #endregion

    /// <summary>
    ///   Empty all route distance labels and set the maproutes to empty.
    /// </summary>
    private void resetDistances() {
      // The provider and distance labels are hidden and emptied, and each provider's route holder
      // is cleared, so nothing from the previous calculation remains when new results are drawn.
      lblGoogle.Visible = false;
      lblGoogle.Visible = false;
      lblBing.Visible = false;
      lblMapQuest.Visible = false;
      lblGPXRoute.Visible = false;

      lblDistanceGoogle.Visible = false;
      lblDistanceMapquest.Visible = false;
      lblDistanceMapquestShortest.Visible = false;
      lblDistanceBing.Visible = false;
      lblDistanceBingShortest.Visible = false;
      lblDistanceGPXRoute.Visible = false;

      lblDistanceGoogle.Text = "";
      lblDistanceMapquest.Text = "";
      lblDistanceMapquestShortest.Text = "";
      lblDistanceBing.Text = "";
      lblDistanceBingShortest.Text = "";
      lblDistanceGPXRoute.Text = "";

      currentRouteMapquestFast.Clear();
      currentRouteMapquestShort.Clear();
      currentRouteGoogle.Clear();
      currentRouteBing.Clear();
      currentRouteBingShort.Clear();
    }

    /// <summary>
    ///   Generate distance label text
    /// </summary>
    /// <param name="p_distance"></param>
    /// <param name="p_travelTime"></param>
    public string DistanceAndTravelTimeLabelText(double p_distance, int p_travelTime) {
      // A travel time of 0 is treated as unknown. (0, 0) returns "---". A distance with time 0
      // returns the formatted length followed by "  ---". Any other input returns the length
      // followed by the formatted time in parentheses.
      if (p_distance == 0 && p_travelTime == 0) return "---";
      if (p_travelTime == 0) return geoTools.formattedLength(p_distance, "km", 2, false) + "  ---";

      return geoTools.formattedLength(p_distance, "km", 2, false) + "  ("
             + general.formattedTime(p_travelTime) + ")";
    }
  }
}
