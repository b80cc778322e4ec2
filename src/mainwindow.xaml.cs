/*
 * Hosts the main window. Below Windows major version 10 it shows a message and closes; otherwise
 * it binds and groups the items from AntiSpyManager, localizes its texts and picks a German or
 * English banner. After the first render it may offer a system restore point, created over WMI on
 * a BackgroundWorker while a progress overlay is shown. An action popup, filled in code, lets the
 * user set every item to its optimal value, to false or to true after a Yes/No confirmation. A
 * successful run shows a blur overlay that a button hides, and the banner and social icons open
 * localized web addresses.
 */
using System;

namespace AntiSpy
{
    using System.Windows;
    using Classes;
    using Interfaces;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Management;
    using System.Windows.Input;

    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created only when the OS check passes. It serves as the DataContext, and its AntiSpyList
        /// is what the three bulk-setting methods iterate, so those methods rely on it being set.
        /// </summary>
        private AntiSpyManager spyManager;

        /// <summary>
        /// Set when the OS check fails, so the rest of the constructor is skipped once Close has
        /// been called.
        /// </summary>
        private bool isClose = false;

        /// <summary>
        /// Each member matches one entry built in createActionComboBox and one confirmation text in
        /// ActionPopup_SelectionChanged.
        /// </summary>
        private enum Actions : int { Recommend = 0, DeleteAll = 1, DefaultSettings = 2 }

        public MainWindow()
        {
            InitializeComponent();

            // The restore-point question is tied to ContentRendered, so it appears only after the
            // window's content has been drawn, not during construction.
            ContentRendered += new EventHandler(MainWindow_ContentRendered);

            OperatingSystem os = Environment.OSVersion;
            // Only the major number is compared, so any 10.x passes, while 6.3, for example, fails
            // and leads to the message.
            if(os.Version.Major < 10)
            {
                MessageBox.Show(LanguageManager.getValueFromKey("lang.onlySupportWin10.message"),
                        LanguageManager.getValueFromKey("lang.onlySupportWin10.caption"),
                        MessageBoxButton.OK,
                        MessageBoxImage.Information);
                this.isClose = true;
                this.Close();
            }

            if (!this.isClose)
            {
                this.ResizeMode = ResizeMode.CanMinimize;

                this.Title = Codeman.ApplicationName;

                // create SpyItems
                this.spyManager = new AntiSpyManager();
                this.DataContext = this.spyManager;
                // The list's rows are grouped under their Header (the GroupStyle in the XAML).
                AntiSpyList.Items.GroupDescriptions.Add(new PropertyGroupDescription("Header"));

                // Only the culture name de-DE, compared case-insensitively, selects German assets;
                // every other language falls back to English. The link handlers below use the same
                // test.
                if (LanguageManager.getLanguage().ToLower().Equals("de-de"))
                {
                    AshBanner.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Resources/footer_ad_de.png", UriKind.RelativeOrAbsolute));
                } else
                {
                    AshBanner.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("Resources/footer_ad_en.png", UriKind.RelativeOrAbsolute));
                }
                

                // The window width follows the chosen banner image's width, and the CanMinimize
                // mode set above keeps the user from resizing it.
                this.Width = AshBanner.Source.Width;

                createActionComboBox();

                BlurMessageButton.ToolTip = LanguageManager.getValueFromKey("lang.blurMessageClose");
                BlurMessageButton.Content = LanguageManager.getValueFromKey("lang.blurMessageText");

                ProgressLabel.Text = LanguageManager.getValueFromKey("lang.progressMessageText");

                // Leaving either the icon or the popup closes the popup only when the pointer is
                // not over the other, so moving from the icon into the popup keeps it open.
                ActionPopup.MouseLeave += ActionPopup_MouseLeave;
                ActionImage.MouseLeave += ActionImage_MouseLeave;
            }
        }

        private void ActionImage_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!ActionPopup.IsMouseOver)
            {
                closePopUp();
            }
        }

        private void ActionPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!ActionImage.IsMouseOver)
            {
                closePopUp();
            }
        }

        private void MainWindow_ContentRendered(object sender, EventArgs e)
        {
            // Any result of zero or less is treated as not yet done and leads to the restore-point
            // prompt.
            int firstStart = RegistryHelper.GetBoolValue(Codeman.WindowsRegistryKey, "FirstStart", false, true);
            if (firstStart <= 0)
            {
                MessageBoxResult dlgResult = MessageBox.Show(LanguageManager.getValueFromKey("lang.createrestorepoint.message"),
                                                LanguageManager.getValueFromKey("lang.createrestorepoint.caption"),
                                                MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (dlgResult == MessageBoxResult.Yes)
                {
                    createRestorePoint();
                }
                else
                {
                    // Declining writes the FirstStart value right away, which is the same call a
                    // successful restore point makes.
                    RegistryHelper.CreateFirstStartValue(Codeman.WindowsRegistryKey, "FirstStart", true);
                }
            }
        }

        private void createRestorePoint()
        {
            // create restore point
            BackgroundWorker worker = new BackgroundWorker();
            // Completed is hooked before RunWorkerAsync. BackgroundWorker raises it on the thread
            // that started the worker, so collapsing the overlay there touches the UI from its own
            // thread.
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);

            // The progress overlay is shown before the work starts and is hidden only in
            // worker_RunWorkerCompleted. Because DoWork catches every exception, that handler
            // still runs after a failure.
            ProgressGrid.Visibility = Visibility.Visible;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// erstellt einen Systemwiederherstellungspunkt
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Create Restore Point
                ManagementScope mgmtScope = new ManagementScope(@"\\localhost\root\default");
                System.Management.ManagementPath mgmtPath = new System.Management.ManagementPath("SystemRestore");
                ObjectGetOptions objectGetOptions = new ObjectGetOptions();
                ManagementClass processClass = new ManagementClass(mgmtScope, mgmtPath, objectGetOptions);

                ManagementBaseObject inParams = processClass.GetMethodParameters("CreateRestorePoint");
                inParams["Description"] = Codeman.ApplicationName;
                inParams["RestorePointType"] = 12;
                inParams["EventType"] = 100;

                ManagementBaseObject outParams = processClass.InvokeMethod("CreateRestorePoint", inParams, null);

                // A non-zero ReturnValue (restore disabled, for one) means no restore point was
                // made: the catch warns and the flag stays unset, so the next start asks again.
                if (Convert.ToUInt32(outParams["ReturnValue"]) != 0)
                {
                    throw new InvalidOperationException();
                }

                RegistryHelper.CreateFirstStartValue(Codeman.WindowsRegistryKey, "FirstStart", true);
            }
            catch
            {
                MessageBox.Show(LanguageManager.getValueFromKey("lang.createrestorepoint.info.message"),
                        LanguageManager.getValueFromKey("lang.createrestorepoint.info.caption"),
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
            }
        }


        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressGrid.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Picks the confirmation text that matches the action; for a value outside the three it
        /// would stay empty. A No answer leaves execute false, so no setter runs and success stays
        /// false.
        /// </summary>
        private void ActionPopup_SelectionChanged(Actions action)
        {
            bool execute = false;

            string str = string.Empty;
            if (action == Actions.Recommend)
            {
                str = LanguageManager.getValueFromKey("lang.executeDialog.messageRecommend");
            }
            if(action == Actions.DeleteAll)
            {
                str = LanguageManager.getValueFromKey("lang.executeDialog.messageDeselectAll");
            }
            if(action == Actions.DefaultSettings)
            {
                str = LanguageManager.getValueFromKey("lang.executeDialog.messageDefault");
            }

            MessageBoxResult result = MessageBox.Show(str,
                                                LanguageManager.getValueFromKey("lang.executeDialog.caption"),
                                                MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                execute = true;
            }


            bool success = false;

            if (action == Actions.Recommend)
            {
                if(execute)
                {
                    success = SetRecommendSettings();
                }
            }

            if (action == Actions.DeleteAll)
            {
                if(execute)
                {
                    success = DeselectAllSettings();
                }
            }

            if (action == Actions.DefaultSettings)
            {
                if(execute)
                {
                    success = SetDefaultSettings();
                }
            }

            // The blur overlay appears only after a confirmed action whose loop completed without
            // an exception; Button_Click collapses it again.
            if (success)
            {
                BlurGrid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Builds the popup entries in the order Recommend, Deselect, separator, Default. Each
        /// label uses PopupLabelStyle from the window resources, and its click handler closes the
        /// popup before running the action.
        /// </summary>
        private void createActionComboBox()
        {
            ActionLabel.Content = LanguageManager.getValueFromKey("lang.action");

            Label label;

            // first item
            label = new Label();
            label.Content =
                              LanguageManager.getValueFromKey("lang.actionRecommend");
            label.Style = (Style)this.Resources["PopupLabelStyle"];
            label.MouseLeftButtonUp += Recommend_MouseLeftButtonUp;
            ActionPanel.Children.Add(label);

            label = new Label();
            label.Content =
                              LanguageManager.getValueFromKey("lang.actionDeselect");
            label.Style = (Style)this.Resources["PopupLabelStyle"];
            label.MouseLeftButtonUp += DeselectAll_MouseLeftButtonUp;
            ActionPanel.Children.Add(label);

            Separator sep = new Separator();
            sep.Margin = new Thickness(2, 0, 2, 0);
            ActionPanel.Children.Add(sep);

            label = new Label();
            label.Content =
                              LanguageManager.getValueFromKey("lang.actionDefault");
            label.Style = (Style)this.Resources["PopupLabelStyle"];
            label.MouseLeftButtonUp += DefaultSettings_MouseLeftButtonUp;
            ActionPanel.Children.Add(label);
        }

        /// <summary>
        /// set the recomend settings
        /// </summary>
        /// <returns>true/false</returns>
        private bool SetRecommendSettings()
        {
            try
            {
                // Each item takes its own OptimalValue. If a setter throws, the catch returns
                // false, and items already changed keep their new values because nothing is rolled
                // back.
                foreach (IAntiSpyItem item in this.spyManager.AntiSpyList)
                {
                    item.Value = item.OptimalValue;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deselect all settings
        /// </summary>
        /// <returns>true/false</returns>
        private bool DeselectAllSettings()
        {
            try
            {
                foreach (IAntiSpyItem item in this.spyManager.AntiSpyList)
                {
                    // The same loop as SetRecommendSettings, but every item gets a fixed false. A
                    // throw stops it midway, with earlier items already changed.
                    item.Value = false;
                }
            }catch
            {
                return false;
            }
            return true;
        }

        private bool SetDefaultSettings()
        {
            try
            {
                foreach (IAntiSpyItem item in this.spyManager.AntiSpyList)
                {
                    // Default here means every item is set to true. A failure behaves as in the
                    // other two loops, returning false after a partial change.
                    item.Value = true;
                }
            }catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hides the blur overlay that ActionPopup_SelectionChanged shows after a successful
        /// action.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            BlurGrid.Visibility = Visibility.Collapsed;
        }

        #region System Events
        /// <summary>
        /// The German culture gets one link target and every other culture the other. The chosen
        /// address is opened with Process.Start.
        /// </summary>
        private void AshBanner_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string url = string.Empty;
            if (LanguageManager.getLanguage().ToLower().Equals("de-de"))
            {
                // german
                url = "http://linktarget.vendor.example/linktarget/?product=1004&target=shareware&edition=eid=20517";
            }
            else
            {
                // english
                url = "http://linktarget.vendor.example/linktarget/?product=1004&target=shareware&edition=eid=20518";
            }

            if (url.Length > 0)
            {
                Process.Start(url);
            }
        }

        private void Recommend_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            closePopUp();
            ActionPopup_SelectionChanged(Actions.Recommend);
        }

        private void DeselectAll_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            closePopUp();
            ActionPopup_SelectionChanged(Actions.DeleteAll);
        }

        private void DefaultSettings_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            closePopUp();
            ActionPopup_SelectionChanged(Actions.DefaultSettings);
        }

        /// <summary>
        /// Toggles the popup and swaps the icon between the ActionImageIsOpen and
        /// ActionImageIsClose resources. closePopUp does the reverse step for every closing path,
        /// so the icon and the popup state stay in step.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!ActionPopup.IsOpen)
            {
                ActionPopup.IsOpen = true;
                ActionImage.Source = (System.Windows.Media.Imaging.BitmapImage)this.Resources["ActionImageIsOpen"];
            }
            else
            {
                closePopUp();
            }
        }

        private void closePopUp()
        {
            ActionPopup.IsOpen = false;
            ActionImage.Source = (System.Windows.Media.Imaging.BitmapImage)this.Resources["ActionImageIsClose"];
        }

        /// <summary>
        /// Opens a prefilled Twitter post, choosing German or English text and target by the same
        /// de-DE test.
        /// </summary>
        private void Twitter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string url = string.Empty;
            if (LanguageManager.getLanguage().ToLower().Equals("de-de"))
            {
                // german
                url = "https://twitter.com/intent/tweet?text=Schütze%20deine%20Privatsphäre%20%2d%20jetzt%21%20Pelmerel%20AntiSpy%20for%20Windows®%2010%20%23Protectyourprivacy&url=https%3A%2F%2Fwww.vendor.example%2Fde%2Feur%2Fpin%2F1004&original_referer=";
            }
            else
            {
                // english
                url = "https://twitter.com/intent/tweet?text=Protect%20your%20Privacy%20now%21%20Pelmerel%20AntiSpy%20for%20Windows®%2010%20%23Protectyourprivacy&url=https%3A%2F%2Fwww.vendor.example%2Fen%2Fusd%2Fpin%2F1004&original_referer=";
            }

            if (url.Length > 0)
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// Opens the Facebook page for the current language, using the same de-DE test as the
        /// banner.
        /// </summary>
        private void Facebook_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string url = string.Empty;
            if (LanguageManager.getLanguage().ToLower().Equals("de-de"))
            {
                // german
                url = "https://www.facebook.com/ExampleVendorDE";
            }
            else
            {
                // english
                url = "http://www.facebook.com/ExampleVendor";
            }

            if(url.Length > 0)
            {
                Process.Start(url);
            }
        }
        #endregion
    }
}
