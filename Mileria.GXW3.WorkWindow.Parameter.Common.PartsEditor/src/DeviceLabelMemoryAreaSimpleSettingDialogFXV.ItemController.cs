/*
 * Holds the dialog's result enum and its private helper types, and a controller that prepares,
 * opens and follows up the simple setting dialog for the device/label memory area. The controller
 * must be used in order: Initialize stores the element and connects the entity and checker
 * accessors, BuildItemInfoArray loads the simple item list for the element's unit and module kind,
 * and ShowSubWindow creates the dialog, hands it all of that state through SetData, shows it
 * modally and disposes it. After the dialog closes, a Hi or Lo result opens the link editor of a
 * fixed item on the parent control. IsDefaultValue separately checks a fixed set of items on the
 * editor control for default values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV : System.Windows.Forms.Form
    {
        //=============================
        // Public enum
        //=============================

        /// <summary>
        /// Simple設定ダイアログの閉じ方情報
        /// </summary>
        public enum SimpleSettingDialogResult
        {
            /// <summary>
            /// Values 0 to 7 carry the same numbers as System.Windows.Forms.DialogResult, while
            /// Default, Hi and Lo start at 100 so they cannot collide with them; ShowSubWindow
            /// starts from Default and acts only on Hi and Lo.
            /// </summary>
            None = 0,
            OK = 1,
            Cancel = 2,
            Abort = 3,
            Retry = 4,
            Ignore = 5,
            Yes = 6,
            No = 7,
            Default = 100,
            Hi = 101,
            Lo = 102
        }


        //=============================
        // Private struct
        //=============================

        /// <summary>
        /// 動的ラベル機能搭載CPUFirmの「スキャン可能フリーエリア境界値」サイズ情報
        /// </summary>
        private struct ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO
        {
            public int optionID;
            public uint threshold;

            /// <summary>
            /// ToString()
            /// </summary>
            public override string ToString()
            {
                // Combo boxes show an item's ToString, so each entry displays the localized format
                // string filled with its threshold value.
                return string.Format(StringResource.Instance.GetString(GXW3StringID.String_Dialog_AbjustRoomCapacity_FreeAreaThreshold), threshold);
            }
        }

        /// <summary>
        /// CPUのファーム情報
        /// </summary>
        private struct ST_OPTION_CPUFW_VERSION_COMBOINFO
        {
            public int optionID;
            public uint loAreaMaxSize;
            public GXW3StringID nameID;
            public override string ToString()
            {
                // The entry displays the localized name looked up by nameID rather than any of its
                // numeric fields.
                return StringResource.Instance.GetString(nameID);
            }
        }

        /// <summary>
        /// 容量の配分確認結果構造体
        /// </summary>
        private class CAPACITYCHECK_RESULT
        {
            public bool Result;
            public DeviceLabelMemoryAreaCommonFXV.DetailViewStatus DetailHiDeviceViewStatus;
            public DeviceLabelMemoryAreaCommonFXV.DetailViewStatus DetailLoDeviceViewStatus;

            /// <summary>
            /// constructor
            /// </summary>
            public CAPACITYCHECK_RESULT()
            {
                // Starts as a pass with both detail views marked NonError, so a check only has to
                // overwrite the fields for a side that fails.
                Result = true;
                DetailHiDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.NonError;
                DetailLoDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.NonError;
            }
        }
    }

    // DeviceLabelMemoryAreaItemControllerFXV
    //=================================================================================
    /// <summary>
    /// DeviceLabelMemoryAreaItemControllerFXVクラス 
    /// フレームワークの制約により、ダイアログ表示が必要になるコントロールはダイアログごとに.cs/.Designer.csとItemControllerを作成し、
    /// 表示を行います。
    /// 
    /// </summary>
    public class DeviceLabelMemoryAreaItemControllerFXV
    {
        //=============================
        // protected member
        //=============================

        /// <summary>選択している要素ID</summary>
        protected ulong m_llElementID;

        //=============================
        // private member
        //=============================
        //コンストラクタから設定
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Child element name given to Initialize; it is used with the element ID to connect the
        /// entity accessor and is forwarded to the dialog.
        /// </summary>
        private string m_szChildElementName;

        //Initializeで設定
        private ushort m_wGroupID;

        //ShowSubWindowで設定
        private Control m_ParentControl;

        //Initializeで設定
        private CheckerAccessor m_CheckerAcs;

        //Initializeで設定
        private EntityAccessor m_EntityAcs;

        /// <summary>
        /// Simple item list filled by BuildItemInfoArray and passed to the dialog's SetData; until
        /// that call it is the empty list made by the constructor.
        /// </summary>
        private List<ST_PARAM_WNDINFO_SIMPLE_ITEM> m_stWndInfoArray;   // アイテム情報構造体配列

        /// <summary>
        /// Editor control given to Initialize; IsDefaultValue casts it to SimpleParameterControl.
        /// </summary>
        protected IBaseEditorControl m_BaseEditorCtrl;

        private List<ParameterItemInfo> m_paramList;

        /// <summary>
        /// Refers to the dialog only while ShowSubWindow runs; the finally block disposes it and
        /// sets it back to null, even when showing throws.
        /// </summary>
        protected DeviceLabelMemoryAreaSimpleSettingDialogFXV m_dialog;

        //---------------------------------------------------------
        /// <summary>
        /// constructor
        /// </summary>
        //---------------------------------------------------------
        public DeviceLabelMemoryAreaItemControllerFXV(EventTransfer EventTransferInstance)
        {
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_stWndInfoArray = new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();
            // Group ID stays 0 until Initialize stores the caller's value.
            this.m_wGroupID = 0;
            this.m_paramList = new List<ParameterItemInfo>();
        }
        //=========================================================
        //メソッド一覧
        //=========================================================

        // 初期化
        //=========================================================
        public bool Initialize(
            IBaseEditorControl BaseEditorCtrl,
            ulong llElementID,
            string szChildElementName,
            ushort wGroupID)
        {
            // These fields are stored before any connection is tried, so they keep the new values
            // even when this method returns false.
            this.m_BaseEditorCtrl = BaseEditorCtrl;

            m_llElementID = llElementID;
            this.m_szChildElementName = szChildElementName;
            this.m_wGroupID = wGroupID;

            //Entity
            m_EntityAcs = new EntityAccessor();
            // A failed entity connection returns false before the checker accessor is created, so
            // m_CheckerAcs keeps its earlier value, which is null on a first call.
            if (!(m_EntityAcs.ConnectEntity(m_llElementID, m_szChildElementName)))
            {
                return false;
            }

            //Checker
            m_CheckerAcs = new CheckerAccessor();
            if (!(m_CheckerAcs.ConnectChecker()))
            {
                return false;
            }

            // True only when both accessors connected.
            return true;
        }


        //=========================================================
        // SubDialogを開く処理
        //=========================================================
        public void ShowSubWindow(Control ParentControl, Control DeviceLabelMemoryAreaSetting)
        {
            // The parent is stored first because PreShowDeviceLabelMemoryAreaDialog passes it to
            // SetData and the result handling below casts it.
            this.m_ParentControl = ParentControl;

            // ダイアログ作成
            if (!(PreShowDeviceLabelMemoryAreaDialog(out m_dialog)))
            {
                // With no dialog or a failed SetData nothing is shown and no link editor is
                // opened.
                return;
            }
            DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult dialogResult = DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult.Default;
            // ダイアログ外観設定
            try
            {
                // With no parent window handle the dialog is centred by hand on its screen's
                // working area; for example, a 1920 by 1040 area and a 600 by 400 dialog give Left
                // 660 and Top 320.
                IntPtr ptrParentHwd = m_ParentControl.Handle;
                if (IntPtr.Zero == ptrParentHwd)
                {
                    int nParentScreenHeight = Screen.GetWorkingArea(m_dialog).Height;
                    int nParentScreenWidth = Screen.GetWorkingArea(m_dialog).Width;
                    m_dialog.Left = nParentScreenWidth / 2 - m_dialog.Width / 2;    //横位置中央
                    m_dialog.Top = nParentScreenHeight / 2 - m_dialog.Height / 2; //縦位置中央
                }

                m_dialog.StartPosition = FormStartPosition.CenterParent;

                // ダイアログ表示
                if (IntPtr.Zero != ptrParentHwd)
                {
                    // With a parent handle the dialog is shown owned by the parent's form;
                    // otherwise it is shown without an owner.
                    dialogResult = m_dialog.OpenSimpleSettingDialog(m_ParentControl.FindForm());
                }
                else
                {
                    dialogResult = m_dialog.OpenSimpleSettingDialog();
                }
            }
            finally
            {
                m_dialog.Dispose();
                m_dialog = null;
            }

            //  dialogのリンクアイテム選択状態を反映する(簡易編集)

            SimpleParameterControl cLink = m_ParentControl as SimpleParameterControl;
            // Only a SimpleParameterControl parent can open link editors; with any other parent
            // the method ends here once the dialog has closed.
            if (cLink == null)
            {
                return;
            }
            // Hi opens the link editor of item 6109 and Lo that of item 6111; every other result,
            // including OK and Cancel, changes nothing here.
            switch (dialogResult)
            {
                case DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult.Hi:
                   cLink.GetParameterItemController().GetItemInfo_ItemID(6109).ShowLinkEditor(cLink);
                    break;
                case DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult.Lo:
                    cLink.GetParameterItemController().GetItemInfo_ItemID(6111).ShowLinkEditor(cLink);
                    break;
                default:
                    break;
            }
        }


        //---------------------------------------------------------
        /// <summary>
        /// ダイアログ表示前の事前設定
        /// </summary>
        /// <param name="dialog">ダイアログインスタンス</param>
        /// <returns>成功：true</returns>
        protected bool PreShowDeviceLabelMemoryAreaDialog(out DeviceLabelMemoryAreaSimpleSettingDialogFXV dialog)
        {
            //ダイアログ生成
            dialog = CreateDeviceLabelMemoryAreaDialog();
            // A null from the factory method reports failure, and ShowSubWindow then shows
            // nothing.
            if (dialog == null)
            {
                return false;
            }

            // SetData receives the element, child name, parent, both accessors, event transfer and
            // item list, so Initialize and BuildItemInfoArray must have run first for the dialog
            // to get connected accessors and a filled list.
            if (!(dialog.SetData(this.m_llElementID, this.m_szChildElementName, this.m_ParentControl, this.m_EntityAcs, this.m_CheckerAcs, this.m_EventTransferInstance, this.m_stWndInfoArray)))
            {
                return false;
            }

            return true;

        }

        //---------------------------------------------------------
        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <returns>インスタンス</returns>
        protected virtual DeviceLabelMemoryAreaSimpleSettingDialogFXV CreateDeviceLabelMemoryAreaDialog()
        {
            // Virtual so a subclass can supply a derived dialog; ShowSubWindow owns the returned
            // instance and disposes it.
            return new DeviceLabelMemoryAreaSimpleSettingDialogFXV();
        }

        //=========================================================
        // アイテム情報(構造体)のリスト作成
        //=========================================================
        public bool BuildItemInfoArray()
        {
            // The lookups run in order and the first failure returns false before the item list is
            // requested.
            ParameterDataAccessor prmAccessor = new ParameterDataAccessor();
            if (!(prmAccessor.ConnectParameterData(m_llElementID)))
            {
                return false;
            }

            string szPCVersion = "";
            string szCPUName = "";
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szPCVersion, ref szCPUName))
            {
                return false;
            }
            string szUnitName;
            if (!EntityAccessor.GetUnitName(m_llElementID, out szUnitName))
            {
                return false;
            }

            // ↓↓↓ハードプロパティで違いが出る場合はここに記載
            if (!(prmAccessor.GetItemList_Simple(szUnitName, szPCVersion + szCPUName, ref m_stWndInfoArray)))
            {
                return false;
            }
            // ↑↑↑ハードプロパティで違いが出る場合はここに記載

            return true;
        }

        //---------------------------------------------------------
        /// <summary>
        ///デフォルト値のビット一致確認 
        ///</summary>
        ///<param name="bSubWnd">サブWindow用フラグ</param>
        ///<returns>全てデフォルト値：true</returns>
        //---------------------------------------------------------
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // The hard cast throws if the editor control is of another type; a null control skips
            // every check and returns true.
            SimpleParameterControl ctrl = (SimpleParameterControl)m_BaseEditorCtrl;

            if (ctrl != null)
            {
                // Items 6101 and 6103 to 6107 are checked in turn and the first non-default one
                // returns false; bSubWnd does not affect the result.
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6101).IsDefaultValue()))
                {
                    return false;
                }
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6103).IsDefaultValue()))
                {
                    return false;
                }
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6104).IsDefaultValue()))
                {
                    return false;
                }
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6105).IsDefaultValue()))
                {
                    return false;
                }
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6106).IsDefaultValue()))
                {
                    return false;
                }
                if (!(ctrl.GetParameterItemController().GetItemInfo_ItemID(6107).IsDefaultValue()))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
