using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Net;

namespace WeatherReaderMVC
{
    /// <summary>
    /// Interaction logic for WeatherReaderUI.xaml
    /// </summary>
    public partial class WeatherReaderUI : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Unused here; matches the signature of Dns.GetHostEntry for asynchronous invocation.
        /// </summary>
        private delegate IPHostEntry GetHostEntryHandler(string hostName);

        private IWeatherDataProvider weatherProvider;
        private ObjectDataProvider searchResultsProvider;
        private ObjectDataProvider weatherReportProvider;
        private Location currentLocation;
        private UnitsSystems unitsSystem;
        private string pendingSearchQuery;
        /// <summary>
        /// True while a search worker runs, so that only one worker exists at a time.
        /// </summary>
        private bool aSearchRequestIsInProgress;
        /// <summary>
        /// Held while the flag is tested and set, and while the worker compares its query and
        /// clears the flag, so that a change in between is not lost.
        /// </summary>
        private readonly object searchRequestLock = new object();
        private BackgroundWorker backgroundHandleSearchRequest;
        private Storyboard retract;

        public static readonly DependencyProperty MinimizedProperty =
            System.Windows.DependencyProperty.Register("Minimized", typeof(bool),
            typeof(WeatherReaderUI), new UIPropertyMetadata(false, new PropertyChangedCallback(MinimizedPropertyChanged)));

        public static readonly DependencyProperty HideMinimizeButtonProperty =
            System.Windows.DependencyProperty.Register("HideMinimizeButton", typeof(bool),
            typeof(WeatherReaderUI), new UIPropertyMetadata(false, new PropertyChangedCallback(HideMinimizeButtonPropertyChanged)));

        /// <summary>
        /// Shows the buttons on top of gadget
        /// </summary>
        /// <param name="show">displays the boolean</param>
        public void ShowButtons(bool show)
        {
            if (show)
            { 
                ButtonsBorder.Visibility = Visibility.Visible; 
                return; 
            }
            ButtonsBorder.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hide MinMax button for Floating Widget
        /// </summary>
        private void HideMinMax()
        {
            // ButtonsBorder keeps room for the settings button plus 20 units for the close and
            // minimize buttons.
            ButtonsBorder.Height = SettingsBtn.ActualHeight + 20; //adding 20 for Close and Minimize button Height
        }

        public bool Minimized
        {
            get { return (bool)GetValue(MinimizedProperty); }
            set { SetValue(MinimizedProperty, value); }
        }

        /// <summary>
        /// Acts only when the value becomes true; minmaxBtn_Click sets the grids itself when
        /// restoring.
        /// </summary>
        private static void MinimizedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if ((bool)args.NewValue == true)
            {
                ((WeatherReaderUI)sender).MiniGrid.Visibility = Visibility.Visible;
                ((WeatherReaderUI)sender).MainGrid.Visibility = Visibility.Collapsed;
            }
        }

        public bool HideMinimizeButton
        {
            get { return (bool)GetValue(HideMinimizeButtonProperty); }
            set { SetValue(HideMinimizeButtonProperty, value); }
        }

        private static void HideMinimizeButtonPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if ((bool)args.NewValue == true)
            {
                ((WeatherReaderUI)sender).HideMinMax();
            }
        }
        /// <summary>
        /// Default Constructor
        /// </summary>
#region Default Parameter(s) Contructor
        private bool internet = true;
        private bool completedAnimation = true;
        public WeatherReaderUI()
        {

            // The parameterless constructor loads a fixed default query.
            SharedConstructorFunction("20001");
        }
        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        /// <param name="weatherLocation">location of Weather</param>
        public WeatherReaderUI(String weatherLocation)
        {
            SharedConstructorFunction(weatherLocation);
        }
#endregion

        private  void SharedConstructorFunction(String weatherLocation)
        {
            // InitializeComponent must run first, because LoadSettings and FindResource use the
            // named elements and resources from the XAML.
            this.InitializeComponent();
            // This is created before LoadSettings because LoadWeather casts it to MsnLocation and
            // writes into it rather than replacing it.
            currentLocation = new MsnLocation();
            LoadSettings(weatherLocation);            
            SettingsPopup.Opened += new EventHandler(SettingsPopup_Opened);
            SettingsPopup.Closed += new EventHandler(SettingsPopup_Closed);
            SettingsPopup.PlacementTarget = WeatherReader;
            SettingsPopup.HorizontalAlignment = HorizontalAlignment.Left;
            SettingsPopup.HorizontalOffset = -50;
            SettingsPopup.VerticalOffset = -100;
            retract = this.FindResource("RetractFullWindow") as Storyboard;
            retract.CurrentTimeInvalidated += new EventHandler(retract_CurrentTimeInvalidated);
            // AutoReverse makes the fade play back to full opacity after the popup closes and the
            // storyboard resumes.
            retract.AutoReverse = true;
            retract.Completed += new EventHandler(retract_Completed);
        }
        #region Saving Aesthetics
        /// <summary>
        /// Fires only after both the forward and the reversed pass, so the settings button stays
        /// disabled for the whole cycle.
        /// </summary>
        private void retract_Completed(object sender, EventArgs e)
        {
            completedAnimation = true;
            SettingsBtn.IsEnabled = true;
        }

        private void SettingsPopup_Closed(object sender, EventArgs e)
        {
            retract.Resume(this);
        }
        /// <summary>
        /// SettingsPopup_Opened(object sender, EventArgs e)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsPopup_Opened(object sender, EventArgs e)
        {
            // The guard keeps a second opening from restarting the storyboard before it has
            // finished.
            if (completedAnimation)
            {
                SettingsBtn.IsEnabled = false;
                // Begin is called with isControllable set to true, which Pause, Resume and
                // GetCurrentTime need when called with this element.
                retract.Begin(this, true);
                completedAnimation = false;
            }
        }

        /// <summary>
        /// retract_CurrentTimeInvalidated(object sender, EventArgs e)
        /// Aesthetics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void retract_CurrentTimeInvalidated(object sender, EventArgs e)
        {
            TimeSpan? time = this.retract.GetCurrentTime(this);
            System.Console.WriteLine(time.Value.ToString());
            // Milliseconds is the component of the elapsed time, not the total. With a 1 s fade
            // from 1 to 0.2, pausing at 970 ms holds the opacity near 1 - 0.8 * 0.97 = 0.224 while
            // the popup stays open.
            if (time.Value.Milliseconds >= 970 && SettingsPopup.IsOpen)
            {
                this.retract.Pause(this);
            }
        }
        #endregion
        #region Internet check
        /// <summary>
        /// Test internet connection
        /// and catches exception if time exceeds and displays
        /// internet not connected
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns>true if connected</returns>
        public bool TestConnection(int timeout)
        {
            // This blocks the calling thread for up to the timeout, in milliseconds; callers pass
            // 3000, which is 3 s.
            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Settings1.Default.ServiceUrl + MsnWeatherDataProvider.FindRequest);
                request.Timeout = timeout;
                request.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                this.lblServiceMessage.Content = "Service Unavailable";
                this.dpHide.Visibility = Visibility.Visible;
                this.SettingsBtn.Visibility = this.ButtonsBorder.Visibility = this.path.Visibility = this.MainGrid.Visibility = this.path1.Visibility = System.Windows.Visibility.Hidden;
                return false;
            }
        }
        /// <summary>
        /// Handle Not Connected
        /// </summary>
        private void OnFailureToConnect()
        {
            MessageBox.Show("helo");
        }
        #endregion
        /// <summary>
        /// <method>LoadSettings(String query)</method>
        /// Description : Parses the query 
        /// </summary>
        /// <param name="query">The city as defined by User</param>
        /// <returns></returns>
        public bool LoadSettings(String query)
        {
            // The weather is fetched only when the service answered. Otherwise TestConnection has
            // already shown the notice.
            if(TestConnection(3000))
                {LoadWeather(query);return true;}
            return false;
        }
        /// <summary>
        /// This function is called from load weather settings it gets the weatherreport from
        /// Weather data class
        /// </summary>
        /// <param name="query"></param>

        #region Setting Weather to Present Location
        public void LoadWeather(String query)
        {
            // A new provider is created on each load. The search worker and the settings handlers
            // use whichever provider was set last.
            weatherProvider = new MsnWeatherDataProvider();
            List<Location> foundLocations = this.weatherProvider.QueryLocations(query);
            searchResultsProvider = this.FindResource("searchResults") as ObjectDataProvider;
            weatherReportProvider = this.FindResource("weatherReport") as ObjectDataProvider;
            
            // Only the first match is used. An empty result shows "Location Not Found" and leaves
            // currentLocation unchanged.
            if (foundLocations.Count > 0)
            {
                this.dpHide.Visibility = Visibility.Hidden;
                this.SettingsBtn.Visibility  = this.ButtonsBorder.Visibility = this.path.Visibility = this.MainGrid.Visibility = this.path1.Visibility = System.Windows.Visibility.Visible;
                ((MsnLocation)this.currentLocation).LocationCode = ((MsnLocation)foundLocations[0]).LocationCode;
                currentLocation.FullName = foundLocations[0].FullName;
                currentLocation.Country = foundLocations[0].Country;
                currentLocation.State = foundLocations[0].State;
                currentLocation.City = foundLocations[0].City;
                currentLocation.ZipCode = foundLocations[0].ZipCode;
                currentLocation.Longitude = foundLocations[0].Longitude;
                currentLocation.Latitude = foundLocations[0].Latitude;
                // Each load resets the units to Fahrenheit.
                unitsSystem = UnitsSystems.Imperial;
                weatherReportProvider.ObjectInstance =
                    this.weatherProvider.GetLatestWeatherReport(currentLocation, unitsSystem);
            }
            else
            {
                this.lblServiceMessage.Content = "Location Not Found";
                this.dpHide.Visibility = Visibility.Visible;
                this.SettingsBtn.Visibility = this.ButtonsBorder.Visibility = this.path.Visibility = this.MainGrid.Visibility = this.path1.Visibility = System.Windows.Visibility.Hidden;

            }
        }
        private void storeSettings()
        {
            Settings1.Default.LocationCode = ((MsnLocation)currentLocation).LocationCode;
            Settings1.Default.FullName = currentLocation.FullName;
            Settings1.Default.Country = currentLocation.Country;
            Settings1.Default.State = currentLocation.State;
            Settings1.Default.City = currentLocation.City;
            int ZipCode;
            Settings1.Default.ZipCode = int.TryParse(currentLocation.ZipCode.ToString(), out ZipCode) == true ? ZipCode : -1;
            double Longitude;
            Settings1.Default.Longitude = double.TryParse(currentLocation.Longitude.ToString(), out Longitude) == true ? Longitude : -1000;
            double Latitude;
            Settings1.Default.Latitude = double.TryParse(currentLocation.Latitude.ToString(), out Latitude) == true ? Latitude : -1000;
            // Units are saved as 'F' for Imperial and 'C' for anything else.
            Settings1.Default.DegreeType = unitsSystem == UnitsSystems.Imperial ? 'F' : 'C';
        }
        #endregion
        #region Handlers
        /// <summary>
        /// searchQueryTextBox_TextChanged(object sender, TextChangedEventArgs e)
        /// Used by the user to for system to be intuitive
        /// after a string of characters are received this function is executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchQueryTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text is trimmed, so edits that change only the surrounding spaces start no new
            // search.
            string searchQueryCandidate = ((TextBox)sender).Text.Trim();
            if (!searchQueryCandidate.Equals(pendingSearchQuery))
            {
                pendingSearchQuery = searchQueryCandidate;
                // While a worker is running, the new text is only recorded. The running worker
                // picks it up when its current query returns.
                lock (this.searchRequestLock)
                {
                    if (!aSearchRequestIsInProgress)
                    {
                        aSearchRequestIsInProgress = true;
                        this.backgroundHandleSearchRequest = new BackgroundWorker();
                        backgroundHandleSearchRequest.DoWork += new DoWorkEventHandler(handleSearchRequest);
                        backgroundHandleSearchRequest.RunWorkerCompleted += new RunWorkerCompletedEventHandler(handleSearchRequestCompleted);
                        backgroundHandleSearchRequest.RunWorkerAsync();
                    }
                }
            }
        }
        /// <summary>
        /// handleSearchRequest(object sender, DoWorkEventArgs e)
        /// Worker function for thread updataing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void handleSearchRequest(object sender, DoWorkEventArgs e)
        {
            // The query is taken as a snapshot. If the text changed during the lookup, the method
            // repeats with the newest text, once for each change it sees. The flag is cleared
            // when the results match the current text, or by handleSearchRequestCompleted when
            // the lookup throws.
            string query = pendingSearchQuery;
            searchResultsProvider.ObjectInstance = weatherProvider.QueryLocations(query);
            lock (this.searchRequestLock)
            {
                if (query.Equals(this.pendingSearchQuery)) { this.aSearchRequestIsInProgress = false; return; }
            }
            this.handleSearchRequest(sender, e);
        }
        /// <summary>
        /// Runs on the UI thread when the worker ends. A lookup that threw left the flag set, so
        /// it is cleared here and the next change of the text starts a new search.
        /// </summary>
        private void handleSearchRequestCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) { this.aSearchRequestIsInProgress = false; }
        }

        #region Related to Settings Aesthetics Displaying
        /// <summary>
        /// resultsListBox_SelectionChanged(object sender, EventArgs e)
        /// Shows the weather report for the location selected in the search results
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultsListBox_SelectionChanged(object sender, EventArgs e)
        {
            // The notice is hidden and the content is shown before the null check, so this runs
            // even when the selection is cleared.
            this.dpHide.Visibility = Visibility.Hidden;
            this.SettingsBtn.Visibility = this.ButtonsBorder.Visibility = this.path.Visibility = this.MainGrid.Visibility = this.path1.Visibility = System.Windows.Visibility.Visible;
            ListBox listBox = sender as ListBox;
            // SelectedItem is null when the results list is replaced or the selection is cleared;
            // the current report is kept.
            if (listBox.SelectedItem == null) { return; }
            // The selected item replaces currentLocation outright, so later code that casts it to
            // MsnLocation depends on the search results being MsnLocation objects.
            currentLocation = listBox.SelectedItem as Location;
            weatherReportProvider.ObjectInstance =
                this.weatherProvider.GetLatestWeatherReport(currentLocation, unitsSystem);
        }
        #endregion
        #region Event handler for the "OK" and "Cancel" buttons on setting UI
        private void SettingsBtn_Click(object sender, RoutedEventArgs e)
        {
            // The popup opens only when the service is reachable.
            if (TestConnection(3000))
            {
                SettingsPopup.IsOpen = true;
                // Setting IsChecked raises the Checked handler, which fetches the report again in
                // the chosen units.
                if (unitsSystem == UnitsSystems.Imperial)
                { fahrenheitRadioBtn.IsChecked = true; }
                else { celsiusRadioBtn.IsChecked = true; }
            }

        }
        private void resultsListBox_PreviewMouseDoubleClick(object sender, EventArgs e)
        {
            // A double click applies the clicked result and then closes the popup, as OK does.
            resultsListBox_SelectionChanged(sender, e);
            OkBtn_Click(sender, e);
        }
        private void OkBtn_Click(object sender, EventArgs e)
        {
            SettingsPopup.IsOpen = false;
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            SettingsPopup.IsOpen = false;
            // Cancel closes the popup and refreshes the report for the current location and units.
            // It does not undo a location or unit chosen while the popup was open.
            weatherReportProvider.ObjectInstance =
               this.weatherProvider.GetLatestWeatherReport(currentLocation, unitsSystem);
        }
        private void WeatherReader_Unloaded(object sender, EventArgs e)
        {
            storeSettings();
            Settings1.Default.Save();
        }
        #endregion
        #region Handling Settings RadioButtons
        private void celsiusRadioBtn_Checked(object sender, EventArgs e)
        {
            unitsSystem = UnitsSystems.Metric;
            weatherReportProvider.ObjectInstance =
                this.weatherProvider.GetLatestWeatherReport(currentLocation, unitsSystem);
        }
        private void fahrenheitRadioBtn_Checked(object sender, EventArgs e)
        {
            unitsSystem = UnitsSystems.Imperial;
            weatherReportProvider.ObjectInstance =
            this.weatherProvider.GetLatestWeatherReport(currentLocation, unitsSystem);
        }
        #endregion

        /// <summary>
        /// minmaxBtn_Click(object sender, RoutedEventArgs e)
        /// Handles the toggling between floating state and default state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minmaxBtn_Click(object sender, RoutedEventArgs e)
        {
            // The grids are set here directly because MinimizedPropertyChanged acts only when the
            // value becomes true.
            if (Minimized == true) //Floating
            {
                Minimized = false;
                MiniGrid.Visibility = Visibility.Collapsed;
                MainGrid.Visibility = Visibility.Visible;
            }
            else //Default
            {
                Minimized = true;
                MainGrid.Visibility = Visibility.Collapsed;
                MiniGrid.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// cityHyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        /// Handle the forwaring of the url to the browser rather than crahshing WidgetHost
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cityHyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            String goToUrl = ((Hyperlink)sender).NavigateUri.ToString();
            // The link is handed to the shell so that the system browser opens it.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(goToUrl));
            // Marking the event handled stops WPF from trying to navigate inside the control.
            e.Handled = true;
        }
        #endregion
    }
}
