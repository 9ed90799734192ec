using System;
using System.Collections.Generic;

namespace WeatherReaderMVC
{
    /// <summary>
    /// This is a plain data holder for what the view shows of a place's weather: the place, its
    /// page, the current temperature and sky, and the forecast days.
    /// </summary>
    public class WeatherReport
    {
        #region Class Parameters
        private Location location;
        private Uri url;
        private int temperature;
        private String skyText;
        private List<DayForecast> forecasts;
        #endregion

        #region Setter and Getters

        #region Location
        public Location Location
        {
            get { return this.location; }
            set { this.location = value; }
        }
        #endregion

        #region Url
        public Uri Url
        {
            get { return this.url; }
            set { this.url = value; }
        }
        #endregion

        #region Temperature
        public int Temperature
        {
            get { return this.temperature; }
            set { this.temperature = value; }
        }
        #endregion

        #region Sky Text
        public String SkyText
        {
            get { return this.skyText; }
            set { this.skyText = value; }
        }
        #endregion

        #region Forecasts
        public List<DayForecast> Forecasts
        {
            get { return this.forecasts; }
            set { this.forecasts = value; }
        }
        #endregion
        #endregion
    }
}
