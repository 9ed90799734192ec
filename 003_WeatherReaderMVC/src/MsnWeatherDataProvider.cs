using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace WeatherReaderMVC
{
    /// <summary>
    /// Finds places and reads their weather from the weather service at Settings1.ServiceUrl.
    /// The service answers in XML; its numbers are read with the invariant culture.
    /// </summary>
    public class MsnWeatherDataProvider : IWeatherDataProvider
    {
        #region Requests
        /// <summary>
        /// The search request, followed by the escaped search text. TestConnection asks it too.
        /// </summary>
        internal const String FindRequest = "find.aspx?outputview=search&src=vista&weasearchstr=";
        private const String DataRequest = "data.aspx?src=vista&wealocations=";
        #endregion

        #region IWeatherDataProvider
        /// <summary>
        /// Each weather element of the answer is one matching place.
        /// </summary>
        public List<Location> QueryLocations(String query)
        {
            List<Location> locations = new List<Location>();
            foreach (XElement weather in Ask(FindRequest + Uri.EscapeDataString(query)).Elements("weather"))
            {
                locations.Add(ReadLocation(weather));
            }
            return locations;
        }

        /// <summary>
        /// Asks for the location's code, in degrees Fahrenheit for Imperial and Celsius for
        /// Metric, and reads the first weather element of the answer.
        /// </summary>
        public WeatherReport GetLatestWeatherReport(Location location, UnitsSystems unitsSystem)
        {
            XElement weather = Ask(DataRequest + Uri.EscapeDataString(((MsnLocation)location).LocationCode)
                + "&weadegreetype=" + (unitsSystem == UnitsSystems.Imperial ? "F" : "C")).Element("weather");
            XElement current = weather.Element("current");
            WeatherReport report = new WeatherReport();
            report.Location = ReadLocation(weather);
            report.Url = new Uri((String)weather.Attribute("url"));
            report.Temperature = (int)current.Attribute("temperature");
            report.SkyText = (String)current.Attribute("skytext");
            report.Forecasts = new List<DayForecast>();
            foreach (XElement forecast in weather.Elements("forecast"))
            {
                DayForecast day = new DayForecast();
                day.Day = (String)forecast.Attribute("day");
                day.High = (int)forecast.Attribute("high");
                day.Low = (int)forecast.Attribute("low");
                report.Forecasts.Add(day);
            }
            return report;
        }
        #endregion

        #region Reading the answers
        private static XElement Ask(String request)
        {
            return XElement.Load(Settings1.Default.ServiceUrl + request);
        }

        /// <summary>
        /// An attribute that is absent leaves its value null.
        /// </summary>
        private static MsnLocation ReadLocation(XElement weather)
        {
            MsnLocation location = new MsnLocation();
            location.LocationCode = (String)weather.Attribute("weatherlocationcode");
            location.FullName = (String)weather.Attribute("weatherlocationname");
            location.ZipCode = (int?)weather.Attribute("zipcode");
            location.Latitude = (double?)weather.Attribute("lat");
            location.Longitude = (double?)weather.Attribute("long");
            return location;
        }
        #endregion
    }
}
