/*
 * Shows a small window with two buttons, laid out in code; each click records its wiki in
 * SelectedWiki and closes the window with a true result, which callers check from ShowDialog
 * before reading SelectedWiki.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Shorts_Wars
{
    public class WikiSelectionDialog : Window
    {
        /// <summary>
        /// Keeps the enum default, ShortsWars, if the window is closed without a click.
        /// </summary>
        public Wiki SelectedWiki { get; private set; }

        public WikiSelectionDialog()
        {
            InitializeComponent();
        }

        private void ShortsWarsButton_Click(object sender, RoutedEventArgs e)
        {
            // Set the selected wiki and close the dialog
            SelectedWiki = Wiki.ShortsWars;
            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return true.
            DialogResult = true;
        }

        private void ShortsWarsFanonButton_Click(object sender, RoutedEventArgs e)
        {
            // Set the selected wiki and close the dialog
            SelectedWiki = Wiki.ShortsWarsFanon;
            DialogResult = true;
        }

        private void InitializeComponent()
        {
            Button ShortsWarsButton = new Button
            {
                Content = "Shorts Wars Wiki",
                FontSize = 16,
                Background = Brushes.Red,
                Foreground = (Brush)new BrushConverter().ConvertFrom("#FFCFCF"),
                BorderBrush = Brushes.Red,
                BorderThickness = new Thickness(0),
                Margin = new Thickness(5)
            };
            ShortsWarsButton.Click += ShortsWarsButton_Click;

            Button ShortsWarsFanonButton = new Button
            {
                Content = "Shorts Wars Fanon Wiki",
                FontSize = 16,
                Background = Brushes.Red,
                Foreground = (Brush)new BrushConverter().ConvertFrom("#FFCFCF"),
                BorderBrush = Brushes.Red,
                BorderThickness = new Thickness(0),
                Margin = new Thickness(5)
            };
            ShortsWarsFanonButton.Click += ShortsWarsFanonButton_Click;

            StackPanel stackPanel = new StackPanel();
            stackPanel.Children.Add(ShortsWarsButton);
            stackPanel.Children.Add(ShortsWarsFanonButton);

            Content = stackPanel;
            Title = "Wiki Selection";
            Height = 150;
            Width = 300;
        }
    }
}
