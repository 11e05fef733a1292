namespace velmelix
{
    /// <summary>
    /// Map provider indices as used by SysTool.MakeUserAgent and MakeReferrer; the gaps (7, 8, 12,
    /// 18, 24 to 49) are unused.
    /// </summary>
    public enum MapProvider
    {
        MicrosoftMap = 0,
        MicrosoftSatellite = 1,
        MicrosoftHybrid = 2,
        GoogleMap = 3,
        GoogleSatellite = 4,
        GoogleHybrid = 5,
        GoogleTerrain = 6,
        OpenStreetmap = 9,
        OpenCycleMaps = 10,
        OpenCycleTransport = 11,
        BingMap = 13,
        BingSatellite = 14,
        BingHybrid = 15,
        BingOSMap = 16,
        CloudMadeStandard = 17,
        ArcGIS_World_Topo_Map = 19,
        ArcGIS_World_Street_Map = 20,
        ArcGIS_World_Imagery = 21,
        ArcGIS_World_Physical_Map = 22,
        ArcGIS_World_Shaded_Relief = 23,
        YandexMap = 50,
        FromFile = 100
    }
}
