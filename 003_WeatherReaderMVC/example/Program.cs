using System;
using System.Windows;
using WeatherReaderMVC;

namespace WeatherReaderExample
{
    /// <summary>
    /// An example host: a window holding the weather reader for the query on the command line,
    /// or for the control's default query when there is none.
    /// </summary>
    public class Program
    {
        [STAThread]
        private static void Main(String[] args)
        {
            Application application = new Application();
            Window window = new Window();
            window.Title = "Weather";
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.Content = args.Length > 0 ? new WeatherReaderUI(args[0]) : new WeatherReaderUI();
            application.Run(window);
        }
    }
}
