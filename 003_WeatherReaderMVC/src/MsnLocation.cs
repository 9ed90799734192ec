/*
 * Extends Location with a location-code string, which sits beside the inherited place fields and
 * is read and written through a plain property.
 */
using System;

namespace WeatherReaderMVC
{
    public class MsnLocation : Location
    {
        #region Class Properties
        private String locationCode;
        #endregion

        #region Constructor
        public MsnLocation()
            : base()
        { }
        #endregion

        #region Method to Get results
        public String LocationCode
        {
            get { return this.locationCode; }
            set { this.locationCode = value; }
        }
        #endregion
    }
}
