/*
 * Wraps one string value under HKCU as an on/off row. Reading asks RegistryHelper for the string
 * and treats anything but "Deny" as on. Writing hands the bool to RegistryHelper and then raises
 * PropertyChanged for Value.
 */
using System.ComponentModel;
using AntiSpy.Interfaces;
using Microsoft.Win32;

namespace AntiSpy.Classes
{
    /// <summary>
    /// A "Deny"/"Allow" string setting in HKCU. It reads off only for "Deny".
    /// </summary>
    public class AntiSpyDenyAllowItem : IAntiSpyItem, INotifyPropertyChanged
    {
        private string registryPath;
        private string valueName;

        public event PropertyChangedEventHandler PropertyChanged;

        public AntiSpyDenyAllowItem(string label, string registryPath, string valueName, string optimalValue, string header)
        {
            this.Label = label;
            this.registryPath = registryPath;
            this.valueName = valueName;
            // Only the exact string "Allow" makes the recommended state on; "Deny" or any other
            // text makes it off.
            this.OptimalValue = optimalValue == "Allow";
            this.Header = header;
        }

        public string Label { get; private set; }

        public string Header { get; private set; }

        public bool OptimalValue { get; private set; }

        public bool Value
        {
            // A missing value also reads on, as the camera row in the settings tests shows.
            get { return RegistryHelper.GetDenyAllowValue(registryPath, valueName, true) != "Deny"; }
            set
            {
                RegistryHelper.SetDenyAllowValue(registryPath, valueName, value);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public bool IsOK
        {
            get
            {
                // Uses the default registry view, unlike AntiSpyIntItem's explicit 64-bit view; a
                // null key means the path is absent.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
                {
                    return key != null;
                }
            }
        }
    }
}
