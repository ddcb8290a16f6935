using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// Device List generator
    /// </summary>
    public interface IDeviceListGenerator : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Generate list of used device (current debug support only)
        /// </summary>
        HashSet<ulong> GenerateUsedDeviceList(string deviceString, List<ulong> prgPouList);

        /// <summary>
        /// Generate list of Devices
        /// </summary>
        List<IDeviceListRecord> GenerateDeviceList(string deviceString, List<ulong> prgPouList, bool isSafetyDevice, DeviceListDisplayMode mode);
    }

    /// <summary>
    /// Filter by Used or Unused
    /// </summary>
    public enum DeviceListDisplayMode
    {
        All,
        Used,
        Unused
    }

    /// <summary>
    /// Device List record
    /// </summary>
    public interface IDeviceListRecord
    {
        string GetNormalizeName();
        string GetComment();
    }

    /// <summary>
    /// Device search
    /// </summary>
    public interface IDeviceSearch : System.IDisposable
    {
        /// <summary>
        /// Set search direction
        /// </summary>
        int SearchDirection { set; }
        /// <summary>
        /// Set Search 1 word mode (valid for x:xxx only)
        /// </summary>
        bool EnableMultipleWord { set; }
        /// <summary>
        /// Set Enable Digit word mode (valid for x only)
        /// </summary>
        bool EnableDigit { set; }
        bool EnableDeviceCommentLinking { set; }
        ulong DeviceRange { set; }
        /// <summary>
        /// single search
        /// </summary>
        void Search(ref Tuple<IResultRecord, string> result, string searchFor, ulong searchForElemId, string startPos, string endPos);

        /// <summary>
        /// search all
        /// </summary>
        List<Tuple<ulong, string, string>> SearchAll(string searchFor, List<ulong> searchForElemIds);
        /// <summary>
        /// Replace
        /// </summary>
        Tuple<IResultRecord, string> Replace(string searchFor, string replacwith, ulong searchForElemId, string startPos, string endPos);

        /// <summary>
        /// Replace all
        /// </summary>
        IResultLocalList ReplaceAll(string searchFor, string replacewith, List<ulong> searchForElemIds, FindReplaceLangOption replaceOption);
    }

    /// <summary>
    /// Device search generator
    /// </summary>
    public interface IDeviceSearchGenerator : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Generate Device search object
        /// </summary>
        IDeviceSearch Generate();

    }

    /// <summary>
    /// DTV search
    /// </summary>
    public interface IDtvSearch : System.IDisposable
    {
        /// <summary>
        /// Get DTV list based on specified fb program list
        /// </summary>
        /// <param name="usedFbdPrgPouBodyList">FB program list</param>
        /// <param name="dtvList">retrieve data</param>
        bool GetDtvList(List<ulong> usedFbdPrgPouBodyList, ref List<DtvInformation> dtvList);
    }

    /// <summary>
    /// DTV search generator
    /// </summary>
    public interface IDtvSearchGenerator : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Returns a new IDtvSearch that the caller disposes.
        /// </summary>
        IDtvSearch Generate();

    }
}
