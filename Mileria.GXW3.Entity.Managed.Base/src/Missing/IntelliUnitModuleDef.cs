namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Names and values the intelligent-unit module data uses in its profile tables and project data
    /// (auto refresh settings of an intelligent function unit). Each value is the one string the
    /// parameter window writes and the module reads back.
    /// </summary>
    public static class IntelliUnitModuleDef
    {
        /// <summary>Method types of the profile's parameter blocks.</summary>
        public static class ProfileTableInfo
        {
            public static string MethodTypeValueForAutoRef() { return "AutoRefresh"; }
            public static string MethodTypeValueForSynchroRefresh() { return "SynchroRefresh"; }
        }

        /// <summary>Labels and values of the DeviceInfo part.</summary>
        public static class DeviceInfoTableInfo
        {
            public static string LabelNameOfRefreshGroupXY() { return "_RefreshGroupXY"; }
            public static string LabelNameOfRefreshGroupSync() { return "_RefreshGroupSync"; }
            public static string RefreshModeValueForUnitLabel() { return "1"; }
            public static string RefreshGroupXYValueForSameBuffer() { return "0"; }
            public static string RefreshGroupValueForEndRefresh() { return "0"; }
        }

        /// <summary>Part labels of the UI table.</summary>
        public static class UIInfoTableInfo
        {
            public static string PartLabelNameForAutoRef() { return "AutoRefresh"; }
        }

        /// <summary>Project data of the "unit label" auto refresh choice.</summary>
        public static class AutoRefreshInfo
        {
            public static string PrjDataForEnableUnitLabel() { return "1"; }
            public static string PrjDataForEnableUnitLabelLatch() { return "2"; }
            public static string PrjDataForDisableUnitLabel() { return "0"; }
        }
    }
}
