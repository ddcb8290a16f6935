/*
 * Print variant of the SIL2 controller that keeps one SafetyCommunicationSIL2DialogPrint instead
 * of building a dialog for display. GetSafetyCommunicationDialogPrintDocument creates it lazily
 * through PreShowSafetyCommunicationDialog, which calls the overridden
 * CreateSafetyCommunicationDialog and fills the dialog. DeleteSafetyCommunicationDialog disposes
 * it, so the next print request builds and fills a fresh one.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // CCIEF印刷用アイテムコントローラクラス
    public class SafetyCommunicationSIL2ItemControllerPrint : SafetyCommunicationSIL2ItemController
    {
        #region フィールド

        /// <summary>
        /// Cached dialog shared by the create, print and delete methods; null until first created
        /// and again after disposal.
        /// </summary>
        private SafetyCommunicationDialog m_SafetyCommunicationDialogPrint;

        #endregion

        #region メソッド

        // コンストラクタ
        public SafetyCommunicationSIL2ItemControllerPrint(EventTransfer EventTransferInstance)
            :base(EventTransferInstance)
        {
        }

        protected override SafetyCommunicationDialog CreateSafetyCommunicationDialog()
        {
            // CCIEF設定画面生成
            if (null == m_SafetyCommunicationDialogPrint)
            {
                List<ST_PARAM_SAFETYCOMMUNICATION_SETTING> tmpSafetyCommunication = new List<ST_PARAM_SAFETYCOMMUNICATION_SETTING>();
                List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING> tmpRemoteIOSettingList = new List<ST_PARAM_REMOTEIO_SLAVESTATION_SETTING>();
                // No dialog is made when the editing values cannot be read (non-zero code) or hold
                // no safety communication settings; the lists read here serve only this check.
                uint RetCode = this.EntityAccessor.GetEditingValue_SafetyCommunicationSetting(this.NodeID, ref tmpSafetyCommunication, ref tmpRemoteIOSettingList);
                if (0u != RetCode)
                {
                    return null;
                }
                if (tmpSafetyCommunication.Count == 0)
                {
                    return null;
                }

                this.m_SafetyCommunicationDialogPrint = new SafetyCommunicationSIL2DialogPrint();
                if (null == this.m_SafetyCommunicationDialogPrint)
                {
                    return null;
                }
            }
            return this.m_SafetyCommunicationDialogPrint;
        }

        /// <summary>
        /// When setup fails, the pattern info's bGetSubPrintDocument is cleared and null is
        /// returned. Otherwise the cached dialog's grid is trimmed and sized on every call.
        /// </summary>
        public override PrintDocument GetSafetyCommunicationDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            if (null == this.m_SafetyCommunicationDialogPrint)
            {
                if (!this.PreShowSafetyCommunicationDialog(out m_SafetyCommunicationDialogPrint))
                {
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
            }

            return ((SafetyCommunicationSIL2DialogPrint)this.m_SafetyCommunicationDialogPrint).GetPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>
        /// Disposes and clears the cache, so a later print request creates and fills a new dialog.
        /// </summary>
        public override void DeleteSafetyCommunicationDialog()
        {
            if (null != m_SafetyCommunicationDialogPrint)
            {
                m_SafetyCommunicationDialogPrint.Dispose();
                m_SafetyCommunicationDialogPrint = null;
            }
        }

        #endregion


    }
}
