using System;

namespace WeatherReaderMVC
{
    /// <summary>
    /// This is a plain data holder for one day of a forecast: its name, high and low temperature.
    /// </summary>
    public class DayForecast
    {
        #region Class Parameters
        private String day;
        private int high;
        private int low;
        #endregion

        #region Setter and Getters

        #region Day
        public String Day
        {
            get { return this.day; }
            set { this.day = value; }
        }
        #endregion

        #region High
        public int High
        {
            get { return this.high; }
            set { this.high = value; }
        }
        #endregion

        #region Low
        public int Low
        {
            get { return this.low; }
            set { this.low = value; }
        }
        #endregion
        #endregion
    }
}
