using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// Converts between DateTime values and PDF formatted date strings.
    /// </summary>
    public class PdfDateFormatter
    {

        /// <summary>
        /// Every part after the year is optional. Offsets follow PDF's +HH'mm' form, and the
        /// relation group also matches end of input.
        /// </summary>
        private const string REGEX_DATE = @"(D:)?(?<year>\d{4})(?<month>\d{0,2})(?<day>\d{0,2})(?<hour>\d{0,2})(?<minute>\d{0,2})(?<second>\d{0,2})(?<relation>\+|\-|\Z)?(?<off_hour>\d{0,2})?('(?<off_min>\d{0,2})')?";

        /// <summary>
        /// Gets the local time zone offset at the given local time, daylight saving included.
        /// </summary>
        public virtual TimeSpan GetTimeZoneOffset(DateTime time)
        {
            // Virtual so the offset can be overridden.
            return TimeZoneInfo.Local.GetUtcOffset(time);
        }

        /// <summary>
        /// Converts a datetime to a string written in PDF date format.
        /// </summary>
        /// <param name="date">Date time to convert</param>
        /// <returns>The date as a PDF formatted date</returns>
        public string Convert(DateTime date)
        {
            // Utc input is shifted to local time; Local and Unspecified values are written
            // unchanged with the local offset appended.
            DateTime time = date.Kind == DateTimeKind.Utc ? date.ToLocalTime(): date;
            TimeSpan offset = GetTimeZoneOffset(time);

            var constantPart = time.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);

            string timeZoneOffsetPart;
            if (offset.TotalMinutes == 0)
            {
                timeZoneOffsetPart = "Z";
            }
            else
            {
                var timeZoneIndicatorType = offset.TotalMinutes >= 0 ? "+": "-";
                // Hours and Minutes take their sign from offset, so Abs is needed. Example: -3:30
                // becomes "-03'30'".
                var timeZoneValueHours = Math.Abs(offset.Hours).ToString("00");
                var timeZoneValueMinutes = Math.Abs(offset.Minutes).ToString("00");
                timeZoneOffsetPart = $"{timeZoneIndicatorType}{timeZoneValueHours}'{timeZoneValueMinutes}'";
            }

            string formattedDate = "D:" + constantPart + timeZoneOffsetPart;

            return formattedDate;
        }

        /// <summary>
        /// Converts a PDF formatted string into a C# DateTime.
        /// </summary>
        /// <param name="text">The PDF key</param>
        /// <returns>The C# DateTime object</returns>
        public DateTime Convert(string text)
        {
            // Declare main Regex pattern
            Regex regex = new Regex(REGEX_DATE);
            // Match input to recognize pattern
            Match m = regex.Match(text);
            if (!m.Success)
            {
                // Only a missing four-digit year fails; everything else defaults.
                throw new FormatException("Failed to convert pdf date string '" + text + "' into a date");
            }
            int year = int.Parse(m.Groups["year"].Value);
            // Match groups for month and day are optional, can be missing
            int month; int.TryParse(m.Groups["month"].Value, out month);
            int day; int.TryParse(m.Groups["day"].Value, out day);
            // Absent month or day parse as 0 and are lifted to 1 because DateTime rejects 0.
            // Example: "D:2020" becomes 2020-01-01 00:00:00.
            if (month == 0) month = 1;
            if (day == 0) day = 1;
            int hour; int.TryParse(m.Groups["hour"].Value, out hour);
            int minute; int.TryParse(m.Groups["minute"].Value, out minute);
            int second; int.TryParse(m.Groups["second"].Value, out second);
            // A missing offset part parses as 0, so "+05" means +05:00.
            int timerelOffsetHour; int.TryParse(m.Groups["off_hour"].Value, out timerelOffsetHour);
            int timerelOffsetMin; int.TryParse(m.Groups["off_min"].Value, out timerelOffsetMin);
            // Determine plus/minus in offset time (or 'Z' relation)
            string timerelRelation = m.Groups["relation"].Value;

            // An out-of-range field such as month 13 throws ArgumentOutOfRangeException here.
            DateTime result = new DateTime(year, month, day, hour, minute, second, CultureInfo.InvariantCulture.Calendar);
            TimeSpan resultTimezoneOffset;
            switch (timerelRelation)
            {
                case "+":
                    // The offset is subtracted to reach UTC. Example: "D:20200101120000+02'00'"
                    // gives 10:00.
                    resultTimezoneOffset = new TimeSpan(timerelOffsetHour, timerelOffsetMin, 0).Negate();
                    break;
                case "-":
                    resultTimezoneOffset = new TimeSpan(timerelOffsetHour, timerelOffsetMin, 0);
                    break;
                case "Z":
                // "Z", an empty relation and end of input all mean UTC.
                default:
                    resultTimezoneOffset = new TimeSpan(0);
                    break;
            }
            DateTime resultConverted = result + resultTimezoneOffset;
            // The result holds a UTC clock time but has Kind Unspecified.
            return resultConverted;
        }
    }
}
