using System;
using System.Collections.Generic;
using AntiSpy.Classes;
using Microsoft.Win32;
using Xunit;

// The tests share LanguageManager's dictionary and the registry, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AntiSpy.Tests
{
    /// <summary>
    /// Sets the English texts up as the start does, and removes on Dispose every key that a test
    /// created, from the topmost one that did not exist before.
    /// </summary>
    public abstract class RegistryTest : IDisposable
    {
        private readonly List<Tuple<RegistryHive, string>> created = new List<Tuple<RegistryHive, string>>();

        protected RegistryTest()
        {
            LanguageManager.setLanguage("en-US");
            LanguageManager.CreateDictionary();
        }

        protected static RegistryKey Hive(RegistryHive hive)
        {
            return RegistryKey.OpenBaseKey(hive, RegistryView.Registry64);
        }

        protected void Track(RegistryHive hive, string path)
        {
            string[] parts = path.Split('\\');
            for (int i = 1; i <= parts.Length; i++)
            {
                string part = string.Join("\\", parts, 0, i);
                if (Hive(hive).OpenSubKey(part) == null)
                {
                    created.Add(Tuple.Create(hive, part));
                    return;
                }
            }
        }

        protected RegistryKey CreateKey(RegistryHive hive, string path)
        {
            Track(hive, path);
            return Hive(hive).CreateSubKey(path);
        }

        protected static object Stored(RegistryHive hive, string path, string name)
        {
            return Hive(hive).OpenSubKey(path).GetValue(name);
        }

        public void Dispose()
        {
            foreach (Tuple<RegistryHive, string> key in created)
            {
                Hive(key.Item1).DeleteSubKeyTree(key.Item2, false);
            }
        }
    }
}
