namespace velmelix
{
    /// <summary>
    /// Default-button numbers (1-based) for infoBox.Display. YesNo focuses the second button, "No",
    /// as the other delete prompts do.
    /// </summary>
    public static class QuestionButtons
    {
        public const int YesNo = 2;
    }
}
