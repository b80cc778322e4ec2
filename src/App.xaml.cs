using System.Globalization;
using System.Windows;
using AntiSpy.Classes;

namespace AntiSpy
{
    /// <summary>
    /// Sets up the UI language before mainwindow.xaml (StartupUri) is created.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            LanguageManager.setLanguage(CultureInfo.CurrentUICulture.Name);
            LanguageManager.CreateDictionary();
        }
    }
}
