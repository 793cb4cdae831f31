namespace EarthAlerts
{
    /// <summary>
    /// Represents a Country in a structure that can be passed data
    /// </summary>
    public struct Country
    {
        /// <summary>
        /// 2 character ASCII designator for the Country. Should be capital letters A-Z
        /// </summary>
        public string CountryCode;

        /// <summary>
        /// Country name in human form. ENglish typical
        /// </summary>
        public string CountryName;
    }
}
