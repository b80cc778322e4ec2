using System.Windows;

namespace AntiSpy
{
    /// <summary>
    /// Manager Klasse für allgemeine Produktinformationen
    /// </summary>
    public static class Codeman
    {
        #region Version Constrant
        /// <summary>
        /// Declared in maturity order, so the implicit values run from 0 for Unstable to 6 for
        /// Stable. Reordering or inserting members changes any comparison or stored number.
        /// </summary>
        public enum VersionStates
        {
            Unstable,
            Alpha,
            Beta,
            RC1,
            RC2,
            RC3,
            Stable
        }
        #endregion

        #region Variablen

        /// <summary>
        /// Enthält den aktuellen Zustand einer Programmversion
        /// </summary>
        public static VersionStates VersionState = VersionStates.Stable;

        /// <summary>
        /// Enthält die Produktnummer des Produkts. Diese wird für Update und Feedback Downloads benutzt
        /// </summary>
        public static string ProductNumber = "1004";

        /// <summary>
        /// Enthält den Produktnamen ohne Sonderzeichen, Marken oder gleichwertigen Stempeln
        /// </summary>
        public static string ObjectName = "AntiSpy";

        /// <summary>
        /// Enthält den Modulnamen des Produkts
        /// </summary>
        public static string ModuleName = "AntiSpy";

        /// <summary>
        /// Enthält die Kurzversion des Projekts wie Sie für interne Vergleich an das UpdatePortal übertragen und hier bezogen wird
        /// </summary>
        public static string VersionShort = "1.0.2";

        /// <summary>
        /// Enthält die komplette Installationsversion wie Sie für interne Vergleich an das UpdatePortal übertragen und hier bezogen wird
        /// </summary>
        public static string VersionLong = "1.0.2.2 (1004)";

        /// <summary>
        /// Enthält die Kurzversion der aktuellsten Release des Produkts wie disese für Update Downloads benutzt werden
        /// </summary>
        public static string UpdateVersionShort = "1.0.2";

        /// <summary>
        /// Enthält die Kurzversion des Projekts
        /// </summary>
        public static string DisplayVersionShort = "1.0.2";

        /// <summary>
        /// Enthält die komplette Installationsversion
        /// </summary>
        public static string DisplayVersionLong = "1.0.2.2 (1004)";

        /// <summary>
        /// Enthält den namen welcher zum Ablegen der Installationsdateien und regsitry keys verwendet wurde
        /// </summary>
        public static string WindowsRegistryKey = @"Software\Pelmerel\Pelmerel AntiSpy for Windows® 10";
        /// <summary>
        /// Must equal WindowsRegistryKey without its leading "Software\" segment. Change both
        /// together. The path contains the ® character, so it is not plain ASCII.
        /// </summary>
        public static string WindowsRegistryKeyNoSoftware = @"Pelmerel\Pelmerel AntiSpy for Windows® 10";

        /// <summary>
        /// Enthält den name die installierten Version
        /// </summary>
        public static string ApplicationName = "Pelmerel AntiSpy for Windows® 10";
        /// <summary>
        /// Must equal ApplicationName with all spaces removed. Change both together.
        /// </summary>
        public static string ApplicationNameNoSpace = "PelmerelAntiSpyforWindows®10";

        /// <summary>
        /// Enthält der Copyright Inhaber der installierten Version
        /// </summary>
        public static string ApplicationCompany = "Pelmerel";

        /// <summary>
        /// Enthält den Copyright Text der installierten Version
        /// </summary>
        public static string ApplicationCopyright = "Copyright (C) 2008-2016 Pelmerel Technology GmbH Co. KG";
        #endregion
    }
}
