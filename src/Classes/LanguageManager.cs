/*
 * Builds a tag-to-label dictionary from embedded string resources for the chosen language, using
 * en-US where needed. setLanguage must run before CreateDictionary, and both lookup methods need
 * CreateDictionary to have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Collections;

namespace AntiSpy.Classes
{
 internal static class LanguageManager
 {
  static string sLanguage = "";
  public static Dictionary<string, string> dictionary;

  public static void setLanguage(String language)
  {
   sLanguage = language;
  }

  public static string getLanguage() {
   return sLanguage;
  }

  public static void CreateDictionary()
  {
   dictionary = new Dictionary<string, string>();
   // With an empty language the dictionary stays empty, so every lookup returns String.Empty.
   if (sLanguage.Length > 0) {
    String Path = "AntiSpy.Resources.Strings.";
    String sLang = sLanguage;
    String[] names = Assembly.GetExecutingAssembly().GetManifestResourceNames();
    // A missing language resource falls back to en-US; if that is missing too, the dictionary
    // stays empty.
    if (!names.Contains(Path + sLanguage + ".resources"))
    {
     sLang = "en-US"; // Fallback
     if (!names.Contains(Path + "en-US.resources"))
     {
      return;
     }
    }
    ResourceManager rm = new ResourceManager(Path + sLang, Assembly.GetExecutingAssembly());
    ResourceSet resourceSet = rm.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

    ResourceManager rmEn = new ResourceManager(Path + "en-US", Assembly.GetExecutingAssembly());
    ResourceSet resourceSetEn = rmEn.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

    // Only tags present in en-US are added; each takes the selected-language label when one
    // exists, otherwise the en-US label.
    foreach (DictionaryEntry kvp in resourceSetEn)
    {
     String Tag = kvp.Key.ToString();
     String sLabel = resourceSet.GetString(Tag);

     if (sLabel == null)
     {
      sLabel = resourceSetEn.GetString(Tag); // Fallback
     }

     if (sLabel != null)
     {
      // Turns literal backslash-n sequences from the resource into real line breaks.
      sLabel = sLabel.Replace("\\n", "\n");
     }
     sLabel = sLabel.Replace("%ApplicationName%", Codeman.ApplicationName);
     dictionary.Add(Tag, sLabel);
    }
   }
 }

  public static String getValueFromKey(String key) {
   if (dictionary.ContainsKey(key)) {
    return dictionary[key];
   }
   return String.Empty;
  }
  /// <summary>
  /// Scans linearly and returns the first key whose label matches, or String.Empty if none does.
  /// </summary>
  public static String getKeyFromValue(String value) {
   if (dictionary.ContainsValue(value)) {
    foreach (var keyvaluepair in dictionary) {
     if (value.Equals(keyvaluepair.Value)) {
      return keyvaluepair.Key;
     }
    }
   }
   return String.Empty;
  }
 }
}
