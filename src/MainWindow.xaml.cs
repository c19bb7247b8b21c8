using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace Shorts_Wars
{
    public enum Wiki
    {
        ShortsWars,
        ShortsWarsFanon
    }

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Fandom_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://shorts-wars.fandom.com");
        }

        private void Fandom_Fanon(object sender, RoutedEventArgs e)
        {
            Process.Start("http://shorts-wars-arg-fanon.fandom.com");
        }
        /// <summary>
        /// Each await resumes on the UI thread, so the message boxes below can be shown directly.
        /// </summary>
        private async void GetApiButton_Click(object sender, RoutedEventArgs e)
        {
            string owner = "sytarex"; string repo = "shortswarsapi" ; string appName = "shorts_wars" ; // User agent header for GitHub

            // GitHub API endpoint for the latest release of a repository
            string apiUrl = $"https://api.github.com/repos/{owner}/{repo}/releases/latest";
            string accessToken = "YOUR_GITHUB_ACCESS_TOKEN";
            // One client per click, disposed once the check finishes.
            using (HttpClient client = new HttpClient())
            {
                // Set the User-Agent header
                client.DefaultRequestHeaders.Add("User-Agent", appName);

                // Add authorization header with the access token
                client.DefaultRequestHeaders.Add("Authorization", $"Bearer {accessToken}");

                // Network failures, JSON parsing and version parsing all throw into the catch
                // below, so every failure ends in a message box.
                try
                {
                    // Send GET request to GitHub API
                    HttpResponseMessage response = await client.GetAsync(apiUrl);

                    // Check if the request was successful
                    if (response.IsSuccessStatusCode)
                    {
                        // Parse the JSON response to get information about the latest release
                        string result = await response.Content.ReadAsStringAsync();

                        // Extract relevant information from the response (e.g., version number)
                        bool updateAvailable = IsUpdateAvailable(result);

                        if (updateAvailable)
                        {
                            // Notify the user about the update or perform necessary actions
                            NotifyUserOfUpdate();
                        }
                        else
                        {
                            MessageBox.Show("No updates available.", "Update Check");
                        }
                    }
                    else
                    {
                        MessageBox.Show($"Error: {response.StatusCode}", "Error");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"An error occurred: {ex.Message}", "Error");
                }
            }
        }

        /// <summary>
        /// Throws when tag_name is missing or when the tag, after its leading letters, is not two
        /// to four dot-separated numbers; the caller's catch reports it. Example: tag "v0.2"
        /// becomes "0.2", which is greater than 0.0.1, so this returns true.
        /// </summary>
        private bool IsUpdateAvailable(string releaseInfo)
        {
            // Parse the JSON response
            JObject json = JObject.Parse(releaseInfo);

            // Extract the version number of the latest release
            string latestVersion = json["tag_name"]?.ToString();

            // Get the current version of the application
            string currentVersion = GetCurrentApplicationVersion();

            // Compare versions by number, past a leading letter prefix such as "v"
            return new Version(new string(latestVersion.SkipWhile(char.IsLetter).ToArray())) > new Version(currentVersion);
        }

        private void NotifyUserOfUpdate()
        {
            // Notify the user about the update
            MessageBox.Show("Update is available!", "Update Notification");
        }

        /// <summary>
        /// Must stay a string that System.Version can parse, since it is compared against the
        /// release tag.
        /// </summary>
        private string GetCurrentApplicationVersion()
        {
            return "0.0.1";
        }
        private void UploadButton_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new WikiSelectionDialog();
            var result = dialog.ShowDialog();

            // ShowDialog returns false when the dialog is closed without a choice, so nothing
            // opens then.
            if (result == true)
            {
                switch (dialog.SelectedWiki)
                {
                    case Wiki.ShortsWars:
                        OpenWebPage("http://shorts-wars.fandom.com/wiki/Special:Upload", "Shorts Wars Wiki");
                        break;
                    case Wiki.ShortsWarsFanon:
                        OpenWebPage("http://shorts-wars-arg-fanon.fandom.com/wiki/Special:Upload", "Shorts Wars Fanon Wiki");                        break;
                }
            }
        }

        /// <summary>
        /// Failures to start the browser are reported with the wiki's name instead of escaping the
        /// click handler.
        /// </summary>
        private void OpenWebPage(string url, string wikiName)
        {
            try
            {
            Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An error occurred while opening {wikiName}: {ex.Message}", "Error");
            }
        }
    }
}
