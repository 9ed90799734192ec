namespace WeatherReaderMVC
{
    /// <summary>
    /// The units a weather report is given in: Imperial for Fahrenheit, Metric for Celsius.
    /// </summary>
    public enum UnitsSystems
    {
        Imperial,
        Metric
    }
}
