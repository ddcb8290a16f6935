/*
 * Drives the add-on management dialog by reading add-on data through a controller, checking add-on
 * files picked for installation, and exporting add-on details as tab-separated text. Installed
 * add-ons come as two models, an info list and an extension list, which are paired by index to
 * build either the sortable unit list or the detailed rows. Picked files go through a chain:
 * CheckInstallFile deserializes them into (path, info, extension) tuples, CheckFrameworkVersion
 * drops unsupported ones, CheckGalleRexProduct accepts the batch or rejects it, and
 * UpdateInstallAddOnList merges the survivors into the install dialog list. State shared with the
 * base model includes m_targetMode, m_UnitAddOnList, m_UnitInstallDlgAddOnList and the lazily
 * built m_unalterableAddons cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// Model Class for [Environment]->[AddOn Management] Dialog.
    /// </summary>
    internal class AddOnManagementAppModel : AddOnManagementModel
    {
        /// <summary>
        /// If called dispose method at least once, this class instance is to be True.
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// unalterable addons
        /// </summary>
        protected HashSet<string> m_unalterableAddons = null;

        /// <summary>
        /// Add-on Management Controller reference.
        /// </summary>
        protected IAddOnManagementAppController Controller
        {
            get
            {
                // The base field is cast on every access, so if it holds a controller that does
                // not implement IAddOnManagementAppController, every member that uses Controller
                // throws InvalidCastException.
                return (IAddOnManagementAppController)this.m_AddOnManagementController;
            }
        }

        /// <summary>
        /// Release resource
        /// </summary>
        /// <param name="disposing">true if disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes a second or later Dispose call a no-op, so base.Dispose runs only
            // once per instance.
            if (!this.m_disposed)
            {
                this.m_disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Create a list of UnitAddOn Units
        /// </summary>
        /// <returns>0:succeed -1:failed</returns>
        public override int GetInstallAddOnList()
        {
            ApkInfoJsonModel info;
            ApkExtensionJsonModel extension;
            // The target mode picks the source: App reads environment add-ons and AppValid reads
            // the "Project" add-ons. Any other mode returns -1 before the list is touched.
            switch (this.m_targetMode)
            {
                case TargetMode.App:
                    info = this.Controller.GetEnvironmentAddonInfo();
                    extension = this.Controller.GetEnvironmentAddonExtension();
                    break;
                case TargetMode.AppValid:
                    info = this.Controller.GetProjectAddonInfo("Project");
                    extension = this.Controller.GetProjectAddonExtension("Project");
                    break;
                default:
                    return -1;
            }
            
            // The list is cleared only after a source was chosen, so an unsupported mode leaves
            // the previous contents in place.
            this.m_UnitAddOnList.Clear();

            // Info add-ons and extensions are paired by position. The extension list must have at
            // least as many entries as info.Addons, or indexing past its end throws.
            for (int idx = 0; idx < info.Addons.Count; ++idx)
            {
                ApkInfoJsonModel.CAddons infoAddon = info.Addons[idx];
                // A null path is turned into an empty string because GetAddOnValidStatus calls
                // Contains on it, which would throw on null. The change is written back into the
                // controller's model object.
                if (null == infoAddon.Path)
                {
                    infoAddon.Path = String.Empty;
                }

                CExtension addonInfo = extension.Extensions[idx];
                // A null target unit is stored as an empty string so the unit entry never carries
                // null.
                if (null == addonInfo.TargetUnit)
                {
                    addonInfo.TargetUnit = String.Empty;
                }

                UnitAddOnLibraryDataInfo unitAddon = new UnitAddOnLibraryDataInfo ()
                                                         {
                                                             Info = infoAddon,
                                                             Valid = this.GetAddOnValidStatus (infoAddon.Path),
                                                             TargetUnit = addonInfo.TargetUnit,
                                                             Size = 0,
                                                         };

                this.m_UnitAddOnList.Add(unitAddon);
            }

            this.m_UnitAddOnList.Sort();

            return 0;
        }

        /// <summary>
        /// Add a unit as a target for addon installation.
        /// </summary>
        /// <param name="filePath">Path of the file to select.</param>
        /// <param name="tuples">List of information about converted by ApkInfoJsonModel</param>
        /// <param name="errs">addon file that deserialized failed</param>
        /// <returns>true: Could add the file, false: Failed to add the file.</returns>
        public bool CheckInstallFile(string[] filePath, ref List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> tuples, ref List<string> errs)
        {
            // Only errs is cleared. Successfully read files are appended to whatever tuples
            // already holds.
            errs.Clear();

            foreach (string path in filePath)
            {
                // Check whether it is addon file or not.
                ApkInfoJsonModel info;
                ApkExtensionJsonModel e;
                // A file that fails to deserialize is reported by its file name only and skipped.
                // The rest are still added, so the method can return false while tuples has grown.
                if (!Controller.Deserialize(path, out info, out e))
                {
                    errs.Add(System.IO.Path.GetFileName (path));
                    continue;
                }

                tuples.Add(Tuple.Create(path, info, e));
            }


            // The result is true only when every path deserialized; an empty filePath array also
            // gives true.
            return errs.Count == 0;
        }

        /// <summary>
        /// Check if the selected addons support the FrameworkVersion
        /// </summary>
        /// <param name="tuples">list of UnitAddOn</param>
        /// <param name="errs">addons that not supported the frameworkversion</param>
        /// <returns>true: all addons supported, false: some addons not supported.</returns>
        public bool CheckFrameworkVersion(
            ref List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> tuples,
            ref List<string> errs)
        {
            errs.Clear();

            // Kept tuples go into a new list, which is then assigned to the ref parameter. The
            // caller's variable ends up pointing at the filtered list, while the original list
            // object is left unchanged.
            List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> _tuples =
                new List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>>();

            foreach (Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel> tuple in tuples)
            {
                string path = tuple.Item1;
                ApkExtensionJsonModel e = tuple.Item3;

                // Check the FrameworkVersion
                if (!Controller.IsSupportedFrameworkVersion(e))
                {
                    // Unsupported files are reported by file name. They are left out of the
                    // filtered list rather than stopping the loop.
                    errs.Add(System.IO.Path.GetFileName(path));
                    continue;
                }

                _tuples.Add(tuple);
            }

            tuples = _tuples;

            return errs.Count == 0;
        }

        /// <summary>
        /// Gets the collection of AddOns that don't support supported framework version in the installed add-on.
        /// </summary>
        /// <param name="rootName">TargetUnit of the AddOn you are checking. If the string is empty, all AddOns are checked.</param>
        /// <returns>List of AddOn found</returns>
        public HashSet<string> GetUnsupportedFrameworkVerisonAddons(string rootName)
        {
            // The call is passed straight to the controller; an empty rootName checks every
            // installed add-on.
            return this.Controller.GetUnsupportedFrameworkVerisonAddons(rootName);
        }

        /// <summary>
        /// Rejects the whole batch at the first tuple whose extension list is null, does not hold
        /// exactly one entry, or fails the controller's product check. An empty list returns true.
        /// </summary>
        public bool CheckGalleRexProduct(List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> tuples)
        {
            foreach (Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel> tuple in tuples)
            {
                ApkExtensionJsonModel e = tuple.Item3;
                if (e.Extensions == null || 1 != e.Extensions.Count)
                {
                    return false;
                }

                if (!Controller.IsGalleRexProduct(e))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Update the install Addon List.
        /// </summary>
        /// <param name="filePathList">list of UnitAddOn to be installed.</param>
        /// <returns>True if the actual one change. False if the list have no change.</returns>
        public bool UpdateInstallAddOnList(List<Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel>> filePathList)
        {
            // Becomes true as soon as any tuple is processed, so it is false only for an empty
            // input list.
            bool isListChanged = false;

            foreach (Tuple<string, ApkInfoJsonModel, ApkExtensionJsonModel> tuple in filePathList)
            {
                // Only the first add-on and the first extension of each file are used.
                // CheckGalleRexProduct rejects files whose extension count is not exactly
                // one, but this method does not check it again.
                ApkInfoJsonModel.CAddons info = tuple.Item2.Addons[0];

                // Delete addon with the same name from the list
                for (int idx = 0; idx < this.m_UnitInstallDlgAddOnList.Count; ++idx)
                {
                    // Names are compared with ordinal string equality. Only the first entry with
                    // the same name is removed, because the loop breaks, so picking a new file for
                    // add-on A replaces the old A entry instead of adding a second one.
                    UnitAddOnLibraryInstallDataInfo unitInfo = m_UnitInstallDlgAddOnList[idx];
                    if (info.Name == unitInfo.Info.Name)
                    {
                        this.m_UnitInstallDlgAddOnList.RemoveAt(idx);
                        break;
                    }
                }

                CExtension extension = tuple.Item3.Extensions[0];

                // A null target unit is normalized to an empty string in the deserialized
                // extension object itself.
                if (null == extension.TargetUnit)
                {
                    extension.TargetUnit = String.Empty;
                }

                //Add UnitAddOnLibraryInstallDataInfo to info list
                UnitAddOnLibraryInstallDataInfo altInfo = new UnitAddOnLibraryInstallDataInfo()
                                                              {
                                                                  Info = info,
                                                                  Select = true,
                                                                  Size = 0,
                                                                  TargetUnit = extension.TargetUnit,
                                                                  OpenFilePath = tuple.Item1
                                                              };
                // New entries start selected, and OpenFilePath keeps the full source path needed
                // for the later install.
                this.m_UnitInstallDlgAddOnList.Add(altInfo);

                isListChanged = true;
            }

            //Sort list
            if (isListChanged)
            {
                // The list is sorted only when something was added, so an empty input leaves both
                // the order and the return value unchanged.
                this.m_UnitInstallDlgAddOnList.Sort();
            }

            return isListChanged;
        }

        /// <summary>
        /// Create CSV data. 
        /// </summary>
        /// <param name="szPath">CSV save path.</param>
        /// <returns>successful(true) or failure(false)</returns>
        public override bool CreateCSVFile(string szPath)
        {
            // Any exception while opening, writing, looking up strings or formatting versions is
            // caught and reported as false. A partly written file may remain on disk.
            bool b = true;

            try
            {
                // The file is overwritten rather than appended to and written as UTF-16
                // little-endian. Despite the CSV name, columns are separated by tabs.
                using (StreamWriter sw = new StreamWriter(szPath, false, Encoding.Unicode))
                {
                    string cd1 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName1);
                    string cd2 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName2);
                    string cd3 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName3);
                    string cd4 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName4);
                    string cd5 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName5);
                    string cd6 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName6);
                    string cd7 = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_ClmOuput_ColumnName7);
                    // Header cells are wrapped in square brackets; data rows are not.
                    string header = string.Format("[{0}]\t[{1}]\t[{2}]\t[{3}]\t[{4}]\t[{5}]\t[{6}]", cd1, cd2, cd3, cd4, cd5, cd6, cd7);
                    sw.WriteLine(header);

                    // The rows always come from the environment add-ons, whatever m_targetMode is.
                    foreach (DetailedAddonRow aoinfo in this.GetDetailedAddonList())
                    {
                        string str = string.Empty;
                        if (aoinfo.Valid == true)
                        {
                            str = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_Valid);
                        }
                        else
                        {
                            str = this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_Invalid);
                        }

                        // The column order here must stay in step with the seven header columns:
                        // validity text, name, target unit, version, essential, exclusive, help
                        // text.
                        string row = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", str, aoinfo.AddOnName, aoinfo.TargetUnit, aoinfo.Version, aoinfo.EssentialAddon, aoinfo.ExclusiveAddon, aoinfo.HelpText);
                        sw.WriteLine(row);
                    }
                }
            }
            catch
            {
                b = false;
            }

            return b;
        }

        /// <summary>
        /// Builds one display row per environment add-on, again pairing info and extension entries
        /// by index, and turns the dependency lists into slash-separated text.
        /// </summary>
        public override List<DetailedAddonRow> GetDetailedAddonList()
        {
            List<DetailedAddonRow> list = new List<DetailedAddonRow>();

            ApkInfoJsonModel info = this.Controller.GetEnvironmentAddonInfo();
            ApkExtensionJsonModel extension = this.Controller.GetEnvironmentAddonExtension();

            for (int idx = 0; idx < info.Addons.Count; ++idx)
            {
                ApkInfoJsonModel.CAddons infoAddon = info.Addons[idx];
                CExtension addonInfo = extension.Extensions[idx];

                DetailedAddonRow aoinfo = new DetailedAddonRow();

                // A path counts as disabled here only when it equals "disabled/" exactly; a null
                // path counts as valid.
                aoinfo.Valid = !(infoAddon.Path == "disabled/");
                aoinfo.AddOnName = infoAddon.Name;
                aoinfo.TargetUnit = addonInfo.TargetUnit;
                aoinfo.Version = this.GetDetailedAddonVersion (infoAddon.Version);
                aoinfo.HelpText = this.GetDescriptionText (infoAddon);

                string str = string.Empty;
                // Each essential add-on is joined with "/" and shown as a bare name or as a
                // version range, depending on which of Later and Earlier are set. Whitespace-only
                // values count as unset.
                foreach (ApkInfoJsonModel.CEssentialAddon eaddon in infoAddon.EssentialAddon)
                {
                    if (str != string.Empty)
                    {
                        str += "/";
                    }

                    if(string.IsNullOrWhiteSpace (eaddon.Later) && string.IsNullOrWhiteSpace(eaddon.Earlier))
                    {
                        str += eaddon.Name;
                    }
                    else if(string.IsNullOrWhiteSpace(eaddon.Later))
                    {
                        string earlierVersion = GetSimpleDetailedAddonVersion(eaddon.Earlier);
                        // When only Earlier is set, "1.000" fills the first version slot. For
                        // example, Earlier "2.5" gives the arguments (name, "1.000", "2.005").
                        string upper = "1.000";

                        str += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, upper, earlierVersion);
                    }
                    else if(string.IsNullOrWhiteSpace (eaddon.Earlier))
                    {
                        string laterVersion = GetSimpleDetailedAddonVersion(eaddon.Later);
                        // When only Later is set, "65535.65535" fills the second slot. For
                        // example, Later "1.2.3" gives (name, "1.002", "65535.65535").
                        string lower = "65535.65535";

                        str += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, laterVersion, lower);
                    }
                    else
                    {
                        string laterVersion = GetSimpleDetailedAddonVersion(eaddon.Later);
                        // A single-segment version comes back as the "AddDigits" marker and is
                        // padded here. For example, Later "2" becomes "2.000" and Earlier "3"
                        // becomes "3.65535", so the range spans the whole major version.
                        if ("AddDigits" == laterVersion)
                        {
                            laterVersion = eaddon.Later + ".000";
                        }
                        string earlierVersion = GetSimpleDetailedAddonVersion(eaddon.Earlier);
                        if ("AddDigits" == earlierVersion)
                        {
                            earlierVersion = eaddon.Earlier + ".65535";
                        }

                        str += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, laterVersion, earlierVersion);
                    }
                }
                aoinfo.EssentialAddon = str;

                string str2 = string.Empty;
                // Exclusive add-ons use the same four-way range formatting as essential add-ons,
                // collected in str2.
                foreach (ApkInfoJsonModel.CExclusiveAddon eaddon in infoAddon.ExclusiveAddon)
                {
                    if (str2 != string.Empty)
                    {
                        str2 += "/";
                    }

                    if (string.IsNullOrWhiteSpace(eaddon.Later) && string.IsNullOrWhiteSpace(eaddon.Earlier))
                    {
                        str2 += eaddon.Name;

                    }
                    else if(string.IsNullOrWhiteSpace(eaddon.Later))
                    {
                        string earlierVersion = GetSimpleDetailedAddonVersion(eaddon.Earlier);
                        string upper = "1.000";

                        str2 += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, upper, earlierVersion);
                    }
                    else if (string.IsNullOrWhiteSpace(eaddon.Earlier))
                    {
                        string laterVersion = GetSimpleDetailedAddonVersion(eaddon.Later);
                        string lower = "65535.65535";

                        str2 += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, laterVersion, lower);
                    }
                    else
                    {
                        string laterVersion = GetSimpleDetailedAddonVersion(eaddon.Later);
                        if ("AddDigits" == laterVersion)
                        {
                            laterVersion = eaddon.Later + ".000";
                        }
                        string earlierVersion = GetSimpleDetailedAddonVersion(eaddon.Earlier);
                        if ("AddDigits" == earlierVersion)
                        {
                            earlierVersion = eaddon.Earlier + ".65535";
                        }

                        str2 += string.Format(this.m_stringTable.GetString(GXW3StringID.Dialog_AddOnManagement_VerFormat), eaddon.Name, laterVersion, earlierVersion);
                    }
                }
                aoinfo.ExclusiveAddon = str2;

                list.Add(aoinfo);
            }

            return list;
        }

        /// <summary>
        /// Zero-pads the second dot-separated segment to at least three digits and keeps the other
        /// segments as they are. For example, "1.2.3" gives "1.002.3", "1.1234" stays "1.1234", and
        /// "5" is returned unchanged. A non-numeric second segment makes int.Parse throw.
        /// </summary>
        protected string GetDetailedAddonVersion (string s)
        {
            if (s == null)
            {
                return string.Empty;
            }

            string[] str = s.Split(new char[] { '.' });
            if (str.Length < 2)
            {
                return s;
            }

            str[1] = string.Format("{0:000}", int.Parse(str[1]));
            return string.Join(".", str);
        }

        protected string GetSimpleDetailedAddonVersion(string s)
        {
            if (s == null)
            {
                return string.Empty;
            }

            string[] str = s.Split(new char[] { '.' });
            if (str.Length < 2)
            {
                return "AddDigits";
            }

            str[1] = string.Format("{0:000}", int.Parse(str[1]));
            if (str.Length == 3)
            {
                return string.Join(".", new string[2] { str[0], str[1] });
            }
            else if (str.Length == 4)
            {
                return string.Join(".", new string[2] { str[0], str[1] });
            }
            return string.Join(".", str);
        }

        /// <summary>
        /// Get unalterable addons in the environment addons.
        /// </summary>
        /// <returns>unalterable addons</returns>
        public HashSet<string> GetUnalterableAddons()
        {
            // The set is built on the first call and then reused for the life of the instance, so
            // later changes to the environment extensions are not picked up. Callers receive the
            // cached instance itself, so changing it changes the cache.
            if (m_unalterableAddons != null)
            {
                return m_unalterableAddons;
            }

            m_unalterableAddons = new HashSet<string>();
            foreach (CExtension addon in Controller.GetEnvironmentAddonExtension().Extensions)
            {
                // Only extensions flagged Unalterable add their Name; duplicate names collapse in
                // the set.
                if (addon.Unalterable)
                {
                    m_unalterableAddons.Add(addon.Name);
                }
            }

            return m_unalterableAddons;
        }

        /// <summary>
        /// Change the priority of the addon being used in the Unit target.
        /// </summary>
        /// <returns>0:succeed -1:failed</returns>
        public override int ChangeAddOnStateForUnit()
        {
            // Sends the current communication info list for the "Project" root, whatever
            // m_targetMode is, and turns the controller's bool into 0 or -1.
            if (!this.Controller.ChangeAddOnStateForApp(this.m_UnitAddOnCommunicationInfoList, "Project"))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Validity of Get Addon
        /// </summary>
        /// <param name="addonPath">Addon Path for Valid or Invalid Judgment</param>
        /// <returns>boolean success or failure</returns>
        protected override bool GetAddOnValidStatus(string addonPath)
        {
            bool valStatus = false;
            // The test is a case-sensitive substring match, so any path containing "disabled/"
            // anywhere counts as invalid. A null path would throw.
            string disabled = "disabled/";

            if (addonPath.Contains(disabled))
            {
                valStatus = false;
            }
            else
            {
                valStatus = true;
            }

            return valStatus;
        }

        /// <summary>
        /// Extract ValidatedMcLibraries from AppMcLibraries in the target unit
        /// </summary>
        /// <param name="valMcLibs">Validated List</param>
        /// <param name="invMcLibs">Invalid List</param>
        /// <returns>0:succeed -1:failed</returns>
        public int GetValidatedMcLibrary(out List<McLibrary> valMcLibs, out List<McLibrary> invMcLibs)
        {
            // Both out lists come from the controller for the "Project" root, and the bool result
            // is turned into 0 or -1.
            if (!this.Controller.GetValidatedMcLibrary("Project", out valMcLibs, out invMcLibs))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Duplication confirmation of MC parts Display Name in the target unit
        /// </summary>
        /// <param name="valMcLibs">Validated list of MC Parts</param>
        /// <param name="namelist">displayName list duplicated parts</param>
        /// <returns>true:duplicated false:not duplicated</returns>
        public bool GetDuplicatedMCPartsNameInfo(List<McLibrary> valMcLibs, List<string> namelist)
        {
            // namelist is passed through to the controller as a list object; the returned bool
            // reports whether duplicated display names were found.
            return this.Controller.GetDuplicatedMCPartsNameInfo(valMcLibs, namelist);
        }

        /// <summary>
        /// Eextraction of Environment Addon Information
        /// </summary>
        public int InitializeEnvironmentAddon()
        {
            // The controller's bool result is turned into the 0 / -1 convention used by the other
            // model methods.
            if (!this.Controller.InitializeEnvironmentAddon())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reflection Addon Next Valid State in Project Data Set
        /// </summary>
        public int ReturnAddOnState(List<string> dataInfoList)
        {
            // Applies dataInfoList to the "Project" root through the controller and returns -1 on
            // failure, 0 on success.
            if (!this.Controller.ReturnAddOnState(dataInfoList, "Project"))
            {
                return -1;
            }
            
            return 0;
        }
    }
}
