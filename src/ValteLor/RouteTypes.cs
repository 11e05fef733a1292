/*
 * Enumerates eighteen route kinds, named by prefix groups (Mapq, Google, Bing, HR), plus Track and
 * ImportedRoute.
 */
namespace ValteLor
{
    public enum RouteTypes
    {
        MapqPed,
        MapqBic,
        MapqSho,
        MapqFast,
        GooglePed,
        GoogleBic,
        GoogleCar,
        BingPed,
        BingCar,
        BingCarShortest,
        HRautomaticSegment,
        HRmanualSegment,
        HRmanualPoints,
        HRMapquestRoute,
        HRBingRoute,
        HRGoogleRoute,
        Track,
        ImportedRoute
    }
}
