/*
 * The static constructor starts the service program on a background thread and points
 * Settings1.Default.ServiceUrl at it. It then polls until the service accepts a connection.
 * Because the provider reads that shared setting on each request, every provider in this process
 * talks to the local service. The tests check the places a search finds, a search that finds none,
 * and one report in both units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace WeatherReaderMVC.Tests
{
    /// <summary>
    /// Asks the weather service's stand-in, started on a free loopback port, through the provider
    /// that LoadWeather creates.
    /// </summary>
    public class MsnWeatherDataProviderTests
    {
        private readonly MsnWeatherDataProvider provider = new MsnWeatherDataProvider();

        static MsnWeatherDataProviderTests()
        {
            // Binding port 0 lets the system pick a free port, which is released again for the
            // service to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The port text becomes the service's args[0], and its listening loop never returns.
            Thread service = new Thread(() => typeof(WeatherService.Program).Assembly.EntryPoint.Invoke(null, new object[] { new String[] { port.ToString() } }));
            service.IsBackground = true;
            service.Start();
            // This must be set before any request, since each request is built from this address.
            Settings1.Default.ServiceUrl = "http://127.0.0.1:" + port + "/";
            // Waits, for five seconds at the most, until the stand-in listens.
            for (int tries = 0; tries < 50; tries++)
            {
                try
                {
                    // A successful connection means the service is listening, so waiting ends. If
                    // all tries fail, the constructor ends anyway and the tests fail on their
                    // first request.
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        [Fact]
        public void SearchGivesEachMatchingPlaceOrNone()
        {
            List<MsnLocation> found = this.provider.QueryLocations("springfield").Cast<MsnLocation>().ToList();
            Assert.Equal(new String[] { "IL-SPRINGFIELD", "MO-SPRINGFIELD" }, found.Select(place => place.LocationCode));
            Assert.Equal(new String[] { "Springfield, IL", "Springfield, MO" }, found.Select(place => place.FullName));
            // ZipCode is read as int?, so the expected values are given as int? too.
            Assert.Equal(new int?[] { 62701, 65801 }, found.Select(place => place.ZipCode));
            Assert.Equal(37.21, found[1].Latitude);
            // No name or zip code holds Atlantis, so the answer has no weather element and the
            // list is empty.
            Assert.Empty(this.provider.QueryLocations("Atlantis"));
        }

        [Fact]
        public void ReportIsGivenInEachUnit()
        {
            // The search text matches Springfield, MO by its zip code.
            Location place = this.provider.QueryLocations("65801")[0];
            WeatherReport imperial = this.provider.GetLatestWeatherReport(place, UnitsSystems.Imperial);
            WeatherReport metric = this.provider.GetLatestWeatherReport(place, UnitsSystems.Metric);
            Assert.Equal("Springfield, MO", imperial.Location.FullName);
            Assert.Equal(new Uri("http://www.example.com/weather/springfield-mo"), imperial.Url);
            Assert.Equal("Sunny", imperial.SkyText);
            Assert.Equal(61, imperial.Temperature);
            // The service converts 61 °F as (61 - 32) * 5 / 9 = 16.1, which rounds to 16.
            Assert.Equal(16, metric.Temperature);
            Assert.Equal(new String[] { "Monday 66/44", "Tuesday 70/50", "Wednesday 57/39" },
                imperial.Forecasts.Select(day => day.Day + " " + day.High + "/" + day.Low));
            // The same rounding gives 66 °F as 18.9, rounded to 19, and 44 °F as 6.7, rounded to
            // 7.
            Assert.Equal(new String[] { "Monday 19/7", "Tuesday 21/10", "Wednesday 14/4" },
                metric.Forecasts.Select(day => day.Day + " " + day.High + "/" + day.Low));
        }
    }
}
