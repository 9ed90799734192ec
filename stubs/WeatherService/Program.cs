using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WeatherService
{
    /// <summary>
    /// A stand-in for the weather service, which can't be had here. It listens on 127.0.0.1 at
    /// the port given on its command line and answers find.aspx and data.aspx from its own data,
    /// weather.xml, whose temperatures are in degrees Fahrenheit.
    /// </summary>
    public class Program
    {
        private static void Main(String[] args)
        {
            XElement data = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "weather.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XElement answer = Answer(data, context.Request.Url.AbsolutePath, context.Request.QueryString);
                if (answer == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// find.aspx gives the places whose name or zip code holds the search text, ignoring case;
        /// data.aspx gives the place with the code, in degrees Celsius for weadegreetype=C. Either
        /// gives an empty weatherdata when nothing fits; any other page gives null.
        /// </summary>
        private static XElement Answer(XElement data, String page, NameValueCollection query)
        {
            XElement answer = new XElement("weatherdata");
            if (page == "/find.aspx")
            {
                String text = query["weasearchstr"] ?? "";
                answer.Add(data.Elements("weather").Where(weather =>
                    Holds(weather, "weatherlocationname", text) || Holds(weather, "zipcode", text)));
                return answer;
            }
            if (page == "/data.aspx")
            {
                answer.Add(data.Elements("weather").Where(weather =>
                    (String)weather.Attribute("weatherlocationcode") == query["wealocations"]));
                if (query["weadegreetype"] == "C")
                {
                    foreach (XAttribute degrees in answer.Descendants().Attributes()
                        .Where(attribute => attribute.Name == "temperature" || attribute.Name == "high" || attribute.Name == "low"))
                    {
                        degrees.Value = Math.Round(((int)degrees - 32) * 5 / 9.0).ToString(CultureInfo.InvariantCulture);
                    }
                }
                return answer;
            }
            return null;
        }

        private static bool Holds(XElement weather, String attribute, String text)
        {
            return ((String)weather.Attribute(attribute) ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
