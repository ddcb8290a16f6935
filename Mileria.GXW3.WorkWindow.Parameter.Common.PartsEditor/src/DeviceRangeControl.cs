/*
 * Edits device range parameters in a FlexGrid that has two header rows and one row per item of a
 * DeviceRangeItemController, and the controller owns all values, defaults, checks and latch data.
 * InitializeControlDevice must run first, because it creates the controller, builds the rows,
 * sizes the columns and registers notifications, events and menu handlers on the shared
 * EventTransfer. Cell entry, paste, Delete and the detail window each write to a controller item.
 * When a value actually changes, the EdittingData is wrapped in an OperationData and fired as
 * RegistOperationData, and UpdateForm then repaints every row from controller state. Each row's
 * UserData holds its item ID, which is the key back into the controller. Many branches depend on
 * the hardware pattern values that the constructor reads into PatternType.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスレンジ操作ユーザコントロール
    /// </summary>
    public partial class DeviceRangeControl : 
        UserControl, IPartsEditorMultiLinkControl, IInitializeControlDeviceLink, ISimpleSettingRangeControlDeviceLink
    {
        /// <summary>スピードグラフ（高速領域）</summary>
        public const int GraphHiSpeed = 0;

        /// <summary>スピードグラフ（低速領域）</summary>
        public const int GraphLoSpeed = 1;

        /// <summary>スピードグラフ（SRAM）</summary>
        public const int GraphSRAM = 2;

        /// <summary>デバイスグラフ</summary>
        public const int GraphDevice = 0;

        /// <summary>ラベルグラフ１</summary>
        public const int GraphLabel = 1;

        /// <summary>スピードグラフ（高速空き領域）</summary>
        public const int GraphHiEmpty = 2;

        /// <summary>ラッチグラフ</summary>
        public const int GraphLatch = 3;

        /// <summary>ローカルデバイスグラフ</summary>
        public const int GraphLocalDev = 4;

        /// <summary>スピードグラフ（低速空き領域）</summary>
        public const int GraphLoEmpty = 5;

        /// <summary> ファイルレジスタグラフ </summary>
        public const int GraphFileStore = 6;

        /// <summary>
        /// Set by InitializeControlDevice. Every SetNotify, SetEvent, SetControl and FireEvent call
        /// passes it, so the EventTransfer can route traffic to this unit.
        /// </summary>
        private UInt64 m_llElementID;       // 現在表示中のユニットを特定するためのコントロールＩＤ
        /// <summary>
        /// Handed to the controller's Initialize together with the element ID.
        /// </summary>
        private string m_szChildElementName;
        private UInt16 m_wGroupID;          // グループＩＤ
        /// <summary>
        /// Sent back to the host as SetCategory at the end of ActiveParameter.
        /// </summary>
        private UInt16 m_wCategoryID;       // カテゴリＩＤ
        /// <summary>
        /// InitializeControlDevice creates a new controller on every call. Almost every public
        /// member delegates to it, so those members need a completed initialization first.
        /// </summary>
        protected DeviceRangeItemController m_ItemController;  // アイテム制御

        /// <summary>
        /// Set only in ShowSubWindow(int, int), which first resets it to null and then scans the
        /// parent's controls for a SimpleParameterControl.
        /// </summary>
        protected IBaseEditorControl m_BaseEditorCtrl;  // for FX V
        /// <summary>
        /// Supplied by the constructor and handed on to the controller by CreateItemContoller. It
        /// carries notifications, events, menu handlers and undo operation records.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// True only while InitializeControlDevice runs. FlexGrid_AfterSelChange checks it and
        /// ignores selection changes caused by the build.
        /// </summary>
        protected bool m_bInitialUpdate;

        // FlexGridの操作中呼出抑制用
        protected int m_iSuspendCount;

        # region 作成したデザイナ
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelTop;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelBottom;
        /// <summary>
        /// Rows 0 and 1 and columns 0 and 1 are fixed. Item rows start at row 2, and each one
        /// stores its item ID in UserData. A row with null UserData is skipped by every handler
        /// that reads it.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFlexGridErea;
        /// <summary>
        /// Created by the designer from the resource stream with two named images.
        /// </summary>
        private System.Windows.Forms.ImageList ImageListDevRange;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceRangeControl(EventTransfer EventTransferInstance)
        {
            // The bus must be stored before any controller is created, because CreateItemContoller
            // passes it on.
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_llElementID = 0;
            this.m_szChildElementName = "";

            // Three support values are read from the hardware info service into PatternType.
            // PatternType is read through its type name, so all instances share these values.
            // Every later branch on Pattern, iPatternDeviceLatch and iPatternDeviceSet depends on
            // them.
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hWInfoProvider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hWInfoProvider);
            PatternType.Pattern = hWInfoProvider.GetSupportInfo((uint)SupportUnitType.LONGSYSTEM3, (uint)SupportItemType.SpeedRangeSetPatternInfo);
            PatternType.iPatternDeviceLatch = hWInfoProvider.GetSupportInfo((uint)SupportUnitType.LONGSYSTEM3, (uint)SupportItemType.DeviceLatchSupportInfo);
            PatternType.iPatternDeviceSet = hWInfoProvider.GetSupportInfo((uint)SupportUnitType.LONGSYSTEM3, (uint)SupportItemType.DeviceSetSupportInfo);

            // The grid must exist before UpdateEditOptions can adjust its edit settings, so the
            // designer setup runs first.
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(this.FlexGrid);
        }

        /// <summary>
        /// This control has no print document of its own. The caller's struct flag is cleared and
        /// null is returned, so callers must accept a null document.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            //親リンクエディタはこのUCが解放されるタイミングで、印刷用Docを解放する
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        /// <summary>
        /// Same as the link-editor variant: the flag is cleared and no document is returned.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            //関連リンクエディタはこのUCが解放されるタイミングで、印刷用Docを解放する
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Virtual factory that lets a derived control supply its own controller type. It runs once
        /// in each InitializeControlDevice call, after the bus has been stored.
        /// </summary>
        protected virtual DeviceRangeItemController CreateItemContoller()
        {
            return new DeviceRangeItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// 入出力形式（＋）メニューの有効無効
        /// </summary>
        public void OnUpdateInputFormatLast(ParamEventArgs arg)
        {
            // The menu state is a bit set returned in dwParam1. Enable is always set. Disable is
            // added when InputType is true (point format) and Check when it is false, so this item
            // shows as checked while last-number format is active.
            int iMyState = (int)DevEnableMenu.Enable;
            iMyState |= m_ItemController.InputType ? (int)DevEnableMenu.Disable : (int)DevEnableMenu.Check;
            arg.dwParam1 = (uint)iMyState;
        }

        /// <summary>
        /// 入出力形式（＋）メニュー
        /// </summary>
        public void OnInputFormatLast()
        {
            // InputType false selects last-number format. UpdateForm then rewrites every row's
            // text from the controller.
            m_ItemController.InputType = false;
            UpdateForm();
        }

        /// <summary>
        /// 入出力形式（Point）メニューの有効無効
        /// </summary>
        public void OnUpdateInputFormatPoint(ParamEventArgs arg)
        {
            // Mirror of OnUpdateInputFormatLast: Check is added when InputType is true and Disable
            // when it is false.
            int iMyState = (int)DevEnableMenu.Enable;
            iMyState |= m_ItemController.InputType ? (int)DevEnableMenu.Check : (int)DevEnableMenu.Disable;
            arg.dwParam1 = (uint)iMyState;
        }

        /// <summary>
        /// 入出力形式（Point）メニュー
        /// </summary>
        public void OnInputFormatPoint()
        {
            // InputType true selects point format, and then every row is rewritten.
            m_ItemController.InputType = true;
            UpdateForm();
        }

        /// <summary>
        /// コントロールを初期化する。
        /// </summary>
        public bool InitializeControlDevice(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID, uint wItemID)
        {
            // Painting is suspended and m_bInitialUpdate raised for the whole build. The finally
            // block undoes both, even when a step below returns false or throws.
            FlexGrid_BeginUpdate();
            m_bInitialUpdate = true;
            try
            {

                m_llElementID = llElementID;
                m_szChildElementName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                // GetDeviceInfoData is called with the item ID before Initialize, and each call
                // replaces any earlier controller.
                m_ItemController = CreateItemContoller();
                m_ItemController.GetDeviceInfoData(wItemID);

                // If Initialize or BuildItemInfoArray fails, the method returns false before any
                // row, notification or menu handler exists.
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm creates the rows. InputType is then reset to false, so a freshly
                // initialized control starts in last-number format before its first fill.
                BuildForm();
                m_ItemController.InputType = false;
                UpdateForm();

                // Width table chosen by iPatternDeviceLatch: values 1 and 2 use this one. A width
                // of 0 means auto-size to content. Only columns up to 8 have a case here, so
                // columns 0, 1 and 9 to 11 are auto-sized. Column 3 gets 100 and column 7 gets
                // 200, which gives the latch text more room.
                if (1 == PatternType.iPatternDeviceLatch || 2 == PatternType.iPatternDeviceLatch)
                {
                    for (int iCount = 0; 12 > iCount; iCount++)
                    {
                        int iWidth = 0;
                        switch (iCount)
                        {
                            case 0:
                                iWidth = 0;
                                break;
                            case 1:
                                iWidth = 0;
                                break;
                            case 2:
                                iWidth = 70;
                                break;
                            case 3:
                                iWidth = 100;
                                break;
                            case 4:
                                iWidth = 70;
                                break;
                            case 5:
                                iWidth = 70;
                                break;
                            case 6:
                                iWidth = 70;
                                break;
                            case 7:
                                iWidth = 200;
                                break;
                            case 8:
                                iWidth = 70;
                                break;
                        }

                        if (0 == iWidth)
                        {
                            this.FlexGrid.AutoSizeCol(iCount);
                        }
                        else
                        {
                            this.FlexGrid.Cols[iCount].Width = iWidth;
                        }
                    }
                }
                else
                {
                    // Table for every other iPatternDeviceLatch value: columns 0 and 1 are
                    // auto-sized, column 3 is 100, and columns 2 and 4 to 11 are 70 each.
                    for (int iCount = 0; 12 > iCount; iCount++)
                    {
                        int iWidth = 0;
                        switch (iCount)
                        {
                            case 0:
                                iWidth = 0;
                                break;
                            case 1:
                                iWidth = 0;
                                break;
                            case 2:
                                iWidth = 70;
                                break;
                            case 3:
                                iWidth = 100;
                                break;
                            case 4:
                                iWidth = 70;
                                break;
                            case 5:
                                iWidth = 70;
                                break;
                            case 6:
                                iWidth = 70;
                                break;
                            case 7:
                                iWidth = 70;
                                break;
                            case 8:
                                iWidth = 70;
                                break;
                            case 9:
                                iWidth = 70;
                                break;
                            case 10:
                                iWidth = 70;
                                break;
                            case 11:
                                iWidth = 70;
                                break;
                        }

                        if (0 == iWidth)
                        {
                            this.FlexGrid.AutoSizeCol(iCount);
                        }
                        else
                        {
                            this.FlexGrid.Cols[iCount].Width = iWidth;
                        }
                    }
                }

                // The outline tree is shown down to level 1 once all item rows exist.
                FlexGrid.Tree.Show(1);
                // Capacity and file-register notifications for this element go to the wrapper
                // handlers below. The three safety capacity notifications bind straight to
                // controller methods.
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.SRAMCapaNodeID,
                    new EventFuncParamArgs(UpdateSRAMCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_Device_Capa,
                    new EventFuncParamArgs(UpdateDeviceCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_Label_Capa,
                    new EventFuncParamArgs(UpdateLabelCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_LatchLabel_Capa,
                    new EventFuncParamArgs(UpdateLatchLabelCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_FileStore_Capa,
                    new EventFuncParamArgs(UpdateFileStoreCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_SafetyDeviceLabel_Capa,
                    new EventFuncParamArgs(m_ItemController.UpdateSafetyDevLblCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_SafetyDevice_Capa,
                    new EventFuncParamArgs(m_ItemController.UpdateSafetyDeviceCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, NID.PCDev_SafetyLabel_Capa,
                    new EventFuncParamArgs(m_ItemController.UpdateSafetyLabelCapacity));
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.FileRegModeNodeID,
                    new EventFuncParamArgs(UpdateFileRegMode));
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.FileRegCapaValidityNodeID,
                    new EventFuncParamArgs(UpdateFileRegCapacityValidity));
                m_EventTransferInstance.SetNotify(m_llElementID, m_ItemController.FileRegCapaNodeID,
                   new EventFuncParamArgs(UpdateFileRegCapacity));
                // The RegistNodeEdittingValue hook is set for every item when Pattern is not 1.
                // When Pattern is 1, it is set only when wItemID is 6111.
                if (1 == PatternType.Pattern)
                {
                    if (6111 == wItemID)
                    {
                        m_EventTransferInstance.SetEvent(m_llElementID, EventType.RegistNodeEdittingValue,
                            new EventFuncEdittingValueList(this.RegistNodeEdittingValueEvent));
                    }
                }
                else
                {
                    m_EventTransferInstance.SetEvent(m_llElementID, EventType.RegistNodeEdittingValue,
                        new EventFuncEdittingValueList(this.RegistNodeEdittingValueEvent));
                }

                #region FXV専用
                // Pattern 1 adds notifications for battery option, device areas, index registers
                // and latch areas. PCDev_LatchLabel_Capa is registered a second time here, this
                // time with UpdateLatchLabelArea.
                if (1 == PatternType.Pattern)
                {
                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.Option_Battery_Setting,
                                                new EventFuncParamArgs(this.UpdateOptionBattery));
                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.A_Device_DeviceHIArea,
                                                new EventFuncParamArgs(this.UpdateDeviceHIArea));
                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.NID_DevArea_LO,
                                                new EventFuncParamArgs(this.UpdateDeviceLOArea));
                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.PCDev_LatchLabel_Capa,
                                                new EventFuncParamArgs(this.UpdateLatchLabelArea));

                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.DevIndexReg_Z_Range,
                                                new EventFuncParamArgs(this.UpdateDeviceIndexRegZ));
                    m_EventTransferInstance.SetNotify(this.m_llElementID, NID.DevIndexReg_LZ_Range,
                                                new EventFuncParamArgs(this.UpdateDeviceIndexRegLZ));
                    m_EventTransferInstance.SetNotify(this.m_llElementID, LatchConfigrationCommonFXV.NID_Latch_LaArea,
                                                new EventFuncParamArgs(this.UpdateLatchLaArea));
                    // Only item 6109 under pattern 1 listens for SetDeviceAreaToHiSpeed.
                    if (6109 == wItemID)
                    {
                        m_EventTransferInstance.SetEvent(m_llElementID, EventType.SetDeviceAreaToHiSpeed,
                            new EventFuncVoid(this.ChangeDeviceAreaSetToHiSpeed));
                    }
                }
                #endregion

                #region メニュー管理連携
                // This control is registered as the owner of both input-format menu items,
                // together with their enable and check update handlers and their command handlers.
                m_EventTransferInstance.SetControl(this.m_llElementID, MenuType.InputFormatLast,
                                                        this);
                m_EventTransferInstance.SetControl(this.m_llElementID, MenuType.InputFormatPoint,
                                                        this);

                m_EventTransferInstance.SetHandlerOnUpdate(this.m_llElementID, MenuType.InputFormatLast,
                    new EventFuncParamArgs(this.OnUpdateInputFormatLast));
                m_EventTransferInstance.SetHandlerOnUpdate(this.m_llElementID, MenuType.InputFormatPoint,
                    new EventFuncParamArgs(this.OnUpdateInputFormatPoint));

                m_EventTransferInstance.SetHandler(this.m_llElementID, MenuType.InputFormatLast,
                                new EventFuncVoid(this.OnInputFormatLast));
                m_EventTransferInstance.SetHandler(this.m_llElementID, MenuType.InputFormatPoint,
                                new EventFuncVoid(this.OnInputFormatPoint));
                #endregion


            }
            finally
            {
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }
            // Reached only when initialization and the build both succeeded.
            return true;
        }

        #region FXV デバイスレンジ初回呼び出し
        public void ChangeDeviceAreaSetToHiSpeed()
        {
            // Writes fixed begin strings into the device begin and latch begin items. When
            // iPatternDeviceSet is 2 the values are 3900 and 2048, and nothing else changes. For
            // any other value they are 4000 and 2048, and latch ranges are resized as well.
            if (2 == PatternType.iPatternDeviceSet)
            {
                m_ItemController.GetItemInfo(DeviceIndex.ID_DevRange_DevBegin).SetValueString("3900", (int)MENU_OFFSET.Devicecode);
                m_ItemController.GetItemInfo(DeviceIndex.ID_DevRange_LatchBegin).SetValueString("2048", (int)MENU_OFFSET.Devicecode);
            }
            else
            {
                m_ItemController.GetItemInfo(DeviceIndex.ID_DevRange_DevBegin).SetValueString("4000", (int)MENU_OFFSET.Devicecode);
                m_ItemController.GetItemInfo(DeviceIndex.ID_DevRange_LatchBegin).SetValueString("2048", (int)MENU_OFFSET.Devicecode);

                // Every latch entry whose device code equals GetDeviceCodeD's result gets 3800
                // points, and the latch total item is recomputed after each match. No UpdateForm
                // runs here, so the grid shows these values only at its next refresh.
                List<LatchRangeData> pnListUpDevice = m_ItemController.GetLatchEdittingData();
                uint wTempDeviceCode = (uint)m_ItemController.GetDeviceCodeD();

                foreach (LatchRangeData pnData in pnListUpDevice)
                {
                    if (pnData.DeviceCode == wTempDeviceCode)
                    {
                        pnData.DevPoint = 3800u;
                        m_ItemController.UpdateLatchDeviceTotalItem();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 標準値ボタンのクリック
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // The caller's OperationData goes to the controller by reference, and the whole grid
            // is redrawn afterwards.
            m_ItemController.RestoreDefaultValue(ref operation);
            UpdateForm();
            return true;
        }

        public bool RestoreDefaultValue(ref OperationData OperationData, uint ItemID)
        {
            // This overload resets only the latch data through the controller and returns without
            // redrawing the grid.
            m_ItemController.RestoreDefaultValueLatch(ref OperationData);
            return true;
        }

        /// <summary>
        /// 編集中データを確定する。
        /// </summary>
        public bool ApplyEditValue()
        {
            // Commits through the controller. On failure it returns false with no redraw and no
            // notification. On success it redraws and then calls
            // EntityAccessor.NotifyDeviceRangeUpdated.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();

            EntityAccessor.NotifyDeviceRangeUpdated();

            return true;
        }

        /// <summary>
        /// 編集中データの入力チェックを行う。
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;
            // With bCheckOnly true, the given checker is used and the grid is only redrawn. With
            // false, the full check also fires UpdateTreeStatus so the host tree can refresh its
            // status marks. Both paths return the check result.
            if (bCheckOnly)
            {
                bRet = m_ItemController.CheckOnlyAllEditValue(Checker, true);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAllEditValue();
                UpdateForm();
                // The freshly constructed value is replaced by EventParam.None before the event is
                // fired.
                EventParam evparam = new EventParam();
                evparam = EventParam.None;
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, evparam);
            }

            return bRet;
        }

        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registers editing values through the controller with the given checker and does not
            // redraw the grid.
            return m_ItemController.RegistNodeEdittingValue(Checker);
        }

        /// <summary>
        /// デフォルト値かどうかを返す。
        /// </summary>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // Both this answer and IsModified come from the controller alone, not from the grid.
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        /// <summary>
        /// 編集したかどうかを返す。
        /// </summary>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// エンティティの要素ＩＤから対応する編集コントロールを選択状態にする
        /// </summary>
        public void ActiveParameter(ParamEventArgs args)
        {
            // The controller lookup fills col, and it is used only in the Latch1NodeID branch,
            // where -1 means no specific column.
            int col;
            DevRangeItemInfo item = null;

            // FXV：ラッチ範囲設定
            if ((1 == PatternType.Pattern) && (Mileria.GXW3.Utility.Managed.Parameter.NID.Latch_RangeList == args.dwParam1) && (0 != args.dwParam4))
            {
                // Under pattern 1, a Latch_RangeList jump with a nonzero dwParam4 uses
                // GetItemInfoFXV keyed by dwParam4. Every other jump looks the item up by
                // dwParam2.
                item = m_ItemController.GetItemInfoFXV(args.dwParam1, args.dwParam4, out col);
            }
            else
            {
                item = m_ItemController.GetItemInfo(args.dwParam1, args.dwParam2, out col);
            }

            // The row is always the item's DispRow. Local-device and write-prohibition nodes turn
            // the error code in dwParam3 into a column through DeviceRangeErrorConvert. The latch
            // node uses the returned col, or Latch1Set when col is -1. Any other node lands on the
            // Comment column.
            if (args.dwParam1 == item.LocalDevNodeID)
            {
                FlexGrid.Select(item.DispRow, DeviceRangeErrorConvert.GetLDevErrorCol(args.dwParam3), true);
            }
            else if (args.dwParam1 == item.DevWriteProhibitionNodeID)
            {
                FlexGrid.Select(item.DispRow, DeviceRangeErrorConvert.GetDevWriteProhibitionErrorCol(args.dwParam3), true);
            }
            else if (args.dwParam1 == item.Latch1NodeID)
            {
                if (-1 != col)
                {
                    FlexGrid.Select(item.DispRow, col, true);
                }
                else
                {
                    FlexGrid.Select(item.DispRow, (int)MENU_OFFSET.Latch1Set, true);
                }
            }
            else
            {
                FlexGrid.Select(item.DispRow, (int)MENU_OFFSET.Comment, true);
            }

            // The grid takes focus and the guidance text switches to the description of the item
            // that was jumped to.
            FlexGrid.Focus();
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, item.GetDescription());

            // A checking jump also re-checks the values and shows them again, so the errors are current
            // when the cell is reached.
            if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
            {
                m_ItemController.CheckEditValue();
            }
            // A set bParam1 also forces a redraw, but without the re-check that JumpCheck
            // performs.
            if (args.bParam1 || (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType))
            {
                UpdateForm();
            }

            if (ParamEventArgs.JumpTypes.JumpCheck == args.JumpType)
            {
                EventParam evparam = new EventParam();
                evparam = EventParam.None;
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, evparam);
            }

            // Sent last, so the host learns this control's category after selection and guidance
            // are in place.
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }

        /// <summary> 親に存在する子設定項目に対して、設定状態がエラー、未設定、標準値、
        /// 設定エラーを含む下位設定値の状態を戻す。</summary>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            //親設定項目に子設定項目が含まれるか判定を取得する。
            return m_ItemController.CheckDataStatus(bSubWnd);
        }

        /// <summary> 子設定項目の由来のデータを持つか返す。（未変更なデータを含む）</summary>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The answer includes unchanged data, as the summary says; only the controller is
            // consulted.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// 下端から表示される詳細設定画面を呼び出す
        /// </summary>
        public void ShowSubWindow(Control ParentControl)
        {
            // Opens the controller's detail window for the Latch1Set column. Unlike the
            // grid-driven overload, the EdittingData gets no row or column before it is
            // registered.
            EdittingData editting = new EdittingData();
            m_ItemController.ShowSubWindow((int)MENU_OFFSET.Latch1Set, ref editting);
            if (editting.IsEditting())
            {
                OperationData OpData = new OperationData();
                OpData.EditorControl = this;
                OpData.AddData(editting);
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, OpData);
            }

            // The grid and tree status are refreshed whether or not the window changed anything.
            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
        }

        /// <summary>
        /// 編集操作の取り消し／やり直しを処理する。
        /// </summary>
        public void RestoreEditOperation(OperationData operation)
        {
            // Replays each recorded edit in the direction given by IsUndo. Entries with
            // BeforeListData are whole latch-list copies and go to CopyLatchData. Other entries
            // are written back into their row and column and are skipped when the row has no item
            // ID. No RegistOperationData is fired here.
            foreach (EdittingData editData in operation)
            {
                if (null != editData.BeforeListData)
                {
                    m_ItemController.CopyLatchData(editData.GetPasteList(operation.IsUndo)); // ラッチ範囲コピー操作
                }
                else if (null != FlexGrid.Rows[editData.Row].UserData)
                {
                    m_ItemController.GetItemInfo((uint)FlexGrid.Rows[editData.Row].UserData)
                       .SetValueString(editData.GetPasteString(operation.IsUndo), editData.Col);
                }
            }

            UpdateForm();

            // Selects the span from the first recorded cell to the last one so the changed area is
            // visible. An empty operation leaves the selection unchanged.
            if (0 < operation.Count)
            {
                FlexGrid.Select(operation[0].Row, operation[0].Col,
                                operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
        }

        /// <summary>
        /// Copy
        /// </summary>
        public void Copy()
        {
            // FlexGridにフォーカスがなければ処理しない
            if (!this.FlexGrid.Focused)
            {
                return;
            }

            // Builds tab-separated text row by row over the selection, with "\r" after every row.
            // Hidden columns are skipped only inside the WriteProhibition to WriteProhibitionClear
            // span. A tab follows a cell unless it is the last selected column or no visible
            // column follows it. For example, two item rows over columns 2 to 3 give
            // "a\tb\rc\td\r". A row without an item ID adds only "\r".
            string szClip = "";

            CellRange range = FlexGrid.Selection;
            for (int iLoop1 = range.r1; iLoop1 <= range.r2; iLoop1++)
            {
                for (int iLoop2 = range.c1; iLoop2 <= range.c2; iLoop2++)
                {
                    if ((FlexGrid.Cols[iLoop2].Visible)
                        || ((int)MENU_OFFSET.WriteProhibition > iLoop2 || iLoop2 > (int)MENU_OFFSET.WriteProhibitionClear))
                    {
                        if (null != this.FlexGrid.Rows[iLoop1].UserData)
                        {
                            DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)this.FlexGrid.Rows[iLoop1].UserData);

                            szClip += item.GetClipString(iLoop2);
                            if ((range.c2 != iLoop2)
                                && !IsLastCol(iLoop2))
                            {
                                szClip += "\t";
                            }
                        }
                    }
                }
                szClip += "\r";
            }

            // Clipboard exceptions are swallowed, and the copy then has no effect.
            try
            {
                Clipboard.SetDataObject(szClip);
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Cut
        /// </summary>
        public void Cut()
        {
            // FlexGridにフォーカスがなければ処理しない
            if (!this.FlexGrid.Focused)
            {
                return;
            }

            // Copy runs first, and then the same selection is reset to defaults.
            // RestoreDefaultCellRange registers that reset as its own undo operation.
            Copy();
            RestoreDefaultCellRange();  // カット（削除）
        }

        /// <summary>
        /// Paste
        /// </summary>
        public void Paste()
        {
            // FlexGridにフォーカスがなければ処理しない
            if (!this.FlexGrid.Focused)
            {
                return;
            }

            // Reads text through the ClipBoard helper. Missing text or any exception ends the
            // paste with no change and no message.
            string szClip = "";
            try
            {
                if (!ClipBoard.ContainsText())
                {
                    return;
                }
                szClip = ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            OperationData Operation = new OperationData();
            Operation.EditorControl = this;

            // CalcPasteRange combines the clipboard text with the selection corners, given as
            // Points in column-then-row order, and fills a list of PasteData with target row,
            // column and string.
            List<PasteData> pasteDataList = new List<PasteData>();
            System.Drawing.Point PasteStart = new System.Drawing.Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            System.Drawing.Point PasteEnd = new System.Drawing.Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            CommonFunction.CalcPasteRange(szClip, PasteStart, PasteEnd, ref pasteDataList);

            bool bInvalid = false;
            foreach (PasteData pnPasteData in pasteDataList)
            {
                // A target row beyond the grid ends the whole loop, not just that entry.
                if (pnPasteData.Row >= this.FlexGrid.Rows.Count)
                {
                    break;
                }

                // Columns past the last grid column are skipped for this row.
                if (pnPasteData.Col >= this.FlexGrid.Cols.Count)
                {
                    continue;
                }

                if (null != this.FlexGrid.Rows[pnPasteData.Row].UserData)
                {
                    DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)this.FlexGrid.Rows[pnPasteData.Row].UserData);
                    // Items of ItemType 2 and read-only columns take no pasted value and raise no
                    // error.
                    if ((2 != item.ItemType) && (!item.IsReadOnlyCol(pnPasteData.Col)))
                    {
                        // リセット後、標準値に戻す
                        if ((!(m_ItemController.InputType) && ((int)MENU_OFFSET.DefaultReset == pnPasteData.Col))
                            || ((m_ItemController.InputType) && ((int)MENU_OFFSET.DefaultReset_Point == pnPasteData.Col))
                            || (!(m_ItemController.InputType) && ((int)MENU_OFFSET.Latch2DefaultReset == pnPasteData.Col))
                            || ((m_ItemController.InputType) && ((int)MENU_OFFSET.Latch2DefaultReset_Point == pnPasteData.Col)))
                        {
                            continue;
                        }

                        // ラッチ数、シーケンス数ラッチ数
                        if ((7 <= pnPasteData.Col) && (pnPasteData.Col <= 8))
                        {
                            bInvalid = true;  // ペーストエラー
                            continue;
                        }

                        // 非表示の列にペーストされた場合は何もしない
                        if ((!this.FlexGrid.Cols[pnPasteData.Col].Visible)
                            && ((int)MENU_OFFSET.WriteProhibitionClear >= pnPasteData.Col)
                            && ((int)MENU_OFFSET.WriteProhibition <= pnPasteData.Col))
                        {
                            continue;
                        }

                        // A string that the controller rejects for this item and column is dropped
                        // and sets the error flag. Accepted strings are written, and only real
                        // changes join the operation.
                        if (!m_ItemController.CheckPasteString(item.ItemID, pnPasteData.Col, pnPasteData.PasteString))
                        {
                            bInvalid = true;  // ペーストエラー
                            continue;
                        }
                        EdittingData editting = item.SetValueString(pnPasteData.PasteString, pnPasteData.Col);
                        if (editting.IsEditting())
                        {
                            Operation.AddData(editting);
                        }
                    }
                }
            }
            // A single message box covers all rejected cells. Valid cells in the same paste are
            // still applied.
            if (bInvalid)
            {
                string title = StringResource.Instance.GetString(GXW3StringID.StID_Message_Title);

                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.StID_Parts_PasteError),
                                title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }

            // Redraw, undo registration and tree refresh happen only when at least one cell
            // actually changed.
            if (0 < Operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
            }
        }

        /// <summary>
        /// Interface member that does nothing for this control.
        /// </summary>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// Interface member that does nothing for this control.
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        #region ISimpleSettingRangeControlDeviceLink メンバ
        /// <summary>
        /// 編集中のデバイスレンジ設定値の取得
        /// </summary>
        /// <returns></returns>
        public List<IDevRangeItemInfoRange> CollectEdittingDeviceRangeValue()
        {
            // Returns the controller's editing range values and does not touch the grid.
            return m_ItemController.CollectEdittingDeviceRangeValue();
        }

        /// <summary>
        /// 編集中のラッチデバイス設定値の取得
        /// </summary>
        /// <param name="dwDeviceCode"></param>
        /// <returns></returns>
        public List<ILatchRangeData> CollectEdittingLatchDeviceRange(uint dwDeviceCode)
        {
            // Returns the controller's editing latch ranges for one device code.
            return m_ItemController.CollectEdittingLatchDeviceRange(dwDeviceCode);
        }

        /// <summary>
        /// デバイス点数の設定
        /// </summary>
        /// <param name="dwDeviceCode"></param>
        /// <param name="dwDevicePoint"></param>
        public void SetValueDevicePoint(uint dwDeviceCode, uint dwDevicePoint)
        {
            // The setters change controller values only. The grid shows the new values after the
            // next UpdateForm, for example when the control becomes visible again.
            m_ItemController.SetValueDevicePoint(dwDeviceCode, dwDevicePoint);
        }

        /// <summary>
        /// ラッチデバイス設定値の設定
        /// </summary>
        /// <param name="LatchRangeDataList"></param>
        public void SetValueLatchDeviceRange(List<ILatchRangeData> LatchRangeDataList)
        {
            // Hands the whole latch list to the controller without redrawing.
            m_ItemController.SetValueLatchDeviceRange(LatchRangeDataList);
        }

        /// <summary>
        /// デバイスの点数のデフォルト値を返す
        /// </summary>
        /// <param name="dwDeviceCode"></param>
        /// <returns></returns>
        public int GetDefaultDevicePoint(uint dwDeviceCode)
        {
            // The controller's default point count is cast to int.
            return (int)m_ItemController.GetDefaultDevicePoint(dwDeviceCode);
        }

        /// <summary>
        /// ラッチデバイス設定の標準値を返す
        /// </summary>
        /// <returns></returns>
        public List<ILatchRangeData> GetDefaultLatchDeviceRange(uint dwDeviceCode)
        {
            // Returns the controller's default latch ranges for the given device code.
            return m_ItemController.GetDefaultLatchDeviceRange(dwDeviceCode);
        }
        #endregion

        /// <summary>
        /// SRAM容量更新
        /// </summary>
        public void UpdateSRAMCapacity(ParamEventArgs args)
        {
            // These capacity and file-register handlers were registered in
            // InitializeControlDevice. Each one forwards its ParamEventArgs to the controller
            // method of the same name and does not redraw the grid.
            m_ItemController.UpdateSRAMCapacity(args);
        }

        /// <summary>
        /// デバイス容量更新
        /// </summary>
        public void UpdateDeviceCapacity(ParamEventArgs args)
        {
            m_ItemController.UpdateDeviceCapacity(args);
        }

        /// <summary>
        /// ラベル容量更新
        /// </summary>
        public void UpdateLabelCapacity(ParamEventArgs args)
        {
            m_ItemController.UpdateLabelCapacity(args);
        }

        /// <summary>
        /// ラッチラベル容量更新
        /// </summary>
        public void UpdateLatchLabelCapacity(ParamEventArgs args)
        {
            m_ItemController.UpdateLatchLabelCapacity(args);
        }

        /// <summary>
        /// ファイルストア容量更新
        /// </summary>
        public void UpdateFileStoreCapacity(ParamEventArgs args)
        {
            m_ItemController.UpdateFileStoreCapacity(args);
        }

        /// <summary>
        /// ファイルレジスタ箇所数更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdateFileRegMode(ParamEventArgs args)
        {
            m_ItemController.UpdateFileRegMode(args);
        }

        /// <summary>
        /// ファイルレジスタ容量有効更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdateFileRegCapacityValidity(ParamEventArgs args)
        {
            m_ItemController.UpdateFileRegCapacityValidity(args);
        }

        /// <summary>
        ///  ファイルレジスタ容量更新
        /// </summary>
        /// <param name="args"></param>
        public void UpdateFileRegCapacity(ParamEventArgs args)
        {
            m_ItemController.UpdateFileRegCapacity(args);
        }

        /// <summary>
        /// 編集値登録呼出処理
        /// </summary>
        /// <param name="registNodeList">編集値登録呼び出しの要素ＩＤリスト</param>
        private void RegistNodeEdittingValueEvent(HashSet<uint> registNodeList)
        {
            // A null result means nothing is registered. A non-null EdittingData is wrapped in a
            // single-entry operation and fired so it can be undone. The grid is not redrawn here.
            EdittingData editting = m_ItemController.UpdateLatchRangeFromFregFile(registNodeList);
            if (null != editting)
            {
                OperationData OpData = new OperationData();
                OpData.EditorControl = this;
                OpData.AddData(editting);
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, OpData);
            }
        }

        /// <summary>
        /// Pattern 1 notification handlers. Like the capacity handlers, each forwards to the
        /// controller method of the same name without redrawing.
        /// </summary>
        public void UpdateOptionBattery(ParamEventArgs args)
        {
            m_ItemController.UpdateOptionBattery(args);
        }
        public void UpdateDeviceHIArea(ParamEventArgs args)
        {
            m_ItemController.UpdateDeviceHIArea(args);
        }
        public void UpdateDeviceLOArea(ParamEventArgs args)
        {
            m_ItemController.UpdateDeviceLOArea(args);
        }
        public void UpdateLatchLabelArea(ParamEventArgs args)
        {
            m_ItemController.UpdateLatchLabelArea(args);
        }
        public void UpdateDeviceIndexRegZ(ParamEventArgs args)
        {
            m_ItemController.UpdateDeviceIndexRegZ(args);
        }
        public void UpdateDeviceIndexRegLZ(ParamEventArgs args)
        {
            m_ItemController.UpdateDeviceIndexRegLZ(args);
        }
        public void UpdateLatchLaArea(ParamEventArgs args)
        {
            m_ItemController.UpdateLatchLaArea(args);
        }

        #region FlexGrid event
        /// <summary>
        /// Decides whether a cell may be edited and prepares its text. Fixed cells and rows without
        /// an item ID return without cancelling. Invalid items and read-only columns cancel the
        /// edit.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 見出し行・列には、編集を開始しない      
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {
                return;
            }

            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }

            DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.Row].UserData);

            if (!item.ItemValid)
            {
                e.Cancel = true;
                return;
            }
            // 読込み専用列ならキャンセル
            if (item.IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }

            // 入力フィールドの単位文字を除外する
            if (!string.IsNullOrEmpty(item.UnitStr)
                && (null != FlexGrid.GetData(e.Row, e.Col)))
            {
                string szValue = FlexGrid.GetData(e.Row, e.Col).ToString();
                int iPos = szValue.IndexOf(item.UnitStr);
                if (-1 != iPos)
                {
                    szValue = szValue.Remove(iPos - 1, item.UnitStr.Length + 1);
                    FlexGrid[e.Row, e.Col] = szValue;
                }
            }

            // 入力フィールドのコンテキストメニューが表示されないように
            if (null != FlexGrid.Editor)
            {
                // An empty ContextMenu replaces the editor's own menu, so no edit menu pops up
                // inside the cell.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            // Enter is restored to move across. ValidateEdit sets it to None after rejected input,
            // which keeps the cursor in that cell.
            FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
        }

        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Input is ignored while the control is hidden, on fixed cells and on rows without an
            // item ID. Control_VisibleChanged redraws when the control is shown again.
            if (!this.Visible)
            {
                return; // 非表示のときは、処理しない
            }
            // 見出し行・列には、編集を開始しない      
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {
                return;
            }

            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }
            DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.Row].UserData);

            // CheckInputString receives the editor text by reference and may adjust it. On
            // rejection, Enter stops moving and nothing is stored.
            string strInput = FlexGrid.Editor.Text;
            if (!m_ItemController.CheckInputString((uint)FlexGrid.Rows[e.Row].UserData, e.Col, ref strInput))
            {
                FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                return;
            }

            // The accepted text is written to the item for this column. Only an actual change is
            // registered as an undoable single-cell operation. The redraw follows in AfterEdit.
            EdittingData editting = item.SetValueString(strInput, e.Col);
            if (editting.IsEditting())
            {
                OperationData OpData = new OperationData();
                OpData.EditorControl = this;
                OpData.AddData(editting);
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, OpData);
            }
        }

        /// <summary>
        /// Nesting counter: only the outermost call suspends grid painting, and calls must pair
        /// with FlexGrid_EndUpdate. During InitializeControlDevice the count goes 1, then 2 in
        /// BuildForm, back to 1, 2 in UpdateForm, back to 1, and finally 0, so the grid repaints
        /// once.
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // FlexGridの操作中呼出抑制
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// While nested, each call just decrements. The call that takes the count from 1 (or lower)
        /// to 0 resumes painting.
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // FlexGridの操作中呼出抑制
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
            }
            else
            {
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// After an edit on any data cell, every row is rewritten from the controller and the tree
        /// status is refreshed. LeaveEdit reuses this, so leaving the editor does the same work.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if ((e.Col < FlexGrid.Cols.Fixed) || (e.Row < FlexGrid.Rows.Fixed))
            {
                return;
            }

            UpdateForm();
            EventParam evparam = new EventParam();
            evparam = EventParam.None;
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, evparam);
        }

        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }

        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Ignores old ranges that lie outside the grid, such as negative indexes or a top row
            // at or past Rows.Count.
            if (0 > e.OldRange.TopRow || 0 > e.OldRange.LeftCol
                || e.OldRange.TopRow + 1 > FlexGrid.Rows.Count || e.OldRange.LeftCol + 1 > FlexGrid.Cols.Count)
            {
                return;
            }

            // Returns the previously selected row's fixed-column font to regular. Rows at or above
            // DeviceRangeRow.Device are left alone.
            if ((int)DeviceRangeRow.Device < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font
                    = new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Ignores out-of-grid ranges and any change during initialization. It otherwise marks the
        /// new row's fixed cells bold italic, the counterpart of BeforeSelChange.
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (0 > e.NewRange.TopRow || 0 > e.NewRange.LeftCol
                || e.NewRange.TopRow + 1 > FlexGrid.Rows.Count || e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count
                || m_bInitialUpdate)
            {
                return;
            }

            if ((int)DeviceRangeRow.Device < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font
                    = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // A multi-row selection keeps the current guidance and header.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return;
            }

            if (null == FlexGrid.Rows[e.NewRange.TopRow].UserData)
            {
                return;
            }
            DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.NewRange.TopRow].UserData);

            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, item.GetDescription());

            // Switches between the device header and the other header according to the selected
            // item. ChangeFlexGridHeader does nothing when the header already matches.
            ChangeFlexGridHeader(item.IsDeviceHeader());
        }

        private void FlexGrid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The cell is drawn normally first, and then the border lines are added on top.
            e.DrawCell();

            // Header rows 0 and 1 get right and bottom lines in the fixed border colour. The right
            // line stops one border width short of the bottom, where the bottom line is drawn.
            if ((0 == e.Row) || (1 == e.Row))
            {
                // 見出し行
                using (Pen pnHeaderBorderColor = new Pen(ColorDefine.Boder_Color_Fixed, ColorDefine.Boder_Width))
                {
                    // 罫線色の描画
                    float xbr = e.Bounds.Right - pnHeaderBorderColor.Width;
                    e.Graphics.DrawLine(pnHeaderBorderColor, xbr, e.Bounds.Top, xbr, e.Bounds.Bottom - ColorDefine.Boder_Width);

                    float ybr = e.Bounds.Bottom - pnHeaderBorderColor.Width;
                    e.Graphics.DrawLine(pnHeaderBorderColor, e.Bounds.Left, ybr, e.Bounds.Right, ybr);

                }
            }
            else
            {
                // 罫線色の描画
                using (Pen pn = new Pen(ColorDefine.Boder_Color_Default, ColorDefine.Boder_Width))
                {
                    float xbr = e.Bounds.Right - pn.Width;
                    e.Graphics.DrawLine(pn, xbr, e.Bounds.Top, xbr, e.Bounds.Bottom);

                    // Data rows always get a right line, but a bottom line only from column 2 on,
                    // so the tree columns 0 and 1 show no horizontal line.
                    if (2 <= e.Col)
                    {
                        float ybr = e.Bounds.Bottom - pn.Width;
                        e.Graphics.DrawLine(pn, e.Bounds.Left, ybr, e.Bounds.Right, ybr);
                    }
                }
            }

            // When the next row is a level-0 node, this row gets a bottom line across every
            // column, which separates top-level groups.
            if ((1 < e.Row) && (e.Row + 1 < this.FlexGrid.Rows.Count) && this.FlexGrid.Rows[e.Row + 1].Node.Level == 0)
            {
                // 下を線を引く
                using (Pen pn = new Pen(ColorDefine.Boder_Color_Default, ColorDefine.Boder_Width))
                {
                    float ybr = e.Bounds.Bottom - pn.Width;
                    e.Graphics.DrawLine(pn, e.Bounds.Left, ybr, e.Bounds.Right, ybr);
                }
            }
            // OwnerDrawCellイベントを抑制する
            e.Handled = true;
        }

        /// <summary>
        /// Filters typed characters. Control codes 7 and 8 and carriage return always pass. In
        /// Comment, any non-digit other than "k" or "K" is blocked. In the four latch preference
        /// and default columns, decimal items take digits only, while other items also take a-f and
        /// A-F. For example, "c" passes for a radix-16 item and "g" is blocked.
        /// </summary>
        private void FlexGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            if (null == FlexGrid.Rows[e.Row].UserData)
            {
                return;
            }

            if ((7 == e.KeyChar) || (8 == e.KeyChar) || ('\r' == e.KeyChar))
            {
                return;
            }

            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if ((e.Col == (int)MENU_OFFSET.Comment) && (e.KeyChar != 'k') && (e.KeyChar != 'K'))
                {
                    e.Handled = true;
                }

                if ((e.Col == (int)MENU_OFFSET.Latch1Preference) || (e.Col == (int)MENU_OFFSET.Latch1Default)
                    || (e.Col == (int)MENU_OFFSET.Latch2Preference) || (e.Col == (int)MENU_OFFSET.Latch2Default))
                {
                    DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[e.Row].UserData);
                    if (10 == item.Radix)
                    {
                        e.Handled = true;
                        return;
                    }

                    if ((e.KeyChar < 'a') || (e.KeyChar > 'f'))
                    {
                        if ((e.KeyChar < 'A') || (e.KeyChar > 'F'))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete resets the selected cells to their defaults as one undoable operation. The
            // Apps key asks the host for a context menu at the bottom-left of the first selected
            // cell, in screen coordinates.
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }
            else if (Keys.Apps == e.KeyCode)
            {
                Rectangle itemRect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle rectWin = FlexGrid.RectangleToScreen(itemRect);
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, new Point(rectWin.Left, rectWin.Bottom));
            }
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click asks the host for a context menu at the click point in screen
            // coordinates. The control's own menus are empty, because BuildForm sets them that
            // way.
            if (MouseButtons.Right == e.Button)
            {
                Point menuPoint = FlexGrid.PointToScreen(new System.Drawing.Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, menuPoint);
            }
        }

        private void FlexGrid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The cell button is the "..." ComboList that CommonBuildFlexGridRow gives to latch
            // columns of items with a latch node. It opens the detail window for that cell.
            ShowSubWindow(e.Row, e.Col);
        }

        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click opens the detail window only on a cell whose style has ComboList "...".
            // Clicks outside cells, or on cells without a style, do nothing.
            C1.Win.C1FlexGrid.HitTestInfo flexinf = FlexGrid.HitTest(e.X, e.Y);

            if ((flexinf.Row == -1) || (flexinf.Column == -1))
            {
                return;
            }

            C1.Win.C1FlexGrid.CellStyle flexstyle = FlexGrid.GetCellStyle(flexinf.Row, flexinf.Column);
            if (null == flexstyle)
            {
                return;
            }

            if ("..." != flexstyle.ComboList)
            {
                return;
            }
            ShowSubWindow(flexinf.Row, flexinf.Column);
        }

        private void ShowSubWindow(int iRow, int iCol)
        {
            // The grid-driven detail window ignores fixed cells and rows without an item ID.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {
                return; // 対象が見出し行・見出し列は、対象外
            }

            if (null == FlexGrid.Rows[iRow].UserData)
            {
                return;
            }

            EdittingData editting = new EdittingData();
            // Under pattern 1, values are first gathered from a sibling SimpleParameterControl:
            // the battery option and latch label set type as selection IDs, and the latch label
            // capacity as clip text. These go to ShowSubWindowFXV in a DeviceInfoData. With no
            // sibling, or when GetParameterInfo fails, the DeviceInfoData goes as newly
            // constructed.
            if (1 == PatternType.Pattern)
            {
                DeviceInfoData deviceInfo = new DeviceInfoData();
                m_BaseEditorCtrl = null;

                // Reads this.Parent.Controls, so the control must already have a parent. The match
                // is on the exact type, and if several controls match, the last one wins.
                foreach (Control item in this.Parent.Controls)
                {
                    if (typeof(SimpleParameterControl) == item.GetType())
                    {
                        m_BaseEditorCtrl = item as IBaseEditorControl;
                    }
                }
                if(null != m_BaseEditorCtrl)
                {
                    List<ParameterItemInfo> BaseItemInfo = new List<ParameterItemInfo>();

                    if (m_BaseEditorCtrl.GetParameterInfo(out BaseItemInfo))
                    {
                        foreach (ParameterItemInfo item in BaseItemInfo)
                        {
                            if (item.NodeID == NID.Option_Battery_Setting)
                            {
                                uint WkOptionBattery = 0;
                                item.GetValueSelectID(ref WkOptionBattery);
                                deviceInfo.OptionBattery = WkOptionBattery;
                            }
                            else if (LatchConfigrationCommonFXV.NID_Latch_LaArea == item.NodeID)
                            {
                                uint WkLatchLabelSetType = 0;
                                item.GetValueSelectID(ref WkLatchLabelSetType);
                                deviceInfo.LatchLabelSetType = WkLatchLabelSetType;
                            }
                            // This test is a separate if outside the else-if chain, so it is
                            // checked for every parameter item.
                            if (item.NodeID == NID.PCDev_LatchLabel_Capa)
                            {
                                deviceInfo.LatchLabelValue = item.GetClipString();
                            }
                        }
                    }
                }
                m_ItemController.ShowSubWindowFXV(iCol, ref editting, deviceInfo);
            }
            else
            {
                // Other patterns pass only the column to the controller's window.
                m_ItemController.ShowSubWindow(iCol, ref editting);
            }

            // A real change gets its row and column recorded, which RestoreEditOperation later
            // uses to reselect the cell, and is then registered. The grid and tree refresh happen
            // either way.
            if (editting.IsEditting())
            {
                editting.Row = iRow;
                editting.Col = iCol;
                OperationData OpData = new OperationData();
                OpData.EditorControl = this;
                OpData.AddData(editting);
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, OpData);
            }

            UpdateForm();
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
        }

        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Whenever the grid gains focus, the guidance shows the item at the top row of the
            // current selection.
            DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)FlexGrid.Rows[FlexGrid.Selection.TopRow].UserData);

            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, item.GetDescription());
        }
        #endregion

        /// <summary>
        /// Returns true when no visible column follows col. For example, with columns 9 to 11
        /// hidden, IsLastCol(8) is true and Copy puts no tab after column 8.
        /// </summary>
        private bool IsLastCol(int col)
        {
            // 非表示の列で最終のものかどうかを返す
            for (int iLoop = col + 1; iLoop < FlexGrid.Cols.Count; iLoop++)
            {
                if (FlexGrid.Cols[iLoop].Visible)
                {
                    return false;
                }
            }

            return true;
        }

        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // Empty context menus on the control and the grid suppress the default menus.
                // Right-click menus come from the host through ShowContextMenu instead.
                this.ContextMenu = new ContextMenu();
                this.FlexGrid.ContextMenu = new ContextMenu();
                #region UCクリア
                // Resetting Rows.Count to 2 discards every item row from an earlier build. The
                // column count is set to MENU_OFFSET.MenuMax, and the device header is put in
                // place.
                this.FlexGrid.Rows.Count = 2;
                this.FlexGrid.Rows.Fixed = 2;
                this.FlexGrid.Cols.Count = (int)MENU_OFFSET.MenuMax;
                this.FlexGrid.Cols.Fixed = 2;
                ChangeFlexGridHeader(true);
                #endregion

                // iGridLine is pre-incremented, so the first item lands on row 2, just below the
                // header rows. Items of ItemType 1 get no row. Every other item gets the next row,
                // with its DispRow, UserData item ID and outline level from ItemLevel.
                int iGridLine = 1;
                foreach (DevRangeItemInfo ItemInfo in m_ItemController)
                {
                    if (1 != ItemInfo.ItemType)
                    {
                        // Flex1行追加
                        Row hrow = FlexGrid.AddItem(ItemInfo.ItemName, ++iGridLine);
                        ItemInfo.DispRow = iGridLine;
                        hrow.UserData = ItemInfo.ItemID;
                        hrow.IsNode = true;
                        hrow.Node.Level = (int)ItemInfo.ItemLevel;

                        hrow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                        hrow.StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                        hrow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                        BuildFlexGridRow(ItemInfo, iGridLine);
                    }
                }

                #region 02604 FXV対応のため、非表示列作成
                // Pattern 1 hides RangeMax and both DefaultReset columns.
                if (1 == PatternType.Pattern)
                {
                    this.FlexGrid.Cols[(int)MENU_OFFSET.RangeMax].Visible = false;
                    this.FlexGrid.Cols[(int)MENU_OFFSET.DefaultReset_Point].Visible = false;
                    this.FlexGrid.Cols[(int)MENU_OFFSET.DefaultReset].Visible = false;
                }
                #endregion

                #region 書込み禁止デバイスの可変列表示
                // The three write-prohibition columns stay visible only if some item has a nonzero
                // DevWriteProhibitionNodeID. Copy, Paste and RestoreDefaultCellRange all test this
                // hidden state.
                if (null == m_ItemController.Find(itemInfo => { return itemInfo.DevWriteProhibitionNodeID != 0; }))
                {
                    this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibition].Visible = false;
                    this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibitionCheck].Visible = false;
                    this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibitionClear].Visible = false;
                }
                #endregion
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private void BuildFlexGridRow(DevRangeItemInfo ItemInfo, int iRow)
        {
            string szComboList = "";
            CellStyle pnStyle;
            // Lays out one row according to its item type, using merged ranges or per-cell styles.
            // SubUnit and DoubleUnit rows merge into blocks with a masked latch area. Any type not
            // listed gets a name block plus one blank block in window colour.
            switch (ItemInfo.ItemType)
            {
                case (ushort)DevItemType.Message:
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Device, iRow, (int)MENU_OFFSET.Label, ItemInfo.ItemName,
                                TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Before, iRow, (int)MENU_OFFSET.RangeMax_Point, ItemInfo.Description,
                                TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "");

                    // Message rows show the name and description and cannot be edited at all.
                    this.FlexGrid.Rows[iRow].AllowEditing = false;
                    break;
                case (ushort)DevItemType.ChoiceItem:
                    szComboList = "";
                    // The drop-down list is the item names joined by "|", with a trailing "|". For
                    // example, names A and B give "A|B|".
                    for (int i = 0; i < ItemInfo.ComboInfo.Count; i++)
                    {
                        szComboList += ItemInfo.ComboInfo[i].szItemName + "|";
                    }

                    FlexGridMerge(iRow, (int)MENU_OFFSET.Device, iRow, (int)MENU_OFFSET.Label, ItemInfo.ItemName,
                                TextAlignEnum.LeftCenter, ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Before, iRow, (int)MENU_OFFSET.RangeMax_Point, "",
                                TextAlignEnum.LeftCenter, System.Drawing.SystemColors.Window, szComboList);
                    break;
                case (ushort)DevItemType.RangeParameterHalfLast:
                case (ushort)DevItemType.RangeNameHalf:
                    CommonBuildFlexGridRow(ItemInfo, iRow);

                    // Each style is named by concatenating the item ID and the column number. The
                    // last-number cell is right-aligned text.
                    pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.RangeMax_Last).ToString());
                    pnStyle.DataType = typeof(System.String);
                    pnStyle.TextAlign = TextAlignEnum.RightCenter;
                    FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.RangeMax_Last, pnStyle);
                    break;
                // Built like range rows, except that the last-number cell is a drop-down of the
                // ComboInfo names.
                case (ushort)DevItemType.ChoiceParameterHalf:
                    CommonBuildFlexGridRow(ItemInfo, iRow);

                    pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.RangeMax_Last).ToString());
                    pnStyle.DataType = typeof(System.String);
                    pnStyle.TextAlign = TextAlignEnum.RightCenter;
                    pnStyle.ComboList = "";
                    for (int i = 0; i < ItemInfo.ComboInfo.Count; i++)
                    {
                        pnStyle.ComboList += ItemInfo.ComboInfo[i].szItemName + "|";
                    }
                    FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.RangeMax_Last, pnStyle);
                    break;
                case (ushort)DevItemType.SubUnit:
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Device, iRow, (int)MENU_OFFSET.Label,
                                ItemInfo.ItemName, TextAlignEnum.RightCenter,
                                 BackColorDictionary.GetColor(ItemInfo.DisplayType), "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Before, iRow, (int)MENU_OFFSET.Preference, "",
                                TextAlignEnum.RightCenter, ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.RangeMax, iRow, (int)MENU_OFFSET.DefaultReset,
                                "", TextAlignEnum.RightCenter, ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Latch1Set, iRow, (int)MENU_OFFSET.RangeMax_Point,
                                "", TextAlignEnum.RightCenter, ColorDefine.BackColor_Mask, "");
                    break;
                case (ushort)DevItemType.DoubleUnit:
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Device, iRow, (int)MENU_OFFSET.Label,
                            ItemInfo.ItemName, TextAlignEnum.RightCenter,
                            ColorDefine.BackColor_Control, "");

                    FlexGridMerge(iRow, (int)MENU_OFFSET.Before, iRow, (int)MENU_OFFSET.Preference, "", TextAlignEnum.RightCenter,
                                ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.RangeMax, iRow, (int)MENU_OFFSET.DefaultReset,
                                "", TextAlignEnum.RightCenter, ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Latch1Set, iRow, (int)MENU_OFFSET.LatchSetting,
                                "", TextAlignEnum.RightCenter, ColorDefine.BackColor_Mask, "");
                    break;
                default:
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Device, iRow, (int)MENU_OFFSET.Label,
                                ItemInfo.ItemName, TextAlignEnum.LeftCenter,
                                ColorDefine.BackColor_Control, "");
                    FlexGridMerge(iRow, (int)MENU_OFFSET.Before, iRow, (int)MENU_OFFSET.LatchSetting, "", TextAlignEnum.LeftCenter,
                                System.Drawing.SystemColors.Window, "");
                    break;
            }
        }

        private void CommonBuildFlexGridRow(DevRangeItemInfo ItemInfo, int iRow)
        {
            // Fills in the name and device name, then gives each value cell its own named style,
            // with Device and Label coloured by DisplayType. Separate styles let SetCellStyle
            // recolour one cell without affecting others, since SetCellStyle changes the style
            // object it gets back from GetCellStyle.
            FlexGrid[iRow, (int)MENU_OFFSET.Device] = ItemInfo.ItemName;
            FlexGrid[iRow, (int)MENU_OFFSET.Label] = ItemInfo.DevName;

            CellStyle pnStyle;
            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Device).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.BackColor = BackColorDictionary.GetColor(ItemInfo.DisplayType);
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Device, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Label).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.BackColor = BackColorDictionary.GetColor(ItemInfo.DisplayType);
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Label, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Preference).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.LeftCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Preference, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.RangeMax).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.RangeMax, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch1Default).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch1Default, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.DefaultReset).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.DefaultReset, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch1Set).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.LeftCenter;
            // A latch column gets the "..." button only when the item has that latch node.
            // MouseDoubleClick checks this same marker.
            if (0 != ItemInfo.Latch1NodeID)
                pnStyle.ComboList = "...";
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch1Set, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch2Set).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.LeftCenter;
            if (0 != ItemInfo.Latch2NodeID)
                pnStyle.ComboList = "...";
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch2Set, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch2Preference).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch2Preference, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch2Default).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch2Default, pnStyle);

            pnStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString() + ((int)MENU_OFFSET.Latch2DefaultReset).ToString());
            pnStyle.DataType = typeof(System.String);
            pnStyle.TextAlign = TextAlignEnum.RightCenter;
            FlexGrid.SetCellStyle(iRow, (int)MENU_OFFSET.Latch2DefaultReset, pnStyle);
        }

        /// <summary>
        /// 見出し行を切り替える
        /// </summary>
        /// <param name="bDeviceHeader"></param>
        private void ChangeFlexGridHeader(bool bDeviceHeader)
        {
            // Header merges in rows 0 and 1 carry a bool in UserData that marks which header they
            // belong to. The scan runs backwards so RemoveAt never shifts entries not yet visited.
            // Non-matching header merges are removed, but the method returns at the first merge
            // that already matches bDeviceHeader.
            for (int iLoop = this.FlexGrid.MergedRanges.Count - 1; 0 <= iLoop; iLoop--)
            {
                CellRange cr = this.FlexGrid.MergedRanges[iLoop];
                if (cr.r1 == 0 || cr.r1 == 1)
                {
                    if (bDeviceHeader == (bool)cr.UserData)
                    {
                        return;
                    }
                    this.FlexGrid.MergedRanges.RemoveAt(iLoop);
                }
            }

            // The device header uses two rows with sub-captions, including the write-prohibition
            // group. The other header has just two wide captions spanning both rows.
            if (bDeviceHeader)
            {
                #region デバイス用見出し行
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.Device, 1, (int)MENU_OFFSET.Device,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_SetRange));
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.Label, 1, (int)MENU_OFFSET.Label,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Label));
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.Comment, 0, (int)MENU_OFFSET.Preference,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Message_ManualPow_Device));
                // Row 1 sub-captions are plain cell values under the row-0 merge, not merges of
                // their own.
                this.FlexGrid[1, (int)MENU_OFFSET.Comment] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Comment);
                this.FlexGrid.Cols[(int)MENU_OFFSET.Comment].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.FlexGrid[1, (int)MENU_OFFSET.Preference] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Preference);
                this.FlexGrid.Cols[(int)MENU_OFFSET.Preference].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.RangeMax, 0, (int)MENU_OFFSET.DefaultReset,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_RangeMax));
                this.FlexGrid[1, (int)MENU_OFFSET.RangeMax] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Last);
                this.FlexGrid.Cols[(int)MENU_OFFSET.RangeMax].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.FlexGrid[1, (int)MENU_OFFSET.DefaultReset_Point] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Checkmark);
                this.FlexGrid.Cols[(int)MENU_OFFSET.DefaultReset_Point].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.FlexGrid[1, (int)MENU_OFFSET.DefaultReset] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Comment);
                this.FlexGrid.Cols[(int)MENU_OFFSET.DefaultReset].TextAlignFixed = TextAlignEnum.CenterCenter;
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.Latch1Set, 1, (int)MENU_OFFSET.Latch1Set,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Latch));
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.LatchSetting, 1, (int)MENU_OFFSET.LatchSetting,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_LatchSetting));
                #endregion

                #region 書込禁止用見出し行
                FlexGridMergeHeader(true, 0, (int)MENU_OFFSET.WriteProhibition, 0, (int)MENU_OFFSET.WriteProhibitionClear,
                            TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.St_WriteProhibition_ItemName));

                // 書込禁止　見出し列
                this.FlexGrid[1, (int)MENU_OFFSET.WriteProhibition] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Last);
                this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibition].TextAlignFixed = TextAlignEnum.CenterCenter;

                // ✔　見出し列
                this.FlexGrid[1, (int)MENU_OFFSET.WriteProhibitionCheck] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Checkmark);
                this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibitionCheck].TextAlignFixed = TextAlignEnum.CenterCenter;

                //クリア　見出し列
                this.FlexGrid[1, (int)MENU_OFFSET.WriteProhibitionClear] = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Comment);
                this.FlexGrid.Cols[(int)MENU_OFFSET.WriteProhibitionClear].TextAlignFixed = TextAlignEnum.CenterCenter;
                #endregion
            }
            else
            {
                FlexGridMergeHeader(false, 0, (int)MENU_OFFSET.Device, 1, (int)MENU_OFFSET.Label,
                    TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_SetRange));
                FlexGridMergeHeader(false, 0, (int)MENU_OFFSET.Before, 1, (int)MENU_OFFSET.RangeMax_Point,
                    TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.StID_Message_Device));
            }
        }

        private void FlexGridMergeHeader(bool bDevHeader, int iRow1, int iCol1, int iRow2, int iCol2,
                                    TextAlignEnum textAlign, string szCaption)
        {
            // The bool stored in UserData is what ChangeFlexGridHeader compares. Data-row merges
            // made by FlexGridMerge leave it unset.
            CellRange pnRg = this.FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            pnRg.Data = szCaption;
            pnRg.UserData = bDevHeader;
            pnRg.StyleNew.TextAlign = textAlign;
            this.FlexGrid.MergedRanges.Add(pnRg);
        }

        private void FlexGridMerge(int iRow1, int iCol1, int iRow2, int iCol2, string szCaption,
                                    TextAlignEnum textAlign, System.Drawing.Color backColor, string szComboList)
        {
            // Merges and styles a data-row range through its own StyleNew. AllowMerging is Custom,
            // so only ranges added to MergedRanges are merged.
            CellRange pnRg = this.FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            pnRg.Data = szCaption;
            pnRg.StyleNew.DataType = typeof(System.String);
            pnRg.StyleNew.TextAlign = textAlign;
            pnRg.StyleNew.BackColor = backColor;
            pnRg.StyleNew.ComboList = szComboList;

            this.FlexGrid.MergedRanges.Add(pnRg);
        }

        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // Derived total items are recomputed in the controller first, plus latch totals
                // and device areas under pattern 1. Every item row is then rewritten, all within
                // one paint suspension.
                m_ItemController.UpdateDeviceTotalItem();                   // デバイス名称
                if (1 == PatternType.Pattern)
                {
                    m_ItemController.UpdateLatchDeviceTotalItem();          // ラッチ名称
                    m_ItemController.UpdateDeviceAreaItem();                // FXV専用
                }

                foreach (C1.Win.C1FlexGrid.Row row in FlexGrid.Rows)
                {
                    if (null != row.UserData)
                    {
                        UpdateFlexGridCell((uint)row.UserData);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private void UpdateFlexGridCell(uint dwItemID)
        {
            // Chooses the columns to refresh by item type. Message rows are skipped, and
            // DoubleUnit rows are refreshed only under pattern 1.
            DevRangeItemInfo ItemInfo = m_ItemController.GetItemInfo(dwItemID);

            if ((ushort)DevItemType.Message == ItemInfo.ItemType)
            {
                return;
            }

            switch (ItemInfo.ItemType)
            {
                // Range and choice-parameter rows refresh the same ten columns. The two latch-set
                // columns go through the latch renderer, and the rest go through the normal one.
                case (ushort)DevItemType.RangeParameterHalfLast:
                case (ushort)DevItemType.RangeNameHalf:
                    // デバイスレンジ値を更新
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Comment);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Preference);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.RangeMax);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch1Default);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.DefaultReset);

                    // ラッチデバイスレンジ値を更新
                    UpdateFlexGridCellLatch(ItemInfo, (int)MENU_OFFSET.Latch1Set);
                    UpdateFlexGridCellLatch(ItemInfo, (int)MENU_OFFSET.Latch2Set);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2Preference);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2Default);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2DefaultReset);
                    break;
                case (ushort)DevItemType.ChoiceParameterHalf:
                    // デバイスレンジ値を更新
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Comment);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Preference);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.RangeMax);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch1Default);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.DefaultReset);

                    // ラッチデバイスレンジ値を更新
                    UpdateFlexGridCellLatch(ItemInfo, (int)MENU_OFFSET.Latch1Set);
                    UpdateFlexGridCellLatch(ItemInfo, (int)MENU_OFFSET.Latch2Set);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2Preference);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2Default);
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch2DefaultReset);
                    break;
                case (ushort)DevItemType.SubUnit:
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Comment);
                    if ( 1 == PatternType.Pattern)
                    {
                        UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch1Set);
                    }
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.RangeMax);
                    break;
                case (ushort)DevItemType.DoubleUnit:
                    if (1 == PatternType.Pattern)
                    {
                        UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Comment);
                        UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Latch1Set);
                    }
                    break;
                default:
                    UpdateFlexGridCell(ItemInfo, (int)MENU_OFFSET.Comment);
                    break;
            }
        }

        /// <summary>
        /// 通常のUpdate処理
        /// </summary>
        /// <param name="ItemInfo"></param>
        /// <param name="iCol"></param>
        private void UpdateFlexGridCell(DevRangeItemInfo ItemInfo, int iCol)
        {
            // Colour priority is error, then read-only, then default value, and otherwise normal.
            // For example, a read-only cell holding an error is shown as an error. The text comes
            // from the item's GetValueString for that column.
            ushort wCellType = (ushort)CellType.Normal;
            if (ItemInfo.IsError(iCol))
            {
                wCellType = (ushort)CellType.Error;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = (ushort)CellType.Readonly;
            }
            else if (ItemInfo.IsDefaultValue(iCol))
            {
                wCellType = (ushort)CellType.DefaultValue;
            }
            SetCellStyle(ItemInfo.DispRow, iCol, wCellType);

            string szText = "";
            ItemInfo.GetValueString(ref szText, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szText;
        }

        /// <summary>
        /// ラッチ用のUpdate処理
        /// </summary>
        private void UpdateFlexGridCellLatch(DevRangeItemInfo ItemInfo, int iCol)
        {
            // Latch status is fetched only for writable range items, and other items keep all
            // flags false. Pattern 1 uses the FXV query, which also returns the set ranges and a
            // separate remain flag. Otherwise remain equals set and the range list stays empty.
            bool bReadOnly = ItemInfo.IsReadOnlyCol(iCol);
            bool bSet = false;
            bool bError = false;
            bool bRemain = false;
            List<LatchRangeData> setRangeList = new List<LatchRangeData>();

            if (!bReadOnly)
            {
                if (ItemInfo is DevRangeItemInfoRange)
                {
                    DevRangeItemInfoRange itemRange = ItemInfo as DevRangeItemInfoRange;
                    if (1 == PatternType.Pattern)
                    {
                        // The second argument is false for Latch1Set and true for Latch2Set.
                        m_ItemController.GetLatchDataStatusFXV(itemRange.DevCode, (((int)MENU_OFFSET.Latch1Set == iCol) ? false : true),
                            ref bSet, ref bRemain, ref bError, ref setRangeList);
                    }
                    else
                    {
                        m_ItemController.GetLatchDataStatus(itemRange.DevCode, (((int)MENU_OFFSET.Latch1Set == iCol) ? false : true),
                            ref bSet, ref bError);
                        bRemain = bSet;
                    }
                }
            }

            // Colour order: iPatternDeviceLatch 2 forces read-only first, then a read-only column,
            // then an error, then a range that does not remain (shown in default-value style).
            ushort wCellType = (ushort)CellType.Normal;
            if (2 == PatternType.iPatternDeviceLatch)
            {
                wCellType = (ushort)CellType.Readonly;
            }
            else if (bReadOnly)
            {
                wCellType = (ushort)CellType.Readonly;
            }
            else if (bError)
            {
                wCellType = (ushort)CellType.Error;
            }
            else if (!bRemain)
            {
                wCellType = (ushort)CellType.DefaultValue;
            }
            SetCellStyle(ItemInfo.DispRow, iCol, wCellType);

            string szText = "";
            // Text for iPatternDeviceLatch 2: blank, or the first range as begin to
            // begin+points-1. Value 1: the DevRange_Out string, or the ranges in decimal or hex
            // per Radix. Other values: Out or Over. Read-only cells stay blank except under 2. For
            // example, radix 16, begin 0x100 with 32 points gives "100" and "11F".
            if (2 == PatternType.iPatternDeviceLatch)
            {
                if (!bSet)
                {
                    szText = "";
                }
                else
                {
                    szText = string.Format(
                        StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Next), 
                        setRangeList[0].DevBeginNo, (setRangeList[0].DevBeginNo + setRangeList[0].DevPoint - 1));
                }
            }
            else if (1 == PatternType.iPatternDeviceLatch)
            {
                if (!bReadOnly)
                {
                    if (!bSet)
                    {
                        szText = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Out);
                    }
                    else
                    {

                        List<string> textBeginNo = new List<string>();
                        List<string> textEndNo = new List<string>();
                        for (int i = 0; i < setRangeList.Count; ++i)
                        {
                            if (10 == ItemInfo.Radix)
                            {
                                textBeginNo.Add(setRangeList[i].DevBeginNo.ToString());
                                textEndNo.Add((setRangeList[i].DevBeginNo + setRangeList[i].DevPoint - 1).ToString());
                            }
                            else if (16 == ItemInfo.Radix)
                            {
                                textBeginNo.Add(setRangeList[i].DevBeginNo.ToString("X"));
                                textEndNo.Add((setRangeList[i].DevBeginNo + setRangeList[i].DevPoint - 1).ToString("X"));
                            }
                        }
                        // Exactly one range uses the Next format. Any other count uses the
                        // two-range format with entries 0 and 1.
                        if (1 == setRangeList.Count)
                        {
                            szText = string.Format(StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Next), textBeginNo[0], textEndNo[0]);
                        }
                        else
                        {
                            szText = string.Format(StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_FlexGridCell2), textBeginNo[0], textEndNo[0], textBeginNo[1], textEndNo[1]);
                        }

                    }
                }
            }
            else
            {
                if (!bReadOnly)
                {
                    if (!bSet)
                    {
                        szText = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Out);
                    }
                    else
                    {
                        szText = StringResource.Instance.GetString(GXW3StringID.StID_Parts_DevRange_Over);
                    }
                }
            }

            FlexGrid[ItemInfo.DispRow, iCol] = szText;
        }

        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Recolours the style already attached to the cell, and cells with no style are left
            // untouched. Error, read-only, masked and default-value cells differ only in
            // foreground and background colours.
            CellStyle style = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == style)
            {
                return;
            }
            switch (wCellType)
            {
                case (ushort)CellType.Normal:
                {
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                }
                case (ushort)CellType.DefaultValue:
                {
                    style.ForeColor = ColorDefine.ForeColor_Default;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                }
                case (ushort)CellType.Mask:
                {
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Mask;
                    break;
                }
                case (ushort)CellType.Error:
                {
                    style.ForeColor = ColorDefine.ForeColor_Error;
                    style.BackColor = ColorDefine.BackColor_Error;
                    break;
                }
                case (ushort)CellType.Readonly:
                {
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = DevColor.BackColor_ReadOnly;
                    break;
                }
            }
            FlexGrid.SetCellStyle(iRow, iCol, style);
        }

        /// <summary>
        /// セル範囲の標準値に戻す
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // Resets every selected cell of item rows to its default, walking columns from right
            // to left. It skips hidden write-prohibition columns and the active format's reset
            // columns, just as Paste does. All changes are collected into one operation.
            OperationData Operation = new OperationData();
            Operation.EditorControl = this;

            CellRange range = FlexGrid.Selection;
            for (int iLoop = range.r1; iLoop <= range.r2; iLoop++)
            {
                if (null != this.FlexGrid.Rows[iLoop].UserData)
                {
                    DevRangeItemInfo item = m_ItemController.GetItemInfo((uint)this.FlexGrid.Rows[iLoop].UserData);
                    for (int jLoop = range.c2; range.c1 <= jLoop; jLoop--)
                    {
                        if ((FlexGrid.Cols[jLoop].Visible)
                            || ((int)MENU_OFFSET.WriteProhibition > jLoop || jLoop > (int)MENU_OFFSET.WriteProhibitionClear))
                        {
                            // リセット後、標準値に戻す列を削除
                            if ((!(m_ItemController.InputType) && ((int)MENU_OFFSET.DefaultReset == jLoop))
                                || ((m_ItemController.InputType) && ((int)MENU_OFFSET.DefaultReset_Point == jLoop))
                                || (!(m_ItemController.InputType) && ((int)MENU_OFFSET.Latch2DefaultReset == jLoop))
                                || ((m_ItemController.InputType) && ((int)MENU_OFFSET.Latch2DefaultReset_Point == jLoop)))
                            {
                                continue;
                            }

                            EdittingData editting = item.RestoreDefaultValue(jLoop);
                            if (editting.IsEditting())
                            {
                                Operation.AddData(editting);
                            }
                        }
                    }
                }
            }

            // Only a real change triggers the redraw, undo registration and tree refresh.
            if (0 < Operation.Count)
            {
                UpdateForm();
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, Operation);
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
            }
        }

        /// <summary>
        /// 表示されたときに画面を更新する
        /// </summary>
        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            // Becoming visible rewrites every row. Controller changes made while hidden, such as
            // values set through the simple-setting interface, then show up.
            UserControl uc = (UserControl)sender;
            if (uc.Visible)
            {
                UpdateForm();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, disposal tells the controller to delete its latch
            // setting dialog. This happens only when InitializeControlDevice has created a
            // controller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (null != m_ItemController))
            {
                m_ItemController.DeleteLatchSettingDialog();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Only TableLayoutPanelFlexGridErea, docked to fill and holding the grid,
        /// is added to the control. The grid is owner-drawn with custom merging, so OwnerDrawCell
        /// and the MergedRanges built later decide its look. All grid handlers and VisibleChanged
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceRangeControl));
            this.TableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.FlexGrid = new C1FlexGridEx();
            this.TableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.ImageListDevRange = new System.Windows.Forms.ImageList(this.components);
            this.TableLayoutPanelFlexGridErea = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.TableLayoutPanelBottom.SuspendLayout();
            this.TableLayoutPanelFlexGridErea.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanelTop
            // 
            this.TableLayoutPanelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanelTop.BackColor = System.Drawing.SystemColors.Control;
            this.TableLayoutPanelTop.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelTop.ColumnCount = 3;
            this.TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.88372F));
            this.TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.88372F));
            this.TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.23256F));
            this.TableLayoutPanelTop.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.TableLayoutPanelTop.Location = new System.Drawing.Point(1, 2);
            this.TableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelTop.Name = "TableLayoutPanelTop";
            this.TableLayoutPanelTop.RowCount = 2;
            this.TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelTop.Size = new System.Drawing.Size(575, 42);
            this.TableLayoutPanelTop.TabIndex = 16;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(4));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 2;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(11));
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.FlexGrid_OwnerDrawCell);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            // 
            // TableLayoutPanelBottom
            // 
            this.TableLayoutPanelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.TableLayoutPanelBottom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelBottom.ColumnCount = 7;
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.29268F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.29268F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.85366F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.85366F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.85366F));
            this.TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.85366F));
            this.TableLayoutPanelBottom.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.TableLayoutPanelBottom.Location = new System.Drawing.Point(1, 43);
            this.TableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelBottom.Name = "TableLayoutPanelBottom";
            this.TableLayoutPanelBottom.RowCount = 1;
            this.TableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelBottom.Size = new System.Drawing.Size(575, 43);
            this.TableLayoutPanelBottom.TabIndex = 21;
            // 
            // ImageListDevRange
            // 
            this.ImageListDevRange.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListDevRange.ImageStream")));
            this.ImageListDevRange.TransparentColor = System.Drawing.Color.Magenta;
            this.ImageListDevRange.Images.SetKeyName(0, "DetailInfoOpenBtn.bmp");
            this.ImageListDevRange.Images.SetKeyName(1, "DetailInfoCloseBtn.bmp");
            // 
            // TableLayoutPanelFlexGridErea
            // 
            this.TableLayoutPanelFlexGridErea.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelFlexGridErea.ColumnCount = 1;
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelFlexGridErea.Controls.Add(this.FlexGrid, 0, 0);
            this.TableLayoutPanelFlexGridErea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanelFlexGridErea.Location = new System.Drawing.Point(0, 148);
            this.TableLayoutPanelFlexGridErea.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelFlexGridErea.Name = "TableLayoutPanelFlexGridErea";
            this.TableLayoutPanelFlexGridErea.RowCount = 1;
            this.TableLayoutPanelFlexGridErea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelFlexGridErea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 296F));
            this.TableLayoutPanelFlexGridErea.Size = new System.Drawing.Size(584, 297);
            this.TableLayoutPanelFlexGridErea.TabIndex = 8;
            // 
            // DeviceRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.TableLayoutPanelFlexGridErea);
            this.Name = "DeviceRangeControl";
            this.Size = new System.Drawing.Size(584, 445);
            this.TableLayoutPanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.TableLayoutPanelBottom.ResumeLayout(false);
            this.TableLayoutPanelFlexGridErea.ResumeLayout(false);
            this.VisibleChanged += new System.EventHandler(this.Control_VisibleChanged);
            this.ResumeLayout(false);

        }
    }
}
