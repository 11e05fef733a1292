/*
 * Declares four enumerations: how the app was started, the kind and source of a map route, the
 * kind of a geocoding result, and a progress bar colour state. Members of the first two carry
 * System.ComponentModel Description attributes, which attach human-readable text that can be read
 * back by reflection.
 */
using System.ComponentModel;

namespace ValteLor
{
    public enum AppStartMethods
    {
        [Description("MainForm by Click")]
        MainFormClickStart = 0,
        [Description("MainForm by Shell")]
        MainFormShellStart,
        [Description("Open JMZ by Click")]
        OpenJmzByClick,
        [Description("Open JMZ by Shell")]
        OpenJmzByShell
    }
    /// <summary>
    /// Members after MapqPed get implicit values in declaration order, so inserting or reordering
    /// members shifts every later number. GeoRoute.MakeRoutePen switches on these members to choose
    /// a pen.
    /// </summary>
    public enum RouteTypes
    {
        [Description("FastestWeighted, by=pedestrian")]
        MapqPed = 0,
        [Description("FastestWeighted, by=bicycle")]
        MapqBic,
        [Description("Fastest, Car")]
        MapqFast,
        [Description("Shortest, Car")]
        MapqSho,
        [Description("Walking, Pedestrian")]
        GooglePed,
        [Description("Walking, Bycicling")]
        GoogleBic,
        [Description("Driving, Car")]
        GoogleCar,
        /// <summary>
        /// BingPed has the same description text as GooglePed, so that text alone does not tell the
        /// two apart.
        /// </summary>
        [Description("Walking, Pedestrian")]
        BingPed,
        [Description("Walking, Car")]
        BingCar,
        [Description("Walking, Car, Shortest")]
        BingCarShortest,
        [Description("HR-Dijkstra, Manual Point Route")]
        HRmanualPoints,
        [Description("HR-Dijkstra, Manual Segment Route")]
        HRmanualSegment,
        [Description("HR-Dijkstra, Automatic Segment Route ")]
        HRautomaticSegment,
        [Description("HR-Dijkstra, Mapquest Route")]
        HRMapquestRoute,
        [Description("HR-Dijkstra, Google Route")]
        HRGoogleRoute,
        [Description("HR-Dijkstra, Bing Route")]
        HRBingRoute,
        [Description("Imported GPS Track")]
        Track,
        [Description("Imported GPS Route")]
        ImportedRoute,
        [Description("Imported Unknown Route")]
        ImportedUnknownRoute
    }
    /// <summary>
    /// Values are fixed explicitly at 0 to 3.
    /// </summary>
    public enum GeocodingUsageType
    {
        post = 0,
        address = 1,
        place = 2,
        other = 3
    }
    /// <summary>
    /// No explicit values, so these are 0, 1 and 2 in the order shown.
    /// </summary>
    public enum ProgressBarState
    {
        ProgressColorNormal,
        ProgressColorError,
        ProgressColorWarnning
    }
}
