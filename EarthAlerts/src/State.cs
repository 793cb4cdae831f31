namespace EarthAlerts
{
    /// <summary>
    /// Represents a particular state or 2nd order political subdivision of a country
    /// </summary>
    public struct State
    {
        /// <summary>
        /// 3 character ASCII designator for a state. Should be uppercase A-Z
        /// </summary>
        public string StateCode;

        /// <summary>
        /// State name in human form. English typical
        /// </summary>
        public string StateName;
    }
}
