using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement;
using static Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.ApkInfoJsonModel;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed
{
    /// <summary>
    /// アプリケーションドロワーなどで使用されるアドオンの必須／排他チェッククラスです。
    /// </summary>
    internal class AddOnAppEssentialCheck : AddOnEssentialCheck
    {

        /// <summary>
        /// 継承先で実装する処理の必須アドオン未使用を表時する処理(非同期版）。<br />
        /// </summary>
        /// <param name="TargetAddonName">チェックするアドオン名</param>
        /// <param name="SelectAddonName">警告するアドオン名</param>
        /// <param name="essentialAddonNameList">警告するアドオンの必須アドオンリスト</param>
        /// <param name="resId">必須アドオン未使用を表時するメッセージチェック対象文字列ID</param>
        /// <returns>必須アドオン未使用を表時する処理のメッセージボックスの戻り値</returns>
        protected override AddOnManagementDialogDefine.EeCheckType ShowMessageEssential(string TargetAddonName, string SelectAddonName
            , List<string> essentialAddonNameList, GXW3StringID resId)
        {
            // The notice text is the APPLI essential confirmation string with the shortened target
            // name in its placeholder, followed by the required add-on names joined by
            // CreateMessage.
            string ShortenTargetAddonName = AddOnManagementUtility.ShortenAddOnName(TargetAddonName);
            string message = string.Format(m_stringTable.GetString(GXW3StringID.IDS_ADD_ON_ESSENTIAL_CONFIRM_APPLI), ShortenTargetAddonName);
            string nameMesssage = AddOnManagementUtility.CreateMessage(essentialAddonNameList, false);
            // Only an OK button is offered, so the box works as a notice; the callers treat the
            // Yes that OK produces as the signal to return Cancel.
            DialogResult diaResult = System.Windows.Forms.MessageBox.Show(message + nameMesssage, m_stringTable.GetString(GXW3StringID.IDS_DIALOG_EX_CONFIRM_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Cancel is the default, so any dialog result other than OK maps to Cancel.
            AddOnManagementDialogDefine.EeCheckType result = AddOnManagementDialogDefine.EeCheckType.Cancel;
            if (DialogResult.OK == diaResult)
            {
                result = AddOnManagementDialogDefine.EeCheckType.Yes;

            }
            return result;
        }

        /// <summary>
        /// 継承先で実装する処理の排他アドオン使用を表時する処理(非同期版）。<br />
        /// </summary>
        /// <param name="TargetAddonName">チェックするアドオン名</param>
        /// <param name="SelectAddonName">警告するアドオン名</param>
        /// <param name="exclusiveAddonNameList">警告するアドオンの排他アドオンリスト</param>
        /// <param name="resId">排他アドオン使用を表時する処理メッセージチェック対象文字列ID</param>
        /// <returns>排他アドオン使用を表時する処理のメッセージボックスの戻り値</returns>
        protected override AddOnManagementDialogDefine.EeCheckType ShowMessageExclusive(string TargetAddonName, string SelectAddonName
            , List<string> exclusiveAddonNameList, GXW3StringID resId)
        {
            // Same shape as ShowMessageEssential, but uses the APPLI exclusive confirmation string
            // and the list of excluded add-on names.
            string ShortenTargetAddonName = AddOnManagementUtility.ShortenAddOnName(TargetAddonName);
            string message = string.Format(m_stringTable.GetString(GXW3StringID.IDS_ADD_ON_EXCLUSIVE_CONFIRM_APPLI), ShortenTargetAddonName);
            string nameMesssage = AddOnManagementUtility.CreateMessage(exclusiveAddonNameList, false);
            DialogResult diaResult = System.Windows.Forms.MessageBox.Show(message + nameMesssage, m_stringTable.GetString(GXW3StringID.IDS_DIALOG_EX_CONFIRM_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            AddOnManagementDialogDefine.EeCheckType result = AddOnManagementDialogDefine.EeCheckType.Cancel;
            if (DialogResult.OK == diaResult)
            {
                result = AddOnManagementDialogDefine.EeCheckType.Yes;
            }
            return result;
        }

        /// <summary>
        /// 必須アドオンのチェック(アドオンによってアプリケーションの動作が変更された場合)を行います。
        /// </summary>
        /// <returns>Yes:続行　No:中断</returns>
        public override AddOnManagementDialogDefine.EeCheckType CheckEssentialAddonForStateChange()
        {
            // Starts as Yes (continue); only a confirmed notice changes it to Cancel.
            AddOnManagementDialogDefine.EeCheckType message = AddOnManagementDialogDefine.EeCheckType.Yes;

            // Set once a notice is confirmed; each loop level checks it, so the whole scan stops
            // after the first confirmed notice.
            bool IsLooping = false;
            //変更では、チェックするチェック対象のアドオンが必須アドオンであるかを見る
            foreach (EssentialExclusiveInfo essentialCheck in m_EeInfoList)
            {
                // Entries whose Select is false are skipped entirely.
                if (essentialCheck.Select)
                {
                    //インストール側のチェック
                    if (essentialCheck.Install)
                    {
                        if (essentialCheck.EssentialAddonList != null)
                        {
                            // Each requirement of an entry being installed must be met by some
                            // installed entry or by some active combination add-on, otherwise a
                            // notice is due.
                            foreach (CEssentialAddon essentialAddonList in essentialCheck.EssentialAddonList)
                            {
                                //ループを抜ける状態であれば抜ける
                                if (essentialCheck.ShownMessageEssential)
                                {
                                    // The flag lives on the shared entry, so once this entry has
                                    // been reported, in this call or an earlier one, its remaining
                                    // requirements are skipped.
                                    break;
                                }

                                //チェックの対象になっているアドオンをinstall側のアドオンで必須アドオンを使用しているアドオンがあるかチェック
                                bool isExistEssentialAddon = false;

                                //インストールされている物
                                foreach (EssentialExclusiveInfo InstallAddon in m_EeInfoList)
                                {
                                    // The candidates include the entry being checked itself, since
                                    // it is also in m_EeInfoList with Install set.
                                    if (InstallAddon.Install)
                                    {
                                        // ExistEssentialAddon judges this name and version against
                                        // the requirement; the scan stops at the first match.
                                        isExistEssentialAddon = ExistEssentialAddon(essentialAddonList, InstallAddon.Name, InstallAddon.Version);
                                        if (isExistEssentialAddon)
                                        {
                                            break;
                                        }
                                    }
                                }

                                //インストールされているコンビネーションアドオンの物
                                if (!isExistEssentialAddon)
                                {
                                    // Only combination add-ons with Valid true and NotUse false
                                    // count as present.
                                    foreach (EssentialExclusiveCombinationInfo combinationInfo in essentialCheck.UnitCombinationList)
                                    {
                                        //該当アプリケーション
                                        if (combinationInfo.Valid && !combinationInfo.NotUse)
                                        {
                                            isExistEssentialAddon = ExistEssentialAddon(essentialAddonList, combinationInfo.Name, combinationInfo.Version);
                                            if (isExistEssentialAddon)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    //メッセージ処理
                                    if (!isExistEssentialAddon)
                                    {
                                        //必須アドオン名リスト取得
                                        List<string> EssentialAddonNameList = GetEssentialAddonNameList(essentialCheck.EssentialAddonList);

                                        // The flag is set before the notice, so the entry is not
                                        // reported again even when the notice is not confirmed.
                                        essentialCheck.ShownMessageEssential = true;
                                        AddOnManagementDialogDefine.EeCheckType result =
                                            ShowMessageEssential(essentialCheck.Name, essentialCheck.Name, EssentialAddonNameList, GXW3StringID.IDS_ADD_ON_ESSENTIAL_CONFIRM);
                                        // A confirmed notice ends the check with Cancel. Example:
                                        // entry A, selected for install, requires B; B is neither
                                        // installed nor an active combination add-on, so the
                                        // notice lists B and OK makes this method return Cancel.
                                        if (AddOnManagementDialogDefine.EeCheckType.Yes == result)
                                        {
                                            message = AddOnManagementDialogDefine.EeCheckType.Cancel;
                                            IsLooping = true;
                                        }
                                        if (IsLooping)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //ユニット側のチェック
                    else
                    {
                        //チェック対象のアドオンがコンビネーションアドオンであればcombinationListに対象アドオンが使用されている必須アドオンがあるかをチェックする
                        foreach (EssentialExclusiveCombinationInfo essentialCheckCombination in essentialCheck.UnitCombinationList)
                        {
                            //有効で使用中で、なおかつ終了していない場合
                            if (essentialCheckCombination.Valid && !essentialCheckCombination.NotUse && !essentialCheckCombination.ShownMessageEssential)
                            {
                                // For a selected entry not being installed, the direction
                                // reverses: a notice is due when an active, not yet reported
                                // combination add-on lists this entry among its required add-ons.
                                bool isExistEssentialAddon = false;

                                //必須アドオンがあるかチェック
                                if (essentialCheckCombination.EssentialAddonList != null)
                                {
                                    foreach (CEssentialAddon essentialAddonList in essentialCheckCombination.EssentialAddonList)
                                    {
                                        //チェックの対象になっているアドオンを必須アドオンを使用しているアドオンがあるかチェック
                                        isExistEssentialAddon = ExistEssentialAddon(essentialAddonList, essentialCheck.Name, essentialCheck.Version);
                                        if (isExistEssentialAddon)
                                        {
                                            break;
                                        }
                                    }
                                }

                                //メッセージ処理
                                if (isExistEssentialAddon)
                                {
                                    //必須アドオン名リスト取得
                                    List<string> EssentialAddonNameList = GetEssentialAddonNameList(essentialCheckCombination.EssentialAddonList);

                                    // The flag goes on the combination entry, not on
                                    // essentialCheck, so each combination add-on is reported at
                                    // most once.
                                    essentialCheckCombination.ShownMessageEssential = true;
                                    AddOnManagementDialogDefine.EeCheckType result =
                                        ShowMessageEssential(essentialCheckCombination.Name, essentialCheck.Name, EssentialAddonNameList, GXW3StringID.IDS_ADD_ON_ESSENTIAL_CONFIRM);
                                    if (AddOnManagementDialogDefine.EeCheckType.Yes == result)
                                    {
                                        message = AddOnManagementDialogDefine.EeCheckType.Cancel;
                                        IsLooping = true;
                                    }
                                    if (IsLooping)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //ループを抜ける状態であれば抜ける
                    if (IsLooping)
                    {
                        // Leaves the outer loop, so no further entries are checked after a
                        // confirmed notice.
                        break;
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// 排他アドオンのチェック(アドオンによってアプリケーションの動作が変更された場合)を行います。
        /// </summary>
        /// <returns>Yes:続行　No:中断</returns>
        public override AddOnManagementDialogDefine.EeCheckType CheckExclusiveAddonForStateChange()
        {
            // Yes unless a confirmed notice switches it to Cancel.
            AddOnManagementDialogDefine.EeCheckType message = AddOnManagementDialogDefine.EeCheckType.Yes;

            bool IsLooping = false;

            //アドオンが排他でないか調べる
            foreach (EssentialExclusiveInfo exclusiveCheck in m_EeInfoList)
            {
                // Unlike the essential check, both halves below run only for entries that are both
                // selected and being installed.
                if (exclusiveCheck.Select && exclusiveCheck.Install)
                {
                    //インストール側のチェック
                    if (null != exclusiveCheck.ExclusiveAddonList)
                    {
                        // Declared outside the loop over exclusions, so after that loop it tells
                        // whether any exclusion matched; it stays false when this entry was
                        // already reported, because the loop body is then skipped.
                        bool IsExistExclusiveAddon = false;
                        foreach (CExclusiveAddon exclusiveAddonList in exclusiveCheck.ExclusiveAddonList)
                        {
                            if (!exclusiveCheck.ShownMessageExclusive)
                            {
                                foreach (var InstallAddon in m_EeInfoList)
                                {
                                    if (InstallAddon.Install)
                                    {
                                        // The candidates include this entry itself; the first
                                        // installed entry that ExistExclusiveAddon matches ends
                                        // the search.
                                        IsExistExclusiveAddon = ExistExclusiveAddon(exclusiveAddonList, InstallAddon.Name, InstallAddon.Version);
                                        if (IsExistExclusiveAddon)
                                        {
                                            break;
                                        }
                                    }
                                }

                                //排他アドオンが見つからなければコンビネーションアドオンをチェック
                                if (!IsExistExclusiveAddon)
                                {
                                    foreach (var combinationInfo in exclusiveCheck.UnitCombinationList)
                                    {
                                        if (combinationInfo.Valid && !combinationInfo.NotUse)
                                        {
                                            IsExistExclusiveAddon = ExistExclusiveAddon(exclusiveAddonList, combinationInfo.Name, combinationInfo.Version);
                                            if (IsExistExclusiveAddon)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                
                                //ループを抜ける状態であれば抜ける
                                if (IsExistExclusiveAddon)
                                {
                                    // Leaves the exclusion loop at the first hit so the notice
                                    // step below sees it.
                                    break;
                                }
                            }
                        }

                        //メッセージ処理
                        if (IsExistExclusiveAddon)
                        {
                            //排他アドオン名リスト取得
                            List<string> ExclusiveAddonNameList = GetExclusiveAddonNameList(exclusiveCheck.ExclusiveAddonList);

                            // Marked before showing, so the installed-side check reports this
                            // entry at most once.
                            exclusiveCheck.ShownMessageExclusive = true;
                            AddOnManagementDialogDefine.EeCheckType result =
                                ShowMessageExclusive(exclusiveCheck.Name, exclusiveCheck.Name, ExclusiveAddonNameList, GXW3StringID.IDS_ADD_ON_ESSENTIAL_CONFIRM);
                            if (AddOnManagementDialogDefine.EeCheckType.Yes == result)
                            {
                                message = AddOnManagementDialogDefine.EeCheckType.Cancel;
                                IsLooping = true;
                            }
                        }
                    }
                    //ループを抜ける状態であれば抜ける
                    if (IsLooping)
                    {
                        // A confirmed notice here skips the combination check for this entry and
                        // ends the scan.
                        break;
                    }

                    //インストールチェック対象のアドオンがコンビネーションアドオンであれば対象のアドオンが使用されている排他アドオンがあるかをチェックする
                    foreach (EssentialExclusiveCombinationInfo exclusiveCheckCombination in exclusiveCheck.UnitCombinationList)
                    {
                        //有効で使用中のアプリケーションのみ
                        if (exclusiveCheckCombination.Valid && !exclusiveCheckCombination.NotUse && !exclusiveCheckCombination.ShownMessageExclusive)
                        {
                            // Reverse direction: a notice is due when an active, not yet reported
                            // combination add-on has an exclusion list that matches this entry's
                            // name and version.
                            bool isExistExclusiveAddon = false;

                            //排他アドオンがあるかチェック
                            if (exclusiveCheckCombination.ExclusiveAddonList != null)
                            {
                                foreach (CExclusiveAddon exclusiveAddonList in exclusiveCheckCombination.ExclusiveAddonList)
                                {
                                    isExistExclusiveAddon = ExistExclusiveAddon(exclusiveAddonList, exclusiveCheck.Name, exclusiveCheck.Version);

                                    //ループを抜ける状態であれば抜ける
                                    if (isExistExclusiveAddon)
                                    {
                                        break;
                                    }
                                }
                            }

                            //メッセージ処理
                            if (isExistExclusiveAddon)
                            {
                                //排他アドオン名リスト取得
                                List<string> ExclusiveAddonNameList = GetExclusiveAddonNameList(exclusiveCheckCombination.ExclusiveAddonList);

                                // The flag is set on the combination entry, so each combination
                                // add-on is reported once.
                                exclusiveCheckCombination.ShownMessageExclusive = true;
                                AddOnManagementDialogDefine.EeCheckType result =
                                    ShowMessageExclusive(exclusiveCheckCombination.Name, exclusiveCheck.Name, ExclusiveAddonNameList, GXW3StringID.IDS_ADD_ON_ESSENTIAL_CONFIRM);
                                if (AddOnManagementDialogDefine.EeCheckType.Yes == result)
                                {
                                    message = AddOnManagementDialogDefine.EeCheckType.Cancel;
                                    IsLooping = true;
                                }
                                //ループを抜ける状態であれば抜ける
                                if (IsLooping)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    //ループを抜ける状態であれば抜ける
                    if (IsLooping)
                    {
                        break;
                    }
                }
            }
            // Example: A, being installed, excludes B, and B is installed; the notice lists A's
            // exclusions, OK sets Cancel, and no further entries are checked.
            return message;
        }
    }
}
