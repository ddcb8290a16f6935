/*
 * Checks the add-ons a user has selected for install, uninstall or state change against each
 * add-on's essential (required) and exclusive (conflicting) add-on rules, and asks the user
 * through a modal dialog how to go on when a rule is hit. Initialize hands in the shared list of
 * EssentialExclusiveInfo entries and the model, and creates the string table that the name lists
 * and messages need, so it must run before any check that can prompt. Each public check walks the
 * list and matches rule entries by exact name and an inclusive major.minor range through
 * ExistEssentialAddon or ExistExclusiveAddon. On a hit it formats the rule list and calls
 * ShowMessageEssential or ShowMessageExclusive. The answers change the shared entries: a shown
 * flag stops repeat prompts, a No answer clears Select and restarts the same check, and AllYes or
 * Cancel end the walk and are returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using static Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// Keeps no progress of its own beyond the three protected fields; every check reads and writes
    /// the flags on the entries of m_EeInfoList instead. The state-change checks and both message
    /// methods are virtual, so a subclass can replace the state-change rules or answer prompts
    /// without a dialog, while the protected matching, name-list and flag helpers stay shared by
    /// all checks.
    /// </summary>
    class AddOnEssentialCheck
    {
        #region member

        /// <summary>
        /// string table
        /// </summary>
        protected StringTable m_stringTable;

        /// <summary>
        /// model
        /// </summary>
        protected IAddOnManagementModel m_AddOnManagementModel;

        /// <summary>
        /// EssentialExclusiveInfo List
        /// </summary>
        protected List<EssentialExclusiveInfo> m_EeInfoList;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddOnEssentialCheck()
        {
            // Starts with an empty list, so any check run before Initialize walks nothing and
            // returns Yes without touching the still-null string table or opening a dialog.
            m_EeInfoList = new List<EssentialExclusiveInfo>();
        }

        /// <summary>
        /// Must be called before any check that can reach a prompt or a name list, because the
        /// string table is created only here. The list is stored by reference, so the Select,
        /// ShownMessageEssential, ShownMessageExclusive and NotUse changes made by the checks are
        /// seen by whoever passed it in; calling again swaps in the new list and model, and the
        /// flags already set on reused entries stay set.
        /// </summary>
        public void Initialize(IAddOnManagementModel addOnManagementModel, List<EssentialExclusiveInfo> EeInfoList)
        {
            this.m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            // Passed on unchanged to each EssentialExclusiveCheckMessage dialog that
            // ShowMessageEssential and ShowMessageExclusive create.
            this.m_AddOnManagementModel = addOnManagementModel;
            this.m_EeInfoList = EeInfoList;
        }

        /// <summary>
        /// Essential AddOn for Install/Update
        /// </summary>
        /// <returns></returns>
        public AddOnManagementDialogDefine.EeCheckType CheckEssentialAddonForInstall()
        {
            // Yes is returned when no rule fails or the user answers Yes to every prompt; AllYes,
            // Cancel, or the result of a rerun after No replace it. isBreak carries an ending
            // answer out through the nested loops, and each loop level tests it after its inner
            // loop finishes.
            AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;
            bool isBreak = false;

            // for all AddOn
            foreach (EssentialExclusiveInfo addOnInfo in m_EeInfoList)
            {
                // Only selected entries are checked. Phase one looks for each essential rule of
                // the entry itself among its install combinations and then its active unit
                // combinations; phase two checks the essential rules of each active unit
                // combination of the entry.
                if (addOnInfo.Select)
                {
                    // for Install AddOn
                    if (null != addOnInfo.EssentialAddonList)
                    {
                        // for Essential Addon
                        foreach (CEssentialAddon essentialAddon in addOnInfo.EssentialAddonList)
                        {
                            // In the case of already displayed, the process is interrupted
                            if (addOnInfo.ShownMessageEssential)
                            {
                                // Once the entry has been prompted, earlier in this call, in a
                                // rerun, or in an earlier call on the same list, its remaining
                                // essential rules are skipped, so the user sees at most one
                                // essential prompt per entry.
                                break;
                            }

                            // find EssentialAddon
                            bool find = false;

                            // for Install AddOn combination list
                            foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.InstallCombinationList)
                            {
                                // The rule is met as soon as any install combination matches its
                                // name and range; find keeps the last tested result, so after the
                                // loop it is true only if this break was taken.
                                find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                if (find)
                                {
                                    break;
                                }
                            }

                            // Falls back to the unit combinations of the same entry only when no
                            // install combination met the rule.
                            if (!find)
                            {
                                // for don't Install AddOn combination list
                                // find enable
                                foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                {
                                    // A unit combination counts only when it is Valid and not
                                    // marked NotUse; inactive ones are ignored in this phase.
                                    if (combInfo.Valid && !combInfo.NotUse)
                                    {
                                        find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Neither list meets the rule, so the check fails for this entry
                                // and the entry's whole essential list, not only the failing rule,
                                // is shown to the user.
                                if (!find)
                                {
                                    // can't be found other select AddOn
                                    // Essential Check NG.

                                    // create name list(ex ":Name1version1-version2" string format)
                                    List<string> essentialAddonNameList = this.GetEssentialAddonNameList(addOnInfo.EssentialAddonList);
                                    // Set before the dialog so a rerun after No, or the next pass
                                    // of this rule loop after Yes, does not prompt for this entry
                                    // again.
                                    addOnInfo.ShownMessageEssential = true; // no more processing

                                    // The entry name is passed as both the target and the selected
                                    // name; the operation text shown comes from the string table
                                    // under this id.
                                    AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageEssential(addOnInfo.Name, addOnInfo.Name, essentialAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_INSTALL);
                                    // A Yes answer leaves ret and isBreak as they are, so the walk
                                    // goes on; the next rule of this entry then leaves the loop at
                                    // the shown-flag test.
                                    if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                    {
                                        if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                        {
                                            // AllYes ends the check at once and is returned, so
                                            // later entries are not examined in this call.
                                            ret = result;
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                        {
                                            // No deselects the entry, updates the combination
                                            // flags for its name, then restarts the whole check
                                            // from the first entry; the rerun's answer becomes
                                            // this call's answer. Each rerun needs a No to a new
                                            // prompt and each prompt sets a shown flag, so the
                                            // depth is bounded by the number of entries and unit
                                            // combinations that can still be prompted.
                                            addOnInfo.Select = false;

                                            // Clears NotUse on the first combination with this
                                            // name in both combination lists of every entry,
                                            // before the rerun reads those flags.
                                            this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                            ret = this.CheckEssentialAddonForInstall();
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                        {
                                            // Cancel is returned as is and ends the walk; entries
                                            // already deselected by earlier No answers stay
                                            // deselected.
                                            ret = result;
                                            isBreak = true;
                                        }
                                    }

                                    if (isBreak)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Skips phase two and all later entries once phase one reached an ending
                    // answer.
                    if (isBreak)
                    {
                        break;
                    }

                    // for each Unit AddOn(A or B)
                    foreach (EssentialExclusiveCombinationInfo unitInfo in addOnInfo.UnitCombinationList)
                    {
                        // Phase two looks only at active unit combinations that have not yet shown
                        // an essential prompt.
                        if (unitInfo.Valid && !unitInfo.NotUse)
                        {
                            if (!unitInfo.ShownMessageEssential)
                            {
                                // for Essential Addon
                                if (null != unitInfo.EssentialAddonList)
                                {
                                    // for Essential Addon
                                    foreach (CEssentialAddon essentialAddon in unitInfo.EssentialAddonList)
                                    {
                                        // find EssentialAddon
                                        bool find = false;

                                        // for Install AddOn combination list
                                        foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.InstallCombinationList)
                                        {
                                            // Same search order as phase one: the outer entry's
                                            // install combinations first, then its active unit
                                            // combinations, here for each rule of the unit
                                            // combination.
                                            find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                            if (find)
                                            {
                                                break;
                                            }
                                        }

                                        if (!find)
                                        {
                                            // for don't Install AddOn combination list
                                            // find enable combination
                                            foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                            {
                                                if (combInfo.Valid && !combInfo.NotUse)
                                                {
                                                    find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                                    if (find)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }

                                            // A third search runs only when both earlier ones
                                            // failed, this time over unit combinations that are
                                            // Valid but marked NotUse.
                                            if (!find)
                                            {
                                                // for don't Install AddOn combination list
                                                // find don't enable combination
                                                foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                                {
                                                    if (combInfo.Valid && combInfo.NotUse)
                                                    {
                                                        find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                                        if (find)
                                                        {
                                                            // A hit counts only when the inactive combination
                                                            // carries the outer entry's own name; a hit under
                                                            // any other name is reset to false and the search
                                                            // goes on, so find ends true only through this
                                                            // break.
                                                            if (combInfo.Name == addOnInfo.Name)
                                                            {
                                                                // other selected AddOn include disable AddOn
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                find = false;

                                                            }
                                                        }
                                                    }
                                                }

                                                // In this phase a prompt is raised only when the
                                                // rule is met by an inactive combination named like
                                                // the outer entry; a rule met by no list raises no
                                                // prompt here.
                                                if (find)
                                                {
                                                    // other selected AddOn include disable combination AddOn
                                                    // Essential Check NG.

                                                    // create name list(ex ":Name1version1-version2" string format)
                                                    List<string> essentialAddonNameList = this.GetEssentialAddonNameList(unitInfo.EssentialAddonList);
                                                    // Marks the unit combination, not the outer entry,
                                                    // so other unit combinations of the same entry can
                                                    // still prompt.
                                                    unitInfo.ShownMessageEssential = true; // no more processing

                                                    // Both name arguments are the outer entry's name,
                                                    // while the listed rules are the unit combination's
                                                    // essential list.
                                                    AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageEssential(addOnInfo.Name, addOnInfo.Name, essentialAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_INSTALL);
                                                    if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                                    {
                                                        if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                                        {
                                                            ret = result;
                                                            isBreak = true;
                                                        }
                                                        else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                                        {
                                                            // No deselects the outer entry, not the unit
                                                            // combination, and restarts the check as in phase
                                                            // one.
                                                            addOnInfo.Select = false;

                                                            this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                                            ret = this.CheckEssentialAddonForInstall();
                                                            isBreak = true;
                                                        }
                                                        else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                                        {
                                                            ret = result;
                                                            isBreak = true;
                                                        }
                                                    }

                                                    if (isBreak)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Stops scanning the remaining unit combinations once an answer ended
                            // the check.
                            if (isBreak)
                            {
                                break;
                            }
                        }
                    }
                    // Leaves the entry walk so ret is returned without examining later entries.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Essential AddOn for Uninstall
        /// </summary>
        /// <returns></returns>
        public AddOnManagementDialogDefine.EeCheckType CheckEssentialAddonForUninstall()
        {
            // The uninstall test runs the other way: for each selected entry it looks for an
            // active unit combination whose essential rules name the entry itself within range,
            // that is, a combination that still requires it.
            AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;
            bool isBreak = false;

            // for all AddOn
            foreach (EssentialExclusiveInfo addOnInfo in m_EeInfoList)
            {
                // Unlike the install check, the entry must also be Valid to be examined.
                if (addOnInfo.Select && addOnInfo.Valid)
                {
                    // for each Unit AddOn(A or B)
                    foreach (EssentialExclusiveCombinationInfo unitInfo in addOnInfo.UnitCombinationList)
                    {
                        // Only Valid, active unit combinations that have not yet prompted are
                        // tested.
                        if (unitInfo.Valid && !unitInfo.NotUse)
                        {
                            // In the case of already displayed, the process is interrupted
                            if (!unitInfo.ShownMessageEssential)
                            {
                                // find EssentialAddon
                                bool find = false;

                                // for Essential Addon
                                if (null != unitInfo.EssentialAddonList)
                                {
                                    // for Essential Addon
                                    foreach (CEssentialAddon essentialAddon in unitInfo.EssentialAddonList)
                                    {
                                        // The entry's own name and version are tested against each
                                        // rule; for example entry version "2.10" meets a rule with
                                        // Later "2.00" and no Earlier, because major 2 equals 2
                                        // and minor 10 is not below 0.
                                        find = this.ExistEssentialAddon(essentialAddon, addOnInfo.Name, addOnInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // One hit is enough; the prompt lists the whole essential list of
                                // the unit combination.
                                if (find)
                                {
                                    // create name list(ex ":Name1version1-version2" string format)
                                    List<string> essentialAddonNameList = this.GetEssentialAddonNameList(unitInfo.EssentialAddonList);
                                    // The flag sits on the unit combination, so each unit
                                    // combination prompts at most once, even across reruns.
                                    unitInfo.ShownMessageEssential = true; // no more processing

                                    // Here the unit combination's name is the target and the
                                    // entry's name the selected name, with the uninstall operation
                                    // text.
                                    AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageEssential(unitInfo.Name, addOnInfo.Name, essentialAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_UNINSTALL);
                                    if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                    {
                                        if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                        {
                                            // No deselects the entry being uninstalled and
                                            // restarts the uninstall check from the first entry.
                                            addOnInfo.Select = false;

                                            this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                            ret = this.CheckEssentialAddonForUninstall();
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                    }

                                    if (isBreak)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Ends the entry walk as soon as any unit combination produced an ending
                    // answer.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Essential AddOn for State change
        /// </summary>
        /// <returns></returns>
        virtual public AddOnManagementDialogDefine.EeCheckType CheckEssentialAddonForStateChange()
        {
            // Selected entries split by their Install flag: entries with Install set have their
            // own essential rules looked up among every entry with Install set and then among
            // their active unit combinations; the others get the uninstall-style test on their
            // unit combinations. Being virtual, a subclass may replace the whole check.
            AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;
            bool isBreak = false;

            // for all AddOn
            foreach (EssentialExclusiveInfo addOnInfo in m_EeInfoList)
            {
                // Unselected entries are skipped, but they can still satisfy rules of other
                // entries through the Install search below.
                if (addOnInfo.Select)
                {
                    // Install AddOn
                    if (addOnInfo.Install)
                    {
                        // for Install AddOn
                        if (null != addOnInfo.EssentialAddonList)
                        {
                            // for Essential Addon
                            foreach (CEssentialAddon essentialAddon in addOnInfo.EssentialAddonList)
                            {
                                // In the case of already displayed, the process is interrupted
                                if (addOnInfo.ShownMessageEssential)
                                {
                                    // Leaves the rule loop once this entry has prompted, so it
                                    // prompts at most once.
                                    break;
                                }

                                // find EssentialAddon
                                bool find = false;

                                // for Install AddOn
                                foreach (EssentialExclusiveInfo otherAddOnInfo in m_EeInfoList)
                                {
                                    // Any entry with Install set counts, selected or not and
                                    // including the entry itself; the other entry's own Version is
                                    // compared, not a combination's.
                                    if (otherAddOnInfo.Install)
                                    {
                                        find = this.ExistEssentialAddon(essentialAddon, otherAddOnInfo.Name, otherAddOnInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Only when no installed entry meets the rule are the entry's
                                // active unit combinations searched.
                                if (!find)
                                {
                                    // for don't Install AddOn
                                    // find enable combination
                                    foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                    {
                                        // Same activity filter as in the install check: Valid and
                                        // not NotUse.
                                        if (combInfo.Valid && !combInfo.NotUse)
                                        {
                                            find = this.ExistEssentialAddon(essentialAddon, combInfo.Name, combInfo.Version);
                                            if (find)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Neither search met the rule, so the whole essential list of
                                    // this entry is shown.
                                    if (!find)
                                    {
                                        // can't be found other select AddOn
                                        // Essential Check NG.

                                        // create name list(ex ":Name1version1-version2" string format)
                                        List<string> essentialAddonNameList = this.GetEssentialAddonNameList(addOnInfo.EssentialAddonList);
                                        // Set before the dialog so a rerun or the next rule does
                                        // not prompt again for this entry.
                                        addOnInfo.ShownMessageEssential = true; // no more processing

                                        // Same call as the install case apart from the
                                        // state-change operation text.
                                        AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageEssential(addOnInfo.Name, addOnInfo.Name, essentialAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_STATE_CHANGE);
                                        if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                        {
                                            if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                            {
                                                ret = result;
                                                isBreak = true;
                                            }
                                            else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                            {
                                                // No deselects the entry and restarts the
                                                // state-change check from the first entry.
                                                addOnInfo.Select = false;

                                                this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                                ret = this.CheckEssentialAddonForStateChange();
                                                isBreak = true;
                                            }
                                            else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                            {
                                                ret = result;
                                                isBreak = true;
                                            }
                                        }

                                        if (isBreak)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Not install AddOn

                        // for each Unit AddOn(A or B)
                        foreach (EssentialExclusiveCombinationInfo unitInfo in addOnInfo.UnitCombinationList)
                        {
                            // For entries without Install set, each active unit combination is
                            // checked for essential rules that name the entry itself.
                            if (unitInfo.Valid && !unitInfo.NotUse)
                            {
                                // In the case of already displayed, the process is interrupted
                                if (!unitInfo.ShownMessageEssential)
                                {
                                    // find EssentialAddon
                                    bool find = false;

                                    // for Essential Addon
                                    if (null != unitInfo.EssentialAddonList)
                                    {
                                        // for Essential Addon
                                        foreach (CEssentialAddon essentialAddon in unitInfo.EssentialAddonList)
                                        {
                                            // A hit means the unit combination lists this entry's
                                            // name within range among its essential add-ons.
                                            find = this.ExistEssentialAddon(essentialAddon, addOnInfo.Name, addOnInfo.Version);
                                            if (find)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Prompts once per unit combination, listing all of its
                                    // essential rules.
                                    if (find)
                                    {
                                        // create name list(ex ":Name1version1-version2" string format)
                                        List<string> essentialAddonNameList = this.GetEssentialAddonNameList(unitInfo.EssentialAddonList);
                                        unitInfo.ShownMessageEssential = true; // no more processing
                                       
                                        // The unit combination is the target and the entry the
                                        // selected name, with the state-change operation text.
                                        AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageEssential(unitInfo.Name, addOnInfo.Name, essentialAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_STATE_CHANGE);
                                        if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                        {
                                            if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                            {
                                                ret = result;
                                                isBreak = true;
                                            }
                                            else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                            {
                                                // No deselects the entry and reruns the state-change
                                                // check.
                                                addOnInfo.Select = false;

                                                this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                                ret = this.CheckEssentialAddonForStateChange();
                                                isBreak = true;
                                            }
                                            else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                            {
                                                ret = result;
                                                isBreak = true;
                                            }
                                        }

                                        if (isBreak)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Leaves the entry walk once either branch reached an ending answer.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Exclusive AddOn for Install/Update
        /// </summary>
        /// <returns></returns>
        public AddOnManagementDialogDefine.EeCheckType CheckExclusiveAddonForInstall()
        {
            // Follows the shape of the essential install check, but a rule fires when a matching
            // add-on is present: the entry's exclusive rules against its install combinations and
            // active unit combinations, then each active unit combination's exclusive rules
            // against the entry's own name and version.
            AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;
            bool isBreak = false;

            // for all AddOn
            foreach (EssentialExclusiveInfo addOnInfo in m_EeInfoList)
            {
                // Only selected entries are checked; their exclusive lists are searched first,
                // their unit combinations after.
                if (addOnInfo.Select)
                {
                    // for Install AddOn
                    if (null != addOnInfo.ExclusiveAddonList)
                    {
                        // find ExclusiveAddon
                        bool find = false;

                        // for Exclusive Addon
                        foreach (CExclusiveAddon exclusiveAddon in addOnInfo.ExclusiveAddonList)
                        {
                            // In the case of already displayed, the process is interrupted
                            if (!addOnInfo.ShownMessageExclusive)
                            {
                                // for Install AddOn combination list
                                foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.InstallCombinationList)
                                {
                                    // The first install combination inside the rule's range is a
                                    // conflict; find keeps the last tested result.
                                    find = this.ExistExclusiveAddon(exclusiveAddon, combInfo.Name, combInfo.Version);
                                    if (find)
                                    {
                                        break;
                                    }
                                }

                                // A conflict from any rule ends the rule loop with find still
                                // true, so one conflict is enough to prompt.
                                if (find)
                                {
                                    break;
                                }

                                // for don't Install AddOn combination list
                                // find enable
                                foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                {
                                    // Active unit combinations are searched only after no install
                                    // combination conflicted with this rule.
                                    if (combInfo.Valid && !combInfo.NotUse)
                                    {
                                        find = this.ExistExclusiveAddon(exclusiveAddon, combInfo.Name, combInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Same early exit as for the install combinations, keeping find
                                // true for the prompt below.
                                if (find)
                                {
                                    break;
                                }
                            }
                        }

                        // Only the first conflict found leads to the prompt, and the whole
                        // exclusive list of the entry is shown.
                        if (find)
                        {
                            // victim exist
                            // Exclusive Check NG.

                            // create name list(ex ":Name1version1-version2" string format)
                            List<string> exclusiveAddonNameList = this.GetExclusiveAddonNameList(addOnInfo.ExclusiveAddonList);
                            // Set before the dialog; once set, later calls skip the search for
                            // this entry because every rule fails the shown-flag test.
                            addOnInfo.ShownMessageExclusive = true; // no more processing

                            AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageExclusive(addOnInfo.Name, addOnInfo.Name, exclusiveAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_INSTALL);
                            if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                            {
                                if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                {
                                    ret = result;
                                    isBreak = true;
                                }
                                else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                {
                                    // No deselects the entry and reruns the exclusive install
                                    // check from the first entry.
                                    addOnInfo.Select = false;

                                    this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                    ret = this.CheckExclusiveAddonForInstall();
                                    isBreak = true;
                                }
                                else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                {
                                    ret = result;
                                    isBreak = true;
                                }
                            }
                        }
                    }
                    // Skips the unit combination phase and later entries once an ending answer was
                    // given.
                    if (isBreak)
                    {
                        break;
                    }

                    // for each Unit AddOn(A or B)
                    foreach (EssentialExclusiveCombinationInfo unitInfo in addOnInfo.UnitCombinationList)
                    {
                        // Phase two covers only active unit combinations that have not yet shown
                        // an exclusive prompt.
                        if (unitInfo.Valid && !unitInfo.NotUse)
                        {
                            if (!unitInfo.ShownMessageExclusive)
                            {
                                // find ExclusiveAddon
                                bool find = false;

                                // for Exclusive Addon
                                if (null != unitInfo.ExclusiveAddonList)
                                {
                                    // for Exclusive Addon
                                    foreach (CExclusiveAddon exclusiveAddon in unitInfo.ExclusiveAddonList)
                                    {
                                        // The entry itself is tested against each exclusive rule
                                        // of the unit combination; for example a rule with Earlier
                                        // "1.20" and no Later matches entry "1.05", since major 1
                                        // equals 1 and minor 5 is not above 20.
                                        find = this.ExistExclusiveAddon(exclusiveAddon, addOnInfo.Name, addOnInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // A hit means the unit combination excludes the entry being
                                // installed, so its exclusive list is shown.
                                if (find)
                                {
                                    // victim exist
                                    // Exclusive Check NG.

                                    // create name list(ex ":Name1version1-version2" string format)
                                    List<string> exclusiveAddonNameList = this.GetExclusiveAddonNameList(unitInfo.ExclusiveAddonList);
                                    unitInfo.ShownMessageExclusive = true; // no more processing
                                    // The flag on the unit combination is set before the dialog so
                                    // reruns do not repeat this prompt.
                                    AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageExclusive(unitInfo.Name, addOnInfo.Name, exclusiveAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_INSTALL);
                                    if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                    {
                                        if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                        {
                                            // No deselects the outer entry, not the unit
                                            // combination, and reruns the check.
                                            addOnInfo.Select = false;

                                            this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                            ret = this.CheckExclusiveAddonForInstall();
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                    }

                                    if (isBreak)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Leaves the entry walk so ret is returned at once.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Exclusive AddOn for State change
        /// </summary>
        /// <returns></returns>
        virtual public AddOnManagementDialogDefine.EeCheckType CheckExclusiveAddonForStateChange()
        {
            // Examines only entries that are both selected and have Install set: first their
            // exclusive rules against every entry with Install set and then against their active
            // unit combinations, then each active unit combination's exclusive rules against the
            // entry itself. Being virtual, a subclass may replace it.
            AddOnManagementDialogDefine.EeCheckType ret = AddOnManagementDialogDefine.EeCheckType.Yes;
            bool isBreak = false;

            // for all AddOn
            foreach (EssentialExclusiveInfo addOnInfo in m_EeInfoList)
            {
                // Install AddOn
                if ((addOnInfo.Select) && (addOnInfo.Install))
                {
                    // for Install AddOn
                    if (null != addOnInfo.ExclusiveAddonList)
                    {
                        // find ExclusiveAddon
                        bool find = false;

                        // for Exclusive Addon
                        foreach (CExclusiveAddon exclusiveAddon in addOnInfo.ExclusiveAddonList)
                        {
                            // In the case of already displayed, the process is interrupted
                            if (!addOnInfo.ShownMessageExclusive)
                            {
                                // for Install AddOn
                                foreach (EssentialExclusiveInfo otherAddOnInfo in m_EeInfoList)
                                {
                                    // Includes the entry itself, so a rule naming the entry's own
                                    // name within range will fire against it.
                                    if (otherAddOnInfo.Install)
                                    {
                                        find = this.ExistExclusiveAddon(exclusiveAddon, otherAddOnInfo.Name, otherAddOnInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // One conflict from any installed entry ends the rule loop and
                                // leads to the prompt.
                                if (find)
                                {
                                    break;
                                }

                                // for don't Install AddOn
                                // find enable
                                foreach (EssentialExclusiveCombinationInfo combInfo in addOnInfo.UnitCombinationList)
                                {
                                    // Unit combinations are searched only when no installed entry
                                    // conflicted with this rule.
                                    if (combInfo.Valid && !combInfo.NotUse)
                                    {
                                        find = this.ExistExclusiveAddon(exclusiveAddon, combInfo.Name, combInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (find)
                                {
                                    break;
                                }
                            }
                        }

                        // find still holds the conflict from whichever search broke out, so the
                        // entry's whole exclusive list is shown.
                        if (find)
                        {
                            // victim exist
                            // Exclusive Check NG.

                            // create name list(ex ":Name1version1-version2" string format)
                            List<string> exclusiveAddonNameList = this.GetExclusiveAddonNameList(addOnInfo.ExclusiveAddonList);
                            addOnInfo.ShownMessageExclusive = true; // no more processing

                            // Same call as the install case apart from the state-change operation
                            // text.
                            AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageExclusive(addOnInfo.Name, addOnInfo.Name, exclusiveAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_STATE_CHANGE);
                            if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                            {
                                if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                {
                                    ret = result;
                                    isBreak = true;
                                }
                                else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                {
                                    // No deselects the entry and restarts the state-change
                                    // exclusive check from the first entry.
                                    addOnInfo.Select = false;

                                    this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                    ret = this.CheckExclusiveAddonForStateChange();
                                    isBreak = true;
                                }
                                else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                {
                                    ret = result;
                                    isBreak = true;
                                }
                            }
                        }
                    }
                    if (isBreak)
                    {
                        break;
                    }

                    // for each Unit AddOn(A or B)
                    foreach (EssentialExclusiveCombinationInfo unitInfo in addOnInfo.UnitCombinationList)
                    {
                        if (unitInfo.Valid && !unitInfo.NotUse)
                        {
                            if (!unitInfo.ShownMessageExclusive)
                            {
                                // find ExclusiveAddon
                                bool find = false;

                                // for Exclusive Addon
                                if (null != unitInfo.ExclusiveAddonList)
                                {
                                    // for Exclusive Addon
                                    foreach (CExclusiveAddon exclusiveAddon in unitInfo.ExclusiveAddonList)
                                    {
                                        // The entry's own name and version are tested against the
                                        // unit combination's exclusive rules.
                                        find = this.ExistExclusiveAddon(exclusiveAddon, addOnInfo.Name, addOnInfo.Version);
                                        if (find)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (find)
                                {
                                    // victim exist
                                    // Exclusive Check NG.

                                    // create name list(ex ":Name1version1-version2" string format)
                                    List<string> exclusiveAddonNameList = this.GetExclusiveAddonNameList(unitInfo.ExclusiveAddonList);
                                    unitInfo.ShownMessageExclusive = true; // no more processing

                                    // The unit combination is the target and the entry the
                                    // selected name.
                                    AddOnManagementDialogDefine.EeCheckType result = this.ShowMessageExclusive(unitInfo.Name, addOnInfo.Name, exclusiveAddonNameList, GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_STATE_CHANGE);
                                    if (AddOnManagementDialogDefine.EeCheckType.Yes != result)
                                    {
                                        if (AddOnManagementDialogDefine.EeCheckType.AllYes == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.No == result)
                                        {
                                            // No deselects the outer entry and reruns the check.
                                            addOnInfo.Select = false;

                                            this.UpdateCombinationInfoNotUse(addOnInfo.Name);
                                            ret = this.CheckExclusiveAddonForStateChange();
                                            isBreak = true;
                                        }
                                        else if (AddOnManagementDialogDefine.EeCheckType.Cancel == result)
                                        {
                                            ret = result;
                                            isBreak = true;
                                        }
                                    }

                                    if (isBreak)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }


                    // Ends the entry walk once any prompt gave an ending answer.
                    if (isBreak)
                    {
                        break;
                    }
                }
            }
            return ret;
        }

        #endregion

        #region common
        /// <summary>
        /// find EssentialAddonForCheck
        /// </summary>
        /// <param name="EssentialAddon">example ApkInfo</param>
        /// <param name="AddonName">EssentialAddon</param>
        /// <param name="AddonVersion">EssentialAddon version</param>
        /// <returns></returns>
        protected bool ExistEssentialAddon(CEssentialAddon EssentialAddon, string AddonName, string AddonVersion)
        {
            // Matching needs an exact, case-sensitive name match; Later and Earlier then act as
            // inclusive lower and upper bounds compared on major first, then minor, and an absent
            // or empty bound is not tested. Only the first two digit runs of each string count, so
            // "1.2.9" compares as 1.2.
            bool find = false;

            // A null rule never matches, so null items in a rule list are passed over by the
            // callers' loops.
            if (null == EssentialAddon)
                return false;

            if (EssentialAddon.Name == AddonName)
            {
                find = true;

                int addonMajor = 0;
                int addonMinor = 0;
                // AddonVersion must not be null, since the version helpers hand it straight to
                // Regex.Matches; a version with no digits compares as 0.0.
                addonMajor = GetMajorVersion(AddonVersion);
                addonMinor = GetMinorVersion(AddonVersion);
                // Starts true and is only ever cleared by the bound tests, so a rule with no
                // bounds matches any version of that name.
                bool rangeEnable = true;

                // Lower bound example: Later "10.70" with add-on "10.65" gives equal majors 10 and
                // minor 65 below 70, so the range fails; add-on "11.00" passes on the major alone.
                if ((null != EssentialAddon.Later) && ("" != EssentialAddon.Later))
                {
                    int CompMajor = GetMajorVersion(EssentialAddon.Later);
                    int CompMinor = GetMinorVersion(EssentialAddon.Later);

                    if (addonMajor < CompMajor)
                    {
                        rangeEnable = false;
                    }
                    else if (addonMajor == CompMajor)
                    {
                        if (addonMinor < CompMinor)
                        {
                            rangeEnable = false;
                        }
                    }
                }
                // Upper bound example: Earlier "10.70" with add-on "10.70" passes, as neither test
                // is a strict greater-than; "10.71" fails on minor 71 above 70.
                if ((null != EssentialAddon.Earlier) && ("" != EssentialAddon.Earlier))
                {
                    int CompMajor = GetMajorVersion(EssentialAddon.Earlier);
                    int CompMinor = GetMinorVersion(EssentialAddon.Earlier);

                    if (addonMajor > CompMajor)
                    {
                        rangeEnable = false;
                    }
                    else if (addonMajor == CompMajor)
                    {
                        if (addonMinor > CompMinor)
                        {
                            rangeEnable = false;
                        }
                    }
                }

                // A name match outside the range reports not found, so callers see the rule as
                // unmet.
                if (rangeEnable == false)
                {
                    find = false;
                }
            }
            return find;
        }

        /// <summary>
        /// get name list(ex ":Name1version1-version2" string format)
        /// </summary>
        /// <param name="EssentialAddonList">EssentialAddonList</param>
        /// <returns></returns>
        protected List<string> GetEssentialAddonNameList(List<CEssentialAddon> EssentialAddonList)
        {
            // Returns one display string per rule in list order, and an empty list for null input;
            // each string is the shortened name plus a range suffix picked by which bounds are
            // present.
            List<string> nameList = new List<string>();

            if (null == EssentialAddonList)
            {
                return nameList;
            }

            foreach (CEssentialAddon essentialAddon in EssentialAddonList)
            {
                string name = essentialAddon.Name;
                // The raw name is replaced by its shortened form before any suffix is appended.
                name = AddOnManagementUtility.ShortenAddOnName(name);

                // Both bounds present picks the four-argument format, filled with the parsed
                // numbers; for Later "1.05" and Earlier "2.10" the arguments are 1, 5, 2, 10, the
                // leading zero lost by int.Parse. The formats come from the string table, so
                // Initialize must have run.
                if ((null != essentialAddon.Later) && ("" != essentialAddon.Later) 
                    && (null != essentialAddon.Earlier && ("" != essentialAddon.Earlier)))
                {
                    int lMajor = GetMajorVersion(essentialAddon.Later);
                    int lMinor = GetMinorVersion(essentialAddon.Later);
                    int eMajor = GetMajorVersion(essentialAddon.Earlier);
                    int eMinor = GetMinorVersion(essentialAddon.Earlier);

                    string LEString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_LATER_EARLIER),
                                                    lMajor, lMinor, eMajor, eMinor);

                    name += LEString;
                }
                else if ((null != essentialAddon.Later) && ("" != essentialAddon.Later))
                {
                    int CompMajor = GetMajorVersion(essentialAddon.Later);
                    int CompMinor = GetMinorVersion(essentialAddon.Later);

                    string LString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_LATER),
                                                    CompMajor, CompMinor);
                    name += LString;
                }
                else if ((null != essentialAddon.Earlier) && ("" != essentialAddon.Earlier))
                {
                    int CompMajor = GetMajorVersion(essentialAddon.Earlier);
                    int CompMinor = GetMinorVersion(essentialAddon.Earlier);

                    string EString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_EARLIER),
                                                    CompMajor, CompMinor);
                    name += EString;
                }

                // A rule with neither bound adds just the shortened name.
                nameList.Add(name);
            }

            return nameList;
        }

        /// <summary>
        /// Same name and inclusive range test as ExistEssentialAddon, applied to an exclusive rule;
        /// true means the given add-on falls inside the conflict.
        /// </summary>
        protected bool ExistExclusiveAddon(CExclusiveAddon ExclusiveAddon, string AddonName, string AddonVersion)
        {
            bool find = false;
	
	        // A null rule never matches, so it can never raise an exclusive prompt.
	        if ( null == ExclusiveAddon )
		        return false;

	        if (ExclusiveAddon.Name == AddonName)
	        {
		        find = true;

		        int addonMajor = 0;
		        int addonMinor = 0;
                addonMajor = GetMajorVersion(AddonVersion);
                addonMinor = GetMinorVersion(AddonVersion);

		        bool rangeEnable = true;

		        // Lower bound: the add-on is out of range when its major is smaller, or equal with
		        // a smaller minor.
		        if ((null != ExclusiveAddon.Later) && ("" != ExclusiveAddon.Later))
		        {
			        int CompMajor = GetMajorVersion(ExclusiveAddon.Later);
                    int CompMinor = GetMinorVersion(ExclusiveAddon.Later);

			        if ( addonMajor < CompMajor )
			        {
				        rangeEnable = false;
			        }
			        else if ( addonMajor == CompMajor )
			        {
				        if ( addonMinor < CompMinor )
				        {
					        rangeEnable = false;
				        }
			        }
		        }
		        // Upper bound: the add-on is out of range when its major is larger, or equal with
		        // a larger minor.
		        if ((null != ExclusiveAddon.Earlier) && ("" != ExclusiveAddon.Earlier))
		        {
			        int CompMajor = GetMajorVersion(ExclusiveAddon.Earlier);
                    int CompMinor = GetMinorVersion(ExclusiveAddon.Earlier);

			        if ( addonMajor > CompMajor )
			        {
				        rangeEnable = false;
			        }
			        else if ( addonMajor == CompMajor )
			        {
				        if ( addonMinor > CompMinor )
				        {
					        rangeEnable = false;
				        }
			        }
		        }

		        if ( rangeEnable == false )
		        {
			        find = false;
		        }
	        }
	        return find;
        }

        /// <summary>
        /// Builds the exclusive display list the same way as GetEssentialAddonNameList, with the
        /// same string table formats and the same empty result for null input.
        /// </summary>
        protected List<string> GetExclusiveAddonNameList(List<CExclusiveAddon> ExclusiveAddonList)
        {
            List<string> nameList = new List<string>();

            if (null == ExclusiveAddonList)
            {
                return nameList;
            }

            foreach (CExclusiveAddon exclusiveAddon in ExclusiveAddonList)
            {
                string name = exclusiveAddon.Name;
                name = AddOnManagementUtility.ShortenAddOnName(exclusiveAddon.Name);

                // Suffix choice follows the same order: both bounds, then lower only, then upper
                // only.
                if ((null != exclusiveAddon.Later) && ("" != exclusiveAddon.Later)
                    && (null != exclusiveAddon.Earlier && ("" != exclusiveAddon.Earlier)))
                {
                    int lMajor = GetMajorVersion(exclusiveAddon.Later);
                    int lMinor = GetMinorVersion(exclusiveAddon.Later);
                    int eMajor = GetMajorVersion(exclusiveAddon.Earlier);
                    int eMinor = GetMinorVersion(exclusiveAddon.Earlier);

                    string LEString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_LATER_EARLIER),
                                                    lMajor, lMinor, eMajor, eMinor);
                    name += LEString;
                }
                else if ((null != exclusiveAddon.Later) && ("" != exclusiveAddon.Later))
                {
                    int CompMajor = GetMajorVersion(exclusiveAddon.Later);
                    int CompMinor = GetMinorVersion(exclusiveAddon.Later);

                    string LString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_LATER),
                                                    CompMajor, CompMinor);
                    name += LString;
                }
                else if ((null != exclusiveAddon.Earlier) && ("" != exclusiveAddon.Earlier))
                {
                    int CompMajor = GetMajorVersion(exclusiveAddon.Earlier);
                    int CompMinor = GetMinorVersion(exclusiveAddon.Earlier);

                    string EString = string.Format(m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_EARLIER),
                                                    CompMajor, CompMinor);
                    name += EString;
                }

                // Every rule adds exactly one string, so the list length equals the rule count.
                nameList.Add(name);
            }

            return nameList;
        }

        /// <summary>
        /// update CombinationInfo (NotUse)
        /// </summary>
        /// <param name="AddonName">AddOn Name</param>
        protected void UpdateCombinationInfoNotUse(string AddonName)
        {
            // Walks every entry and, in each of its unit and install combination lists, sets
            // NotUse false on the first combination whose name equals AddonName exactly; later
            // duplicates in the same list keep their flag, and null lists are skipped.
            foreach (EssentialExclusiveInfo targetAddonInfo in m_EeInfoList)
            {
                if (null != targetAddonInfo.UnitCombinationList)
                {
                    foreach (EssentialExclusiveCombinationInfo combinationInfo in targetAddonInfo.UnitCombinationList)
                    {
                        if (AddonName == combinationInfo.Name)
                        {
                            // With NotUse false the combination passes the Valid and not NotUse
                            // filters used by the checks, provided it is also Valid.
                            combinationInfo.NotUse = false;
                            break;
                        }
                    }
                }

                // Install combinations are updated too, although the checks filter only unit
                // combinations by NotUse.
                if (null != targetAddonInfo.InstallCombinationList)
                {
                    foreach (EssentialExclusiveCombinationInfo combinationInfo in targetAddonInfo.InstallCombinationList)
                    {
                        if (AddonName == combinationInfo.Name)
                        {
                            combinationInfo.NotUse = false;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// update CombinationInfo (Valid)
        /// </summary>
        /// <param name="AddonName">AddOn Name</param>
        /// <param name="Valid">valid</param>
        private void UpdateCombinationInfoValid(string AddonName, bool Valid)
        {
            // Same walk as UpdateCombinationInfoNotUse, but writes the given Valid value to the
            // first matching combination in each list; Valid false drops that combination from
            // every unit-combination filter in the checks.
            foreach (EssentialExclusiveInfo targetAddonInfo in m_EeInfoList)
            {
                if (null != targetAddonInfo.UnitCombinationList)
                {
                    foreach (EssentialExclusiveCombinationInfo combinationInfo in targetAddonInfo.UnitCombinationList)
                    {
                        if (AddonName == combinationInfo.Name)
                        {
                            // Only the first name match per list changes; the break stops at it.
                            combinationInfo.Valid = Valid;
                            break;
                        }
                    }
                }

                if (null != targetAddonInfo.InstallCombinationList)
                {
                    foreach (EssentialExclusiveCombinationInfo combinationInfo in targetAddonInfo.InstallCombinationList)
                    {
                        if (AddonName == combinationInfo.Name)
                        {
                            combinationInfo.Valid = Valid;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// show message for Essential
        /// </summary>
        /// <param name="TargetAddonName">TargetAddonName</param>
        /// <param name="SelectAddonName">SelectAddonName</param>
        /// <param name="essentialAddonNameList">essentialAddonNameList</param>
        /// <returns></returns>
        protected virtual AddOnManagementDialogDefine.EeCheckType ShowMessageEssential(string TargetAddonName, string SelectAddonName, 
                                                                 List<string> essentialAddonNameList, GXW3StringID resId)
        {
            // shorten
            string ShortenTarget = AddOnManagementUtility.ShortenAddOnName(TargetAddonName);
            // Both names are shortened the same way as the list entries so the message reads
            // consistently.
            string ShortenSelect = AddOnManagementUtility.ShortenAddOnName(SelectAddonName);

            string format = m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_ESSENTIAL_BASE_MESSAGE);
            string stringResId = m_stringTable.GetString(resId);
            // The base format takes three arguments: shortened target, shortened selected name,
            // and the operation text looked up by resId.
            string strMessage = string.Format(format, ShortenTarget, ShortenSelect, stringResId);

            // The list text built from the name list is appended after the formatted sentence.
            string addOnListMessage = AddOnManagementUtility.CreateMessage(essentialAddonNameList, false);
            strMessage += addOnListMessage;

            // The dialog is shown modally and disposed by the using block after its answer is
            // read; the returned EeCheckType drives the Yes, AllYes, No and Cancel branches in
            // every check.
            using (EssentialExclusiveCheckMessage emecMessage = new EssentialExclusiveCheckMessage())
            {
                emecMessage.Initialize(m_AddOnManagementModel, strMessage);
                emecMessage.ShowDialog();

                return emecMessage.GetResultMessage();
            }
        }

        /// <summary>
        /// show message for Exclusive
        /// </summary>
        /// <param name="TargetAddonName">TargetAddonName</param>
        /// <param name="SelectAddonName">SelectAddonName</param>
        /// <param name="exclusiveAddonNameList">exclusiveAddonNameList</param>
        /// <returns></returns>
        protected virtual AddOnManagementDialogDefine.EeCheckType ShowMessageExclusive(string TargetAddonName, string SelectAddonName,
                                                                 List<string> exclusiveAddonNameList, GXW3StringID resId)
        {
            // shorten
            string ShortenTarget = AddOnManagementUtility.ShortenAddOnName(TargetAddonName);
            string ShortenSelect = AddOnManagementUtility.ShortenAddOnName(SelectAddonName);

            // Differs from ShowMessageEssential only in the base format id, so both prompts share
            // argument order and dialog.
            string format = m_stringTable.GetString(GXW3StringID.ID_DWD_ADDON_MANAGEMENT_CHK_EXCLUSIVE_BASE_MESSAGE);
            string stringResId = m_stringTable.GetString(resId);
            string strMessage = string.Format(format, ShortenTarget, ShortenSelect, stringResId);

            string addOnListMessage = AddOnManagementUtility.CreateMessage(exclusiveAddonNameList, false);
            strMessage += addOnListMessage;

            // Same modal dialog and disposal as the essential prompt; a subclass may override this
            // to answer without one.
            using (EssentialExclusiveCheckMessage emecMessage = new EssentialExclusiveCheckMessage())
            {
                emecMessage.Initialize(m_AddOnManagementModel, strMessage);
                emecMessage.ShowDialog();

                return emecMessage.GetResultMessage();
            }
        }

        /// <summary>
        /// Get major version ex Ver10.70 -> 10
        /// </summary>
        /// <param name="VersionString">VersionString</param>
        /// <returns></returns>
        public int GetMajorVersion(string VersionString)
        {
            int major = 0;
            // Takes the first run of decimal digits anywhere in the string: "Ver10.70" gives runs
            // "10" and "70", so 10. A null string throws from Regex.Matches, and a run too long
            // for int throws from int.Parse.
            MatchCollection mc = Regex.Matches(VersionString, @"\d+");

            // A string with no digits, including an empty one, gives major 0.
            if (1 <= mc.Count)
            {
                major = int.Parse(mc[0].Value);
            }

            return major;
        }

        /// <summary>
        /// Get minor version ex Ver10.70 -> 70
        /// </summary>
        /// <param name="VersionString">VersionString</param>
        /// <returns></returns>
        public int GetMinorVersion(string VersionString)
        {
            int minor = 0;
            // Takes the second digit run: "Ver10.70" gives 70, "10" gives 0, and "1.05" gives 5,
            // so "1.05" and "1.5" compare as equal versions.
            MatchCollection mc = Regex.Matches(VersionString, @"\d+");

            // Fewer than two digit runs leave minor at 0, so "Ver10" compares as 10.0.
            if (2 <= mc.Count)
            {
                minor = int.Parse(mc[1].Value);
            }
            return minor;
        }
        #endregion

    }
}
