/*
 * Holds one location record from the application's location data: place, county, state, time zone,
 * coordinates, elevation and the weather office, zone and radar station assigned to it.
 */
using System;

namespace EarthAlerts
{
    public struct LocationSearchResult
    {
        public string PlaceName;
        public string LocalityFIPS;
        public string LocalityName;
        public string StateCode;
        public string StateName;
        
        public string TimeZone;
        /// <summary>
        /// Coordinates and elevation stay as text, copied unchanged from the database columns.
        /// </summary>
        public string Latitude;
        public string Longitude;
        public string Elevation;
        public string WeatherOfficeCode;
        
        public string WeatherOfficeLocation;
        public string WeatherZoneCode; 
        public string WeatherZoneName;
        public string RadarStationCode;
        public string RadarStationLocation;

    }



}
