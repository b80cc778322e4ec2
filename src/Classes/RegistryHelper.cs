/*
 * Reads and writes Windows registry settings as 1/0 integers, Allow/Deny strings, plain strings
 * and a first-start flag. The bool helpers open the 64-bit view of HKLM or HKCU depending on
 * bIsHKCU, while the other helpers always use HKCU.
 */
using System;
using Microsoft.Win32;

namespace AntiSpy.Classes {
 class RegistryHelper {
  /// <summary>
  /// Returns 1 or 0, the default as 1/0 when the key or value is missing, and -1 if reading throws.
  /// </summary>
  public static int GetBoolValue(string registryPath, string sValueName, bool bDefaultValue , bool bIsHKCU) {
   try {
    RegistryKey key = null;
    if (!bIsHKCU) {
     key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(registryPath);
    } else {
     key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).OpenSubKey(registryPath);
    }
    using (key) {
     if (key != null) {
      object o = key.GetValue(sValueName, bDefaultValue ? 1 : 0);
      if (o is int) {
       return (int)o;
      } else {
       var sVal = o as String;
       if (sVal != null) {
        // Any string except "false" (case-insensitive) counts as on, so "False" gives 0 and "yes"
        // gives 1.
        return sVal.ToLower().Equals("false") ? 0 : 1;
       }
      }
     }
    }
    return bDefaultValue ? 1 : 0;
   } catch {
    return -1;
   }
  }

  /// <summary>
  /// Returns the stored string, or "Allow"/"Deny" from the default when missing or not a string, or
  /// null if reading throws.
  /// </summary>
  public static string GetDenyAllowValue(string registryPath, string sValueName, bool bDefaultValue) {
   try {
    String sDefaultValue = bDefaultValue ? "Allow" : "Deny";
    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath)) {
     if (key != null) {
      String sVal = key.GetValue(sValueName, sDefaultValue) as String;
      if(sVal != null) {
       return sVal;
      }
     }
    }
    return sDefaultValue;
   } catch {
    return null;
   }
  }

  /// <summary>
  /// CreateSubKey creates a missing key path; unlike the readers, exceptions reach the caller.
  /// </summary>
  public static void SetBoolValue(String registryPath, String sValueName, int nValue, bool bIsHKCU) {
   RegistryKey key = null;
   if (!bIsHKCU) {
    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(registryPath);
   } else {
    key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).CreateSubKey(registryPath);
   }
   using (key) {
    if (key != null) {
     key.SetValue(sValueName, nValue);
    }
   }
  }

  public static void SetDenyAllowValue(String registryPath, String sValueName, bool bValue) {
   String strValue = bValue ? "Allow" : "Deny";
   using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath)) {
    if (key != null) {
     key.SetValue(sValueName, strValue);
    }
   }
  }

  public static void SetGUID_Value(String registryPath, String sValueName, String sValue) {
   // Opens an existing key for writing and does nothing if the key is absent, unlike the other
   // setters, which create it.
   using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryPath, true)) {
    if (key != null) {
     key.SetValue(sValueName, sValue);
    }
   }
  }

  public static void CreateFirstStartValue(string registryPath, string sValueName, bool bValue) {
   using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath)) {
    if (key != null) {
     // Stores true as 1 and false as 0.
     key.SetValue(sValueName, Convert.ToInt32(bValue));
    }
   }
  }
 }
}
