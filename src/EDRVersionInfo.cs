#region Using directives

using System;
#endregion

namespace BelneLia.EDR
{
    /// <summary>
    /// These are const, so callers compile their values in. Rebuild every assembly that reads one
    /// after changing it.
    /// </summary>
    class EDRVersionInfo
    {
        public const string CompanyName = "Northwind Software, Inc.";
        public const string LegalTrademark = "Northwind is a registered trademark of Northwind Software, Inc.";
        public const string LegalCopyright = "Copyright © Northwind Software, Inc. 2008-2020";
        public const string ProductName = "Exchanger Design & Rating";
        public const string VisibleVersionName = "V12";
        public const Int16 CopyrightFrom = 2008;
        public const Int16 CopyrightTo = 2020;

        //This is the needed information for the Help menu > About box
        public const string FileVersion = "38.0.0.380";
        //This is the build only - $(ProjectVerMajor).$(ProjectVerMinor).0.$(TimerBasedBuild)

        // This is needed to populate the regsitry - it consists of product name and visilbe version name (name on Release bulletin)
        public const string registryKeyPath = "Software\\BelneLia\\B-JAC\\13.2";
        public const string InternalVersion = "38.0";
    }
}
