namespace Belmetra
{
    public static class RS
    {
        /// <summary>
        /// True for "1", "true" or "yes" in any case, spaces trimmed; false for anything else,
        /// null included.
        /// </summary>
        public static bool isTrue(string value)
        {
            if (value == null) return false;
            string text = value.Trim().ToLowerInvariant();
            return text == "1" || text == "true" || text == "yes";
        }
    }
}
