/*
 * Holds shared static values, here a registry path for the advertising setting.
 */
using System;
using System.Windows;

namespace AntiSpy {
 internal class Constants {
  public Constants() {
  }
  public static readonly String Registry_Bool_AdvertisingInfo = "HKCU/SOFTWARE/Microsoft/Windows/CurrentVersion/AdvertisingInfo/Enabled";
 }
}
