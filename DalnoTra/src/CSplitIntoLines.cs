namespace SliQUtilities
{
    /// <summary>Splits multi-line text (an address) into its lines; null for empty text.</summary>
    public static class CSplitIntoLines
    {
        public static string[] SplitIntoLines(string Text)
        {
            if (string.IsNullOrEmpty(Text))
                return null;
            return Text.Replace("\r\n", "\n").Split('\n');
        }
    }
}
