/*
 * Runs AntiSpyManager against real registry keys. Each test creates only the keys it needs through
 * RegistryTest, which deletes them on Dispose. It then builds the list and checks which rows
 * appear, their order, labels and read values, what switching writes, how many change events fire,
 * and the first-start record. Labels are compared through LanguageManager, so expectations follow
 * the English dictionary that the base constructor loads.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AntiSpy.Classes;
using AntiSpy.Interfaces;
using Microsoft.Win32;
using Xunit;

namespace AntiSpy.Tests
{
    public class SettingsTests : RegistryTest
    {
        private const RegistryHive HKCU = RegistryHive.CurrentUser;
        private const RegistryHive HKLM = RegistryHive.LocalMachine;
        /// <summary>
        /// Paths are relative to a hive; each test picks HKCU or HKLM in its CreateKey call.
        /// </summary>
        private const string AdvertisingInfo = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\AdvertisingInfo";
        private const string Cortana = "SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search";
        private const string Location = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{BFA794E4-F964-4FDB-90F6-51056BFE4B44}";
        private const string Camera = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{E5323777-F976-4f5b-9B55-B94699C46E44}";
        private const string InputPersonalization = "SOFTWARE\\Microsoft\\InputPersonalization";
        private const string LockScreen = "SOFTWARE\\Policies\\Microsoft\\Windows\\Personalization";
        private const string OneDrive = "SOFTWARE\\Policies\\Microsoft\\Windows\\OneDrive";
        private const string DenyGP = "System\\CurrentControlSet\\Control\\Storage\\EnabledDenyGP";

        /// <summary>
        /// Turns language keys into the current texts, so the expected labels match whatever the
        /// dictionary holds.
        /// </summary>
        private static string[] Labels(params string[] keys)
        {
            return keys.Select(LanguageManager.getValueFromKey).ToArray();
        }

        [Fact]
        public void ListHoldsTheExistingSettingsInOrderWithTheirRegistryStates()
        {
            CreateKey(HKCU, AdvertisingInfo).SetValue("Enabled", 0);
            CreateKey(HKLM, Cortana);
            CreateKey(HKCU, Location).SetValue("Value", "Deny");
            CreateKey(HKCU, Camera);
            CreateKey(HKCU, InputPersonalization).SetValue("RestrictImplicitTextCollection", 1);
            // An HKCU setting whose key exists only in HKLM is not on this machine.
            CreateKey(HKLM, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\PushNotifications");

            List<IAntiSpyItem> list = new AntiSpyManager().AntiSpyList;

            // Cortana's key is created second, yet its row comes last, so the order is set by the
            // list and not by which keys were created first.
            Assert.Equal(Labels("lang.advertisingInfo", "lang.location", "lang.useCamera", "lang.wcSpeechInkingTyping", "lang.wcEnableCortanaGlobally"),
                list.Select(item => item.Label));
            // Missing values read on: the camera's "Allow", AllowCortana (0,1), and
            // RestrictImplicitInkCollection (1,0), which keeps its group on.
            Assert.Equal(new[] { false, false, true, true, true }, list.Select(item => item.Value));
            // Index 2 is the camera row in the expected order above.
            Assert.Equal(LanguageManager.getValueFromKey("lang.headerCamera"), list[2].Header);
        }

        [Fact]
        public void SwitchingWritesTheOffAndOnValuesAtOnce()
        {
            CreateKey(HKCU, AdvertisingInfo);
            CreateKey(HKLM, LockScreen);
            CreateKey(HKCU, Location);
            CreateKey(HKLM, OneDrive);
            // DenyGP has no row of its own in the labels below, yet its DenyAllGPState value is
            // checked, so switching one of the listed rows writes it too.
            CreateKey(HKLM, DenyGP);
            List<IAntiSpyItem> list = new AntiSpyManager().AntiSpyList;
            Assert.Equal(Labels("lang.advertisingInfo", "lang.location", "lang.lockScreenCamera", "lang.disableMicrosoftOneDrive"),
                list.Select(item => item.Label));

            // Writing off first and then on checks both stored forms starting from empty keys:
            // advertising stores 1 for on, location stores the strings, and the lock screen
            // camera, OneDrive and DenyGP values store 1 for off.
            foreach (bool value in new[] { false, true })
            {
                list.ForEach(item => item.Value = value);

                Assert.Equal(value ? 1 : 0, Stored(HKCU, AdvertisingInfo, "Enabled"));
                Assert.Equal(value ? "Allow" : "Deny", Stored(HKCU, Location, "Value"));
                Assert.Equal(value ? 0 : 1, Stored(HKLM, LockScreen, "NoLockScreenCamera"));
                Assert.Equal(value ? 0 : 1, Stored(HKLM, OneDrive, "DisableFileSyncNGSC"));
                Assert.Equal(value ? 0 : 1, Stored(HKLM, DenyGP, "DenyAllGPState"));
                // Every row then reads back the value just written.
                Assert.All(list, item => Assert.Equal(value, item.Value));
            }
        }

        [Fact]
        public void RecommendedSettingsWriteEachOptimalValueAndNotifyTheSwitch()
        {
            CreateKey(HKCU, AdvertisingInfo);
            CreateKey(HKLM, Cortana);
            CreateKey(HKCU, Location);
            CreateKey(HKCU, Camera);
            CreateKey(HKCU, InputPersonalization);
            CreateKey(HKLM, OneDrive);
            List<IAntiSpyItem> list = new AntiSpyManager().AntiSpyList;
            List<string> changed = new List<string>();
            // Each row is cast to INotifyPropertyChanged; a row type without that interface would
            // make this line throw.
            list.ForEach(item => ((INotifyPropertyChanged)item).PropertyChanged += (sender, e) => changed.Add(e.PropertyName));

            // As the window's Recommended action does.
            list.ForEach(item => item.Value = item.OptimalValue);

            // advertisingInfo, location ("Allow"), useCamera ("Deny"), the speech group,
            // Cortana, the OneDrive group.
            bool[] optimal = { false, true, false, false, true, true };
            Assert.Equal(optimal, list.Select(item => item.OptimalValue));
            Assert.Equal(optimal, list.Select(item => item.Value));
            // Exactly one "Value" per row means a group raises a single event when it sets its
            // children, whose own events are not subscribed here.
            Assert.Equal(Enumerable.Repeat("Value", list.Count), changed);
        }

        [Fact]
        public void FirstStartIsRecordedUnderTheProgramKey()
        {
            // Track records the topmost missing part of the program key, so Dispose deletes
            // whatever CreateFirstStartValue creates.
            Track(HKCU, Codeman.WindowsRegistryKey);
            // Before the record exists, the value reads 0.
            Assert.Equal(0, RegistryHelper.GetBoolValue(Codeman.WindowsRegistryKey, "FirstStart", false, true));

            RegistryHelper.CreateFirstStartValue(Codeman.WindowsRegistryKey, "FirstStart", true);

            Assert.Equal(1, RegistryHelper.GetBoolValue(Codeman.WindowsRegistryKey, "FirstStart", false, true));
        }
    }
}
