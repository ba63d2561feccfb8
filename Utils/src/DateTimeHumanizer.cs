using System;
using System.Globalization;
using Utils.Properties;

namespace Utils
{
    public static class DateTimeHumanizer
    {
        /// <summary>
        /// Today, Yesterday, Week, Year: "Today 10:32", "Yesterday 10:32", the weekday and time for
        /// the five days before those, the month and day for older dates of this year, and the full
        /// date and time for other years.
        /// </summary>
        public static string GetReadableTYWYFormat(DateTime dateTime)
        {
            DateTime today = DateTime.Today;
            string format;
            if (dateTime.Date == today)
                format = Resources.dthTodayFormat;
            else if (dateTime.Date == today.AddDays(-1))
                format = Resources.dthYesterdayFormat;
            else if (dateTime.Date < today && dateTime.Date > today.AddDays(-7))
                format = Resources.dthWeekdayFormat;
            else if (dateTime.Year == today.Year)
                format = Resources.dthNoYearFormat;
            else
                format = Resources.dthYearFormat;
            return string.Format(new DateFormatter(), format, dateTime);
        }

        /// <summary>
        /// Reads the resource formats word by word: a lone "t" is the short time, "dddd" the
        /// weekday name from the resources (so it follows the program's language), any other word
        /// a custom date format of the current culture.
        /// </summary>
        private class DateFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type formatType)
            {
                return formatType == typeof(ICustomFormatter) ? this : null;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                if (!(arg is DateTime) || string.IsNullOrEmpty(format))
                    return Convert.ToString(arg, CultureInfo.CurrentCulture);
                DateTime dateTime = (DateTime)arg;
                string[] words = format.Split(' ');
                for (int i = 0; i < words.Length; i++)
                {
                    if (words[i] == "t")
                        words[i] = dateTime.ToString("t", CultureInfo.CurrentCulture);
                    else if (words[i] == "dddd")
                        words[i] = Resources.ResourceManager.GetString("dth" + dateTime.DayOfWeek, Resources.Culture);
                    else if (words[i].Length > 0)
                        words[i] = dateTime.ToString(words[i].Length == 1 ? "%" + words[i] : words[i], CultureInfo.CurrentCulture);
                }
                return string.Join(" ", words);
            }
        }
    }
}
