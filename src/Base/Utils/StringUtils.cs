/*
 * String helpers. `FormatNumber` uses the invariant culture, so thousands are grouped with commas
 * on every device.
 */
using System.Globalization;

namespace Base.Utils
{
    public static class StringUtils
    {
        public static string ConcatenateStrings(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Groups the thousands: 12500 gives "12,500".
        /// </summary>
        public static string FormatNumber(int number)
        {
            return number.ToString("N0", CultureInfo.InvariantCulture);
        }
    }
}
