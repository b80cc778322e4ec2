/*
 * Wraps one DWORD in HKCU, or in the 64-bit view of HKLM, as an on/off row. The stored numbers are
 * chosen per setting, so some settings store 1 for on and others store 0. Reading compares the
 * stored number with offValue, writing stores onValue or offValue, and each write raises
 * PropertyChanged for Value.
 */
using System.ComponentModel;
using AntiSpy.Interfaces;
using Microsoft.Win32;

namespace AntiSpy.Classes
{
    /// <summary>
    /// A DWORD setting in HKCU or in HKLM (64-bit view). It reads off only when the registry holds
    /// offValue.
    /// </summary>
    public class AntiSpyIntItem : IAntiSpyItem, INotifyPropertyChanged
    {
        private string registryPath;
        private string valueName;
        /// <summary>
        /// offValue and onValue may be either way round; the lock screen camera and OneDrive rows
        /// in the tests store 1 for off.
        /// </summary>
        private int offValue;
        private int onValue;
        private bool isHKCU;

        public event PropertyChangedEventHandler PropertyChanged;

        public AntiSpyIntItem(string label, string registryPath, string valueName, bool optimalValue, string header, int offValue, int onValue, bool isHKCU)
        {
            this.Label = label;
            this.registryPath = registryPath;
            this.valueName = valueName;
            this.OptimalValue = optimalValue;
            this.Header = header;
            this.offValue = offValue;
            this.onValue = onValue;
            this.isHKCU = isHKCU;
        }

        public string Label { get; private set; }

        public string Header { get; private set; }

        public bool OptimalValue { get; private set; }

        public bool Value
        {
            // The default passed for a missing value is never offValue, so it reads on.
            get { return RegistryHelper.GetBoolValue(registryPath, valueName, offValue == 0, isHKCU) != offValue; }
            set
            {
                // Example with offValue 1 and onValue 0: setting false writes 1, which then reads
                // off, while any other stored number, such as 2, reads on.
                RegistryHelper.SetBoolValue(registryPath, valueName, value ? onValue : offValue, isHKCU);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public bool IsOK
        {
            get
            {
                RegistryHive hive = isHKCU ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
                // The explicit 64-bit view finds an HKLM key at the same path whether the process
                // runs as 32-bit or 64-bit.
                using (RegistryKey key = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64).OpenSubKey(registryPath))
                {
                    return key != null;
                }
            }
        }
    }
}
