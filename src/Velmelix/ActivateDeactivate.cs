namespace velmelix
{
    /// <summary>
    /// Action codes for MainForm.hybridRouteManage(int); 0 stops hybrid routing.
    /// </summary>
    public static class ActivateDeactivate
    {
        public const int deactivate = 0;
    }
}
