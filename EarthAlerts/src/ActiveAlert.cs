/*
 * Plain data record bundling an alert's name, location, group and location index.
 */
namespace EarthAlerts
{
    public struct ActiveAlert
    {
        public string AlertName;

        public string AlertLocation;

        public string Group;

        public int LocationIndex;
    }
}
