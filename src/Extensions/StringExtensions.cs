namespace VELRATO.TorvoVio.AndroidApp.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Cuts the text at maxLength characters, adding "..." when something was cut and
        /// addEllipsis is set.
        /// </summary>
        public static string Truncate(this string value, int maxLength, bool addEllipsis)
        {
            if (value.Length <= maxLength)
                return value;

            return value.Substring(0, maxLength) + (addEllipsis ? "..." : string.Empty);
        }
    }
}
