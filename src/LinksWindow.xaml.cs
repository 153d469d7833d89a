/*
 * A small window with minimize, close and drag handling, a support link, and a proxy settings
 * panel. Clicking the proxy link loads the stored address, user name and password into three text
 * boxes and shows the panel. Update validates all three fields, saves them, hides the panel and
 * runs the live-server check. If that check passes, the update checker window opens and this one
 * closes.
 */
using GrapeCity.Tools.SelleTra.Operations;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.TextFormatting;

namespace GrapeCity.Tools.SelleTra
{
    public partial class LinksWindow : Window
    {
        public LinksWindow()
        {
            InitializeComponent();    
        }

        private void minBtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
            // Environment.Exit ends the process with code 0 right away, without waiting for the
            // dispatcher to finish the shutdown begun above.
            Environment.Exit(0);
        }

        private void SupportBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start(Application.Current.Resources["SprtTktLink"].ToString());
        }
        
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
            {
                try
                {
                    // DragMove throws InvalidOperationException if the left button is no longer
                    // pressed; the empty catch ignores that case.
                    this.DragMove();
                }
                catch { }
            }
        }

        private void ProxySetngsTextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string lProxyAddress;
            string lProxyUserName;
            string lProxyPassword;
            RegistryOps.GetProxySettings(out lProxyAddress, out lProxyUserName, out lProxyPassword);
            prxyUrlBx.Text = lProxyAddress;
            prxyUsrBx.Text = lProxyUserName;
            prxyPsBx.Text = lProxyPassword;
            // Clears error markers and error styles left from an earlier failed update, so the
            // panel always opens in its normal state.
            errorUrl.Visibility = errorUsr.Visibility = errorPsw.Visibility = Visibility.Collapsed;
            prxyUrlBx.Style = prxyUsrBx.Style = prxyPsBx.Style
                   = Application.Current.Resources["licenseTxtStyle"] as Style;
            proxyGrid.Visibility = Visibility.Visible;
        }

        private void prxyMsgBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            proxyGrid.Visibility = Visibility.Collapsed;
        }

        private void Bx_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((TextBox)sender).Style = Application.Current.Resources["licenseTxtStyle"] as Style;
            // Any edit restores the normal style, and the case strings must match the XAML control
            // names or the error marker stays visible.
            switch (((TextBox)sender).Name)
            {
                case "prxyUrlBx":
                    errorUrl.Visibility = Visibility.Collapsed;
                    break;
                case "prxyUsrBx":
                    errorUsr.Visibility = Visibility.Collapsed;
                    break;
                case "prxyPsBx":
                    errorPsw.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        private void UpdateProxyButton_Click(object sender, RoutedEventArgs e)
        {
            bool err = false;

            Uri uriResult;
            // Only an absolute URI passes, so a bare host such as "myproxy" with no scheme is
            // rejected, as is an empty box.
            if (string.IsNullOrEmpty(prxyUrlBx.Text) || !Uri.TryCreate(prxyUrlBx.Text, UriKind.Absolute, out uriResult))
            {
                prxyUrlBx.Style = Application.Current.Resources["licenseTxtErrorStyle"] as Style;
                errorUrl.Visibility = Visibility.Visible;
                err = true;
            }
            if (string.IsNullOrEmpty(prxyUsrBx.Text))
            {
                prxyUsrBx.Style = Application.Current.Resources["licenseTxtErrorStyle"] as Style;
                errorUsr.Visibility = Visibility.Visible;
                err = true;
            }

            if (string.IsNullOrEmpty(prxyPsBx.Text))
            {
                prxyPsBx.Style = Application.Current.Resources["licenseTxtErrorStyle"] as Style;
                errorPsw.Visibility = Visibility.Visible;
                err = true;
            }
            // All three checks run before this return, so every invalid field is marked at once
            // instead of one per click.
            if (err)
            {
                return;
            }            

            // Settings are saved and the panel hidden before the server check, so a failed check
            // keeps the new values while this window stays open.
            RegistryOps.SaveProxySettings(prxyUrlBx.Text, prxyUsrBx.Text, prxyPsBx.Text);
            proxyGrid.Visibility = Visibility.Collapsed;
            if (App.CheckIfLinkLiveServer(false))
            {
                UpdateCheckerWindow lUpdateCheckerWindow = new UpdateCheckerWindow();
                lUpdateCheckerWindow.Show();
                this.Close();
            }
        }
    }
}
