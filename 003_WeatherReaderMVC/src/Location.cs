/*
 * Holds the parts that describe a place (full name, country, state and city, zip code, and
 * coordinates) as plain fields behind get/set properties. The properties do no checks or
 * conversions. MsnLocation extends it with a location code.
 */
using System;

namespace WeatherReaderMVC
{
    public class Location
    {
        #region Class Parameters
        private String fullName;
        private String country;
        private String state;
        private String city;
        /// <summary>
        /// Nullable, so an absent zip code is null rather than 0.
        /// </summary>
        private int? zipCode;
        /// <summary>
        /// Longitude and latitude are nullable as well, and no range is enforced, so any double is
        /// stored as given.
        /// </summary>
        private double? longitude;
        private double? latitude;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field null, and callers fill the properties afterwards.
        /// </summary>
        public Location() { }
        #endregion

        #region Setter and Getters

        #region Full Name
        public String FullName
        {
            get { return this.fullName; }
            set { this.fullName = value; }
        }
        #endregion

        #region Country
        public String Country
        {
            get { return this.country; }
            set { this.country = value; }
        }
        #region State
        public String State
        {
            get { return this.state; }
            set { this.state = value; }
        }
        #endregion

        #region City
        public String City
        {
            get { return this.city; }
            set { this.city = value; }
        }
        #endregion

        #region ZipCode
        public int? ZipCode
        {
            get { return this.zipCode; }
            set { this.zipCode = value; }
        }
        #endregion

        #region Longitude
        public double? Longitude
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }
        #endregion

        #region Latitude Class
        public double? Latitude
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }
        #endregion
        #endregion
        #endregion
    }
}
