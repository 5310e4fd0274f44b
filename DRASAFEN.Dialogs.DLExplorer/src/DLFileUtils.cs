using System;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Sizes and times of the files on a logger.
    /// </summary>
    public static class DLFileUtils
    {
        /// <summary>
        /// GPS time runs ahead of UTC by the leap seconds since 1980 (18 since 2017).
        /// </summary>
        private const int GPSLeapSeconds = 18;

        /// <summary>
        /// The size with its unit: 512 gives "512 B", 1536 gives "1.5 KB", 3145728 gives "3 MB".
        /// </summary>
        public static string BytesToShortSize(double bytes)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            int unit = 0;
            while ((bytes >= 1024) && (unit < units.Length - 1))
            {
                bytes /= 1024;
                unit++;
            }
            return Math.Round(bytes, 1) + " " + units[unit];
        }

        /// <summary>
        /// The file's date and time words (FAT format, in UTC) as local time. The date word holds
        /// years since 1980 in bits 15-9, month 8-5, day 4-0; the time word hours in 15-11,
        /// minutes 10-5, seconds / 2 in 4-0.
        /// </summary>
        public static string DateTimeToLocal(int date, int time)
        {
            DateTime utc = new DateTime(1980 + (date >> 9), (date >> 5) & 0x0f, date & 0x1f,
                time >> 11, (time >> 5) & 0x3f, (time & 0x1f) * 2, DateTimeKind.Utc);
            return utc.ToLocalTime().ToString();
        }

        /// <summary>
        /// The local time of a GPS week and seconds into it (weeks count from 6 January 1980).
        /// </summary>
        public static DateTime GPSToLocalDateTime(int gpsWeek, int gpsSeconds)
        {
            DateTime epoch = new DateTime(1980, 1, 6, 0, 0, 0, DateTimeKind.Utc);
            return epoch.AddDays(7.0 * gpsWeek).AddSeconds(gpsSeconds - GPSLeapSeconds).ToLocalTime();
        }
    }
}
