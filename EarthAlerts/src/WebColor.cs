namespace EarthAlerts
{
    /// <summary>
    /// Represents the web color name for various RGB values
    /// </summary>
    public struct WebColor
    {
        /// <summary>
        /// Web color value, capital A-F or a number 0-9 digit probably
        /// </summary>
        public string ColorCode;

        /// <summary>
        /// HTML web color name
        /// </summary>
        public string ColorName;
    }
}
