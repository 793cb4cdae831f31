namespace EarthAlerts
{
    /// <summary>
    /// Olson timezone names for Readme file
    /// </summary>
    public struct OlsonTimeZone
    {
        /// <summary>
        /// Olson zone name match from Windows
        /// </summary>
        public string ZoneName_Olson;

        /// <summary>
        /// Olson Zone code
        /// </summary>
        public string ZoneCode;

        /// <summary>
        /// Matching Microsoft Windows Timezone name
        /// </summary>
        public string ZoneName_Windows;
    }
}
