using System;
using System.Globalization;
using Utils.Properties;

namespace Utils
{
    /// <summary>
    /// Message lifespans as the server lists them: "C" for a custom date, "N" for never, or a
    /// count and a unit: s (seconds), m (minutes), h (hours), d (days), w (weeks), M (months),
    /// y (years), e.g. "30m", "1d", "2w".
    /// </summary>
    public static class LifeSpanValues
    {
        private const string Custom = "C";
        private const string Never = "N";

        /// <summary>
        /// The text shown for a lifespan, e.g. "1 day", "3 days"; null for a value it does not know.
        /// </summary>
        public static string GetReadableValue(string lifeSpan)
        {
            if (lifeSpan == Custom)
                return Resources.tshCustom;
            if (lifeSpan == Never)
                return Resources.tshNever;
            int count;
            string unit = ParseUnit(lifeSpan, out count);
            if (unit == null)
                return null;
            // The resources hold three forms: "{0} day" for 1, "{0} days" for 2 to 4, and "days"
            // for 0 and from 5 on (languages such as Slovak use a third form there).
            if (count == 1)
                return string.Format(Resources.ResourceManager.GetString("tsh" + unit, Resources.Culture), count);
            if (count >= 2 && count <= 4)
                return string.Format(Resources.ResourceManager.GetString("tsh" + unit + "s", Resources.Culture), count);
            return count + " " + Resources.ResourceManager.GetString("tsh" + unit + "s5", Resources.Culture);
        }

        /// <summary>
        /// When a message sent now with this lifespan expires. Never gives DateTime.MinValue (no
        /// expiration); Custom and unknown values give DateTime.MaxValue (none chosen yet), which
        /// keeps sending disabled until a date is picked.
        /// </summary>
        public static DateTime GetExpirationDateTime(string lifeSpan)
        {
            if (lifeSpan == Never)
                return DateTime.MinValue;
            int count;
            DateTime now = DateTime.Now;
            switch (ParseUnit(lifeSpan, out count))
            {
                case "Second": return now.AddSeconds(count);
                case "Minute": return now.AddMinutes(count);
                case "Hour": return now.AddHours(count);
                case "Day": return now.AddDays(count);
                case "Week": return now.AddDays(7 * count);
                case "Month": return now.AddMonths(count);
                case "Year": return now.AddYears(count);
                default: return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// The unit's resource name ("Day" for "3d") and the count; null if the value is neither.
        /// </summary>
        private static string ParseUnit(string lifeSpan, out int count)
        {
            count = 0;
            if (string.IsNullOrEmpty(lifeSpan) || !int.TryParse(lifeSpan.Substring(0, lifeSpan.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out count))
                return null;
            switch (lifeSpan[lifeSpan.Length - 1])
            {
                case 's': return "Second";
                case 'm': return "Minute";
                case 'h': return "Hour";
                case 'd': return "Day";
                case 'w': return "Week";
                case 'M': return "Month";
                case 'y': return "Year";
                default: return null;
            }
        }
    }
}
