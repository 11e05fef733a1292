namespace ValteLor
{
    /// <summary>
    /// Named by the "using static ValteLor.General;" line in MainForm_fields.cs. The shared
    /// helpers themselves are in velmelix.general.
    /// </summary>
    public static class General
    {
    }
}
