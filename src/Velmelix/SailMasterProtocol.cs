namespace velmelix.dolphin
{
    /// <summary>
    /// Named by a `using static` line in MainForm.HybridRouteWaypoints.cs; it holds nothing that is used.
    /// </summary>
    public static class SailMasterProtocol
    {
    }
}
