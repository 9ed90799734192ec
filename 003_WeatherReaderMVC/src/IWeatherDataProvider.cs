using System;
using System.Collections.Generic;

namespace WeatherReaderMVC
{
    /// <summary>
    /// A source of weather data: finds places and reports their weather.
    /// </summary>
    public interface IWeatherDataProvider
    {
        /// <summary>
        /// Returns the places that match the query; an empty list when none does.
        /// </summary>
        List<Location> QueryLocations(String query);

        /// <summary>
        /// Returns the latest weather report of the location in the given units.
        /// </summary>
        WeatherReport GetLatestWeatherReport(Location location, UnitsSystems unitsSystem);
    }
}
