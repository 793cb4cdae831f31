namespace EarthAlerts
{
    /// <summary>
    /// Represents a single weather radar station for approximately 200 stations worldwide
    /// </summary>
    public struct RadarStation
    {
        /// <summary>
        /// Value type; in a default instance both strings are null.
        /// </summary>
        public string RadarStationCode;

        public string RadarStationLocation;
    }
}
