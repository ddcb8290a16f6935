/*
 * Builds the column and row definitions for an I/O assignment parameter grid and redraws that grid
 * for whichever group is selected. DisplayParameterData clears the grid and rebuilds the
 * definitions. It then lays out the header columns from the column definitions and builds the rows
 * from both the row and column definitions. The definitions live in two maps keyed by editor type,
 * m_ParamDefineData_Column and m_ParamDefineData_Row, and every call rebuilds them from scratch.
 * When m_iSIPattern is 1, a separate path defines only a slot-setting layout with its own columns
 * and a per-cell edit permission matrix. The other paths build base, slot and empty-slot layouts
 * and pick one by group ID.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.Controller.Library.Managed.UnitFBController;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Action.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
#endregion

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    #region "入出力設定エディタコントロール"
    /// <summary>
    /// 入出力設定エディタコントロール
    /// </summary>
    public partial class IOAssignmentEditorControl : EditorControl
    {
        /// <summary>
        /// メソッド：セットパラメータデファイン
        /// </summary>
        private void SetParameterDefineData_Column()
        {
            // One list per editor type. Each list is filled in display order and then stored in
            // m_ParamDefineData_Column under its editor type; the single item variable is
            // reassigned for every new column.
            List<IOAssignmentItemData> pItemDataUnitArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemDataSlotArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemDataEmptySlotArray = new List<IOAssignmentItemData>();
            IOAssignmentItemData iOAssignmentParameterItem = null;

            // Clearing first means every call rebuilds the definitions from scratch instead of
            // adding to the ones from the previous group or pattern.
            m_ParamDefineData_Column.Clear();

            #region 基本設定
            // The first item in each list becomes the fixed header column 0 in
            // DisplayHorizontalForParameterName. That is why it is marked Format_NA and carries no
            // guidance, unlike the input columns that follow.
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME000));  //ベースNo.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(80);
            pItemDataUnitArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME001));  //登録部品

            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME002));  //●表記について　　　【】　ユニット　　《　》　予備　　　　『』　バス不使用

            // Format_Tool is used here and for the mode and function-error columns below, while
            // the count columns use Format_ComboBox with a combo list attached.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_Tool);

            iOAssignmentParameterItem.SetGridWidthSize(150);
            pItemDataUnitArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME003));    //スロット数
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME004));     //1 ～ 16
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);

            iOAssignmentParameterItem.SetGridWidthSize(60);
            // The base slot-count choices come from a shared static helper, so any other column
            // built from the same helper offers the same list.
            List<ST_COMBOBOX> pstCombo = SystemParameterStatic.CreateComboData_BaseSlotNum();
            iOAssignmentParameterItem.SetComboBox(pstCombo);

            // This base column defaults to "-", while the slot-setting combo columns further down
            // default to an empty string.
            iOAssignmentParameterItem.SetDefaultData("-");
            pItemDataUnitArray.Add(iOAssignmentParameterItem);

            #region (R)使用制限リソースエラーに UNCS12追加
            // Fourth base-setting column; its position in the list fixes its grid position,
            // because columns are appended in list order.
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME062));  //基本設定モード
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME063));  //「リダンダント」設定時は、<br>使用制限リソースの設定が不使用
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_Tool);

            iOAssignmentParameterItem.SetGridWidthSize(130);
            pItemDataUnitArray.Add(iOAssignmentParameterItem);
            #endregion

            //-----------------------------------------------
            //予備設定FB
            iOAssignmentParameterItem = new IOAssignmentItemData();
            // Last base-setting column; after it the list holds five items, giving one fixed
            // column plus four added columns.
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME050));  //接続先使用機能エラー
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME051));  //●遠隔Ｉ／Ｏユニット
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_Tool);

            iOAssignmentParameterItem.SetGridWidthSize(110);
            pItemDataUnitArray.Add(iOAssignmentParameterItem);
            //------------------------------------------------
            m_ParamDefineData_Column.Add(EditorType.Type_BaseSetting, pItemDataUnitArray);
            #endregion 

            #region スロット設定
            // [表示設定]で設定された情報に基づいて、
            // 必要な行のみ表示
            m_ViewSettingDlg.GetSettingInfo(ref m_stViewSetting);

            // The view-setting info was refreshed just above, before the optional master CPU and
            // detail columns are decided, so the slot layout follows the latest view settings.
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME005));    //スロットNo.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(90);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            // The guidance text for this column depends on SystemParameterForm.m_iPattern: values
            // 1 and 2 take one resource string and every other value takes a different one. The
            // header is the same in both cases.
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME006));    //登録ユニット

            //--------新設 (SParts項目)---------
            if ((1 == SystemParameterForm.m_iPattern) || (2 == SystemParameterForm.m_iPattern)) iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME318)); else iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME007)); //U2のみの場合は「－」、E1がある場合はE1を表記。3スロットの場合は▲入り。スロットなしは「Np－」。

            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_Tool);
            iOAssignmentParameterItem.SetGridWidthSize(170);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME008));    //予備 Slot Num.
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME009));     //【スロットなし】を選択できます。
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);

            iOAssignmentParameterItem.SetGridWidthSize(150);
            // The reserve column is always defined, but its Visible flag comes from the item
            // controller. When that flag is false, the grid column is still created and only
            // hidden, so column indexes after it do not shift.
            List<ST_COMBOBOX> stReservedSlotNumCombo = SystemParameterStatic.CreateComboData_UnitResearve();
            iOAssignmentParameterItem.SetComboBox(stReservedSlotNumCombo);

            iOAssignmentParameterItem.SetDefaultData("");
            iOAssignmentParameterItem.SetVisible(m_ItemController.IsVisibleGridReserveRow);

            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME010));     //スロット数
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME011));      //1 ～ 16
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);

            iOAssignmentParameterItem.SetGridWidthSize(60);
            // Slot-count choices come from a different helper than the base slot-count column
            // above, even though both guidance strings describe a count range.
            List<ST_COMBOBOX> stSlotNumCombo_tmp = SystemParameterStatic.CreateComboData_SlotNum();
            iOAssignmentParameterItem.SetComboBox(stSlotNumCombo_tmp);

            iOAssignmentParameterItem.SetDefaultData("");
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME012));    //補足
            // Free-text column; in the slot group DisplayHorizontalForParameterName right-aligns
            // it by matching this same header resource string, so changing the header resource
            // here changes which column gets that alignment.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_Edit);
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME013));      //任意の文字列（無変換）　半角60文字／全角30文字以内。
            iOAssignmentParameterItem.SetGridWidthSize(80);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);

            // Optional column, added only when the view-setting dialog reports master CPU display.
            // Without it every later slot column sits one position further left.
            if (m_ViewSettingDlg.isMasterCpuSetting())
            {
                iOAssignmentParameterItem = new IOAssignmentItemData();

                iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME014));    //実装マスタCPUユニット
                // Same pattern test as the registered-unit column: patterns 1 and 2 share one
                // guidance string and all others use another.
                if ((1 == SystemParameterForm.m_iPattern) || (2 == SystemParameterForm.m_iPattern))
                {
                    iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME319));//A、B、Cのいずれかを選択できます
                }
                else
                {
                    iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME015));  //▲設定する場合はユニットＮＯ．付欄に任意の数字（0～3・・・9）を入力してください。
                }
                iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);

                iOAssignmentParameterItem.SetGridWidthSize(160);
                List<ST_COMBOBOX> stMasterCpuCombo = SystemParameterStatic.CreateComboData_MasterCpu();
                iOAssignmentParameterItem.SetComboBox(stMasterCpuCombo);

                iOAssignmentParameterItem.SetDefaultData("");
                // Even when included, this column can still be hidden by the controller's flag, in
                // the same way as the reserve column.
                iOAssignmentParameterItem.SetVisible(m_ItemController.IsVisibleGridMasterCPURow);
                pItemDataSlotArray.Add(iOAssignmentParameterItem);
            }

            // Optional error-mode column, included only when the dialog reports detail display.
            // With both optional columns the slot list holds seven items, and with neither it
            // holds five.
            if (m_ViewSettingDlg.isDetailSetting())
            {
                iOAssignmentParameterItem = new IOAssignmentItemData();
                // The PC series is read through a new EntityAccessor each time this block runs. It
                // is consulted only in the non-pattern branch below.
                int iPCSeries = new EntityAccessor().GetPCSeries();

                // Patterns 1 and 2 get their own header and guidance strings. Otherwise the header
                // is always the unit-error-mode string, and only the guidance differs by series.
                if( ( 1 == SystemParameterForm.m_iPattern ) || ( 2 == SystemParameterForm.m_iPattern ) )
                {
                    iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME325));    //ユニットエラー～SIRCDCCの任意のエラーを検出したときの動作を指定します。
                    iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME324));    //エラー検出時の動作選択
                }
                else
                {
                    // LH series selects a shorter guidance string; every other series selects the
                    // longer explanatory one.
                    if ((int)Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries == iPCSeries)
                    {
                        iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME016));    //ユニットエラーモード
                        iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME289));    //エラーモード選択
                    }
                    else
                    {
                        iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME016));    //ユニットエラーモード
                        iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME017));    //ユニットエラー発生時の動作はエラーモードにて指定してください。
                    }

                }

                iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);

                // This is the widest slot column, at 380, against 220 for the equivalent column in
                // the FXV layout.
                iOAssignmentParameterItem.SetGridWidthSize(380);
                List<ST_COMBOBOX> stErrorModeCombo = SystemParameterStatic.CreateComboData_ErrorMode();
                iOAssignmentParameterItem.SetComboBox(stErrorModeCombo);

                iOAssignmentParameterItem.SetDefaultData("");
                pItemDataSlotArray.Add(iOAssignmentParameterItem);
            }

            // The slot list is stored only after both optional columns have been decided, so the
            // stored order is the final display order.
            m_ParamDefineData_Column.Add(EditorType.Type_SlotSetting, pItemDataSlotArray);
            #endregion 


            #region 空きスロット部設定
            // The empty-slot layout sizes its columns from the grid's current width instead of
            // fixed numbers. For a 600-pixel grid the first column gets 300. The value is read
            // once per rebuild, so later resizes are not reflected until the definitions are
            // rebuilt.
            UInt32 u32ParameterGrind_half_size = (UInt32)this.ParameterGrid.Width / 2;


            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME018));    //スロット番号
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(u32ParameterGrind_half_size);
            pItemDataEmptySlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            u32ParameterGrind_half_size = (UInt32)this.ParameterGrid.Width / 2 - 100 ;
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME019));    //ユニットNo.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);
            iOAssignmentParameterItem.SetGridWidthSize(u32ParameterGrind_half_size);
            List<ST_COMBOBOX> combo = SystemParameterStatic.CreateComboData_EmptySlotNum();
            iOAssignmentParameterItem.SetComboBox(combo);
            // The default for the unit-number combo is a resource string, not a literal like the
            // other defaults.
            iOAssignmentParameterItem.SetDefaultData(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME020));
            pItemDataEmptySlotArray.Add(iOAssignmentParameterItem);
            // With this, the column map holds base, slot and empty-slot entries; the
            // redundant-group entry is left to the call below.
            m_ParamDefineData_Column.Add(EditorType.Type_EmptyNumSetting, pItemDataEmptySlotArray);
            #endregion

            #region Rパーツ関係追加-----ここから-----
            // Runs last, after Clear and the three additions above. Anything it adds sits
            // alongside those three entries rather than replacing them.
            SetParameterDefineData_ColumnForRedundantGroupSetting();
            #endregion Rパーツ関係追加-----ここまで-----
        }

        /// <summary>
        /// メソッド:セットパラメータデファイン(FXV用)
        /// </summary>
        private void SetParameterDefineData_Column_Fxv()
        {
            // The FXV layout builds only a slot-setting list, so after the Clear below the column
            // map has no base, empty-slot or redundant-group entries. SetColumnSettingMain_Fxv
            // reads only the slot key, which matches this.
            List<IOAssignmentItemData> pItemDataSlotArray = new List<IOAssignmentItemData>();
            IOAssignmentItemData iOAssignmentParameterItem = null;

            m_ParamDefineData_Column.Clear();

            #region スロット設定
            // [表示設定]で設定された情報に基づいて、
            // 必要な行のみ表示
            m_ViewSettingDlg.GetSettingInfo(ref m_stViewSetting);

            // Fixed header column 0 for the FXV layout, using a different resource string than the
            // non-FXV slot-number column.
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME098));    //スロットNo.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(80);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME100));    //基本ユニット
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME101));      //CPUユニット・・・基本ユニットを１つ入力してください。
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);
            // The base-unit choices come from this class's own FXV combo builder, not from the
            // shared static helper used elsewhere.
            List<ST_COMBOBOX> mastercpu_combo = CreateComboData_MasterCpu_Fxv();
            iOAssignmentParameterItem.SetComboBox(mastercpu_combo);
            iOAssignmentParameterItem.SetGridWidthSize(150);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();

            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME114));    //S拡張エンド<cr>切替設定

            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME115));      //●接続先基本ユニットは、S0、S1、S2、S3となります。
            // This and the following network, hardware and parent-station columns are Format_NA
            // with guidance only, so they act as display columns in this layout.
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(150);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME266));    //伝送ネットワーク番号
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME267));
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(150);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);

            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME280));    //実装ハードウェア
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME281));      //実装ベースユニットの設定されたユニット情報を取得、表示
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(75);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);
            //-----------------------------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME287));    //実装親局
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME288));      //実装ベースユニットの親局に設定されたリモートネットワーク番号を取得、表示
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGridWidthSize(75);
            pItemDataSlotArray.Add(iOAssignmentParameterItem);

            // The only other combo column in the FXV layout. It reuses the shared error-mode
            // choices with a narrower width of 220. The list ends with seven items: one fixed
            // column plus six added ones.
            iOAssignmentParameterItem = new IOAssignmentItemData();

            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME016));    //ユニットエラーモード
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME221));      //ユニットエラー発生時の動作は、エラーモードにて選択してください。
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_ComboBox);
            iOAssignmentParameterItem.SetGridWidthSize(220);
            List<ST_COMBOBOX> errmode_combo = SystemParameterStatic.CreateComboData_ErrorMode();
            iOAssignmentParameterItem.SetComboBox(errmode_combo);
            iOAssignmentParameterItem.SetDefaultData("");
            pItemDataSlotArray.Add(iOAssignmentParameterItem);

            // Only the slot key is registered, and it is the only key the FXV paths look up.
            m_ParamDefineData_Column.Add(EditorType.Type_SlotSetting, pItemDataSlotArray);

            #endregion

        }

        /// <summary>
        /// メソッド：セットパラメータデファイン
        /// </summary>
        private void SetParameterDefineData_Row()
        {
            // Row definitions, built the same way for both layouts. DisplayParameterData calls
            // this after the column definitions and before the row builders, which take both maps.
            List<IOAssignmentItemData> pItemBaseDataArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemSlotDataArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemEmptySlotDataArray = new List<IOAssignmentItemData>();

            IOAssignmentItemData iOAssignmentParameterItem = null;

            // Cleared for the same reason as the column map: every call starts from an empty row
            // map.
            m_ParamDefineData_Row.Clear();
            #region 基本設定

            // Base-setting rows carry only a header name: no input format, width, combo or
            // guidance. There are eight of them, one per resource string below.
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME021));  //[同一メインユニットに接続しているE1ユニットにＯＫ？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME022));  //[実装マスタＣＰＵユニットセット異常？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME023));  //[使用制限リソースの設定が誤りです？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME024));  //[基本設定モードが誤りです？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME025));  //[接続先使用機能エラーが誤りです？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME026));  //[予備ユニットのスロット番号を確認してください？Ｗ
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME027));  //[予備ユニットのスロット数を確認してください？
            pItemBaseDataArray.Add(iOAssignmentParameterItem);
            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME028));  //[予備ユニットに部品が未指定？
            pItemBaseDataArray.Add(iOAssignmentParameterItem);

            // The slot-setting row list is registered empty. The slot row builders receive this
            // empty list together with the slot column definitions.
            m_ParamDefineData_Row.Add(EditorType.Type_BaseSetting, pItemBaseDataArray);
            m_ParamDefineData_Row.Add(EditorType.Type_SlotSetting, pItemSlotDataArray);

            //----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            // First empty-slot row, marked Format_NA with guidance and drawn in bold below, unlike
            // the second row, which has only a header and guidance.
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME029));    //空きスロット部の設定
            iOAssignmentParameterItem.SetInputFormat(InputFormat.Format_NA);
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME030));     //指定しない場合は-
            // A new bold Font based on the control's default font is built each time the row
            // definitions are rebuilt.
            Font boldFont = new Font(DefaultFont, FontStyle.Bold);
            iOAssignmentParameterItem.SetFont(boldFont);

            pItemEmptySlotDataArray.Add(iOAssignmentParameterItem);
            //-----------------------------
            iOAssignmentParameterItem = new IOAssignmentItemData();
            iOAssignmentParameterItem.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME031));    //▲スロット▲
            iOAssignmentParameterItem.SetGuidance(StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME032));      //スロット
            pItemEmptySlotDataArray.Add(iOAssignmentParameterItem);

            m_ParamDefineData_Row.Add(EditorType.Type_EmptyNumSetting, pItemEmptySlotDataArray);
            #endregion 

            // The redundant-group row list is also registered empty, so SetRowSettingMain always
            // finds that key even though it has no rows.
            List<IOAssignmentItemData> pItemRedundantDataArray = new List<IOAssignmentItemData>();
            m_ParamDefineData_Row.Add(EditorType.Type_RedundantGroupSetting, pItemRedundantDataArray);
        }

        #region [メソッド]
        /// <summary>
        /// [メソッド]ユーザーパラメータデータ設定処理
        /// </summary>
        /// <param name="stGroupInfo"></param>
        public void DisplayParameterData(ST_PARAMETER_GROUP stGroupInfo, bool bSetDispData)
        {
            //検索設定欄の操作を禁止する
            base.MaskSearchCtrl(true);
            //編集セルをクリアする
            base.ClearEdit_SearchSetting();

            #region FXV用
            // Pattern 1 takes the FXV path. It never calls SetDisplayParameterDataToController,
            // whatever bSetDispData is, and it returns early.
            if( 1 == m_iSIPattern )
            {
                // A fresh edit-permission matrix of m_Fxv_EditCell_RowMax rows by 6 columns, with
                // every cell set to false so that editing is blocked by default.
                m_bGridAllowEditing = new bool[ m_Fxv_EditCell_RowMax, 6];
                for( int R = 0; R < m_Fxv_EditCell_RowMax; R++ )
                {
                    for( int C = 0; C < 6; C++ )
                    {
                        m_bGridAllowEditing[ R, C ] = false;
                    }
                }

                // Outside simulation, exactly one cell, row 1 column 0, is opened for editing; in
                // simulation every cell stays locked.
                if( !IsSimulation() )
                {
                    m_bGridAllowEditing[ 1, 0 ] = true;
                }

                // The displayed group ID is stored before the grid is rebuilt, while the previous
                // value is kept in m_wDispBeforeGroupID only after the rebuild.
                this.m_wDispGroupID = stGroupInfo.wGroupID;

                // The FXV view hides the up/down, view-setting and PC-read controls and the base
                // caution label, and shows the system-configuration selector instead.
                UpButton.Visible = false;
                DownButton.Visible = false;
                m_labelUpDown.Visible = false;
                m_UpDownArea.Visible = false;
                ViewSettingButton.Visible = false;
                PCReadButton.Visible = false;
                m_labelSystemConfig.Visible = true;
                m_comboSystemConfig.Visible = true;
                m_labelBaseCaution.Visible = false;

                // The order matters: the old grid is removed, the column and row definitions are
                // rebuilt, and then the header columns are laid out before the rows, which are
                // built from both definition maps.
                RemoveParameterGrid();
                SetParameterDefineData_Column_Fxv();    // 項目定義
                SetParameterDefineData_Row();
                SetColumnSettingMain_Fxv(stGroupInfo.wGroupID);
                SetRowSettingMain_Fxv(stGroupInfo.wGroupID);
                m_wDispBeforeGroupID = m_wDispGroupID;

                return;
            }
            #endregion

            // Pattern 2 uses the standard definitions but fixes the control layout instead of
            // asking the item controller.
            if ( 2 == m_iSIPattern )
            {
                // The push to the controller happens before m_wDispGroupID is overwritten, so it
                // runs while the previously shown group ID is still in place.
                if ( bSetDispData == true )
                {
                    // コントローラへ表示された情報を設定
                    SetDisplayParameterDataToController();
                };
                this.m_wDispGroupID = stGroupInfo.wGroupID;
                UpButton.Visible = false;
                DownButton.Visible = false;
                m_labelUpDown.Visible = false;
                m_UpDownArea.Visible = false;
                ViewSettingButton.Visible = false;
                // PC read stays visible in this pattern, but it is disabled in simulation or
                // offline monitoring.
                PCReadButton.Visible = true;
                if ( IsSimulation() || IsOfflineMonitoring() )
                {
                    PCReadButton.Enabled = false;
                };
                m_labelSystemConfig.Visible = false;
                m_comboSystemConfig.Visible = false;
 
                RemoveParameterGrid();
                SetParameterDefineData_Column();    // 項目定義
                SetParameterDefineData_Row();
                SetColumnSettingMain(stGroupInfo.wGroupID);
                SetRowSettingMain(stGroupInfo.wGroupID);
                m_wDispBeforeGroupID = m_wDispGroupID;
            }
            else
            {
                // Same save-before-switch order as pattern 2.
                if ( bSetDispData == true )
                {
                    // コントローラへ表示された情報を設定
                    SetDisplayParameterDataToController();
                };
                this.m_wDispGroupID = stGroupInfo.wGroupID;

                // The up/down controls appear only for the slot group, and only when the
                // controller allows multi-CPU settings. Every other case hides all four of them.
                if ((ushort)IOGroupID.Group_Slot == m_wDispGroupID
                    && m_ItemController.CanSetMultiCpuSettings())
                {
                    UpButton.Visible = true;
                    DownButton.Visible = true;
                    m_labelUpDown.Visible = true;
                    m_UpDownArea.Visible = true;
                }
                else
                {
                    UpButton.Visible        = false;
                    DownButton.Visible      = false;
                    m_labelUpDown.Visible   = false;
                    m_UpDownArea.Visible    = false;
                }

                // In this path the item controller decides button visibility, instead of the fixed
                // choices of the other two paths.
                ViewSettingButton.Visible = m_ItemController.IsVisibleViewSettingButton;
                PCReadButton.Visible = m_ItemController.IsVisiblePCReadButton;
                if (IsSimulation() || IsOfflineMonitoring())
                {
                    PCReadButton.Enabled = false;
                };
                // The base-mode label's visibility is set only in this path. The other two paths
                // leave it as they found it.
                m_labelBaseMode.Visible = m_ItemController.IsVisibleBaseMode;

                m_labelSystemConfig.Visible = false;
                m_comboSystemConfig.Visible = false;
                
                // Same rebuild order as pattern 2.
                RemoveParameterGrid();
                SetParameterDefineData_Column();    // 項目定義
                SetParameterDefineData_Row();
                SetColumnSettingMain(stGroupInfo.wGroupID);
                SetRowSettingMain(stGroupInfo.wGroupID);
                m_wDispBeforeGroupID = m_wDispGroupID;
            }
        }


        /// <summary>
        /// 指定したグループ単位（列方向）にヘッダ・表示行の設定を行う
        /// </summary>
        /// <param name="wGroupID">指定したグループ単位</param>
        private void SetColumnSettingMain(ushort wGroupID)
        {
            // One fixed column: DisplayHorizontalForParameterName writes the first definition into
            // column 0, and this makes that column the row header.
            this.ParameterGrid.Cols.Fixed = 1;

            // If the group ID matches no case, this empty list is kept, and no header or columns
            // are written.
            List<IOAssignmentItemData> pItemDataArray = new List<IOAssignmentItemData>();
            switch ((IOGroupID)wGroupID)
            {
                case IOGroupID.Group_Base:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out pItemDataArray);
                    break;
                case IOGroupID.Group_Slot:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pItemDataArray);

                    break;
                case IOGroupID.Group_EmptySlotNum:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_EmptyNumSetting, out pItemDataArray);
                    break;
                case IOGroupID.Group_RedundantGroup:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out pItemDataArray);
                    break;
                default:
                    break;
            }

            // For the slot group the column count depends on the view settings: five to seven
            // definitions give one fixed column plus four to six added columns.
            DisplayHorizontalForParameterName(pItemDataArray, wGroupID);
        }

        /// <summary>
        /// 指定したグループ単位（列方向）にヘッダ・表示行の設定を行う(FXV用)
        /// </summary>
        /// <param name="wGroupID">指定したグループ単位</param>
        private void SetColumnSettingMain_Fxv(ushort wGroupID)
        {
            // Same fixed-column setup as the non-FXV path, but the slot definitions are used
            // whatever the group ID.
            this.ParameterGrid.Cols.Fixed = 1;

            List<IOAssignmentItemData> pItemDataArray = new List<IOAssignmentItemData>();
            m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pItemDataArray);

            DisplayHorizontalForParameterName(pItemDataArray, wGroupID);
        }

        /// <summary>
        /// 指定したグループ単位（行方向）にヘッダ・表示列の設定を行う
        /// </summary>
        /// <param name="wGroupID">指定したグループ単位</param>
        private void SetRowSettingMain(ushort wGroupID)
        {
            // Each case fetches the row and column definitions for the same editor type and passes
            // both to that group's builder, with 1 as the first argument.
            List<IOAssignmentItemData> pItemRowDataArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemColumnDataArray = new List<IOAssignmentItemData>();

            switch ((IOGroupID)wGroupID)
            {
                case IOGroupID.Group_Base:
                    //メモリ値取得
                    m_ParamDefineData_Row.TryGetValue(EditorType.Type_BaseSetting, out pItemRowDataArray);
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out pItemColumnDataArray);

                    CreateTreeViewRowForBaseSetting(1, pItemRowDataArray, pItemColumnDataArray);
                    break;
                case IOGroupID.Group_Slot:
                    //メモリ値取得
                    m_ParamDefineData_Row.TryGetValue(EditorType.Type_SlotSetting, out pItemRowDataArray);
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pItemColumnDataArray);

                    CreateTreeViewRowForIOSetting(1, pItemRowDataArray, pItemColumnDataArray);

                    // Restoring user data runs only for the slot group, and only after its rows
                    // exist.
                    RestoreUserData();
                    break;
                case IOGroupID.Group_EmptySlotNum:
                    //メモリ値取得
                    m_ParamDefineData_Row.TryGetValue(EditorType.Type_EmptyNumSetting, out pItemRowDataArray);
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_EmptyNumSetting, out pItemColumnDataArray);

                    // The empty-slot group uses a column-oriented builder, while the base, slot
                    // and redundant-group cases use row builders.
                    CreateTreeViewColumnForEmptySlotNumSetting(1, pItemRowDataArray, pItemColumnDataArray);
                    break;
                case IOGroupID.Group_RedundantGroup:
                    //メモリ値取得
                    m_ParamDefineData_Row.TryGetValue(EditorType.Type_RedundantGroupSetting, out pItemRowDataArray);
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out pItemColumnDataArray);

                    // The row list passed here is the empty one registered by
                    // SetParameterDefineData_Row.
                    CreateTreeViewRowForRedundantGroupSetting(1, pItemRowDataArray, pItemColumnDataArray);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 指定したグループ単位（行方向）にヘッダ・表示列の設定を行う(FXV用)
        /// </summary>
        /// <param name="wGroupID">指定したグループ単位</param>
        private void SetRowSettingMain_Fxv(ushort wGroupID)
        {
            // The FXV rows always come from the slot-setting entries. The row list is the empty
            // one registered by SetParameterDefineData_Row.
            List<IOAssignmentItemData> pItemRowDataArray = new List<IOAssignmentItemData>();
            List<IOAssignmentItemData> pItemColumnDataArray = new List<IOAssignmentItemData>();

            //メモリ値取得
            m_ParamDefineData_Row.TryGetValue(EditorType.Type_SlotSetting, out pItemRowDataArray);
            m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out pItemColumnDataArray);
            CreateTreeViewRowForIOSetting_Fxv(1, pItemRowDataArray, pItemColumnDataArray);
        }


        /// <summary>
        /// 指定した項目定義の行のヘッダーをセットする
        /// </summary>
        /// <param name="pItemDataArray"></param>
        /// <param name="wGroupID"></param>
        private void DisplayHorizontalForParameterName(List<IOAssignmentItemData> pItemDataArray, ushort wGroupID)
        {
            // Walks the definitions in order. Item 0 configures the existing column 0, and each
            // later item appends one new grid column, so n definitions give 1 + (n - 1) columns.
            for (int index = 0; index < pItemDataArray.Count; ++index)
            {
                string strName = pItemDataArray[index].GetHeaderName();
                int nSize = (int)pItemDataArray[index].GetGridWidthSize();

                // Column 0 is set through cell [0,0] and its existing Column object, and its
                // definition's Visible flag is not applied.
                if (index == 0)
                {
                    this.ParameterGrid[0, 0] = strName;
                    this.ParameterGrid.Cols[0].Width = nSize;
                    this.ParameterGrid.Cols[0].TextAlign = pItemDataArray[index].GetTextAlign();
                    this.ParameterGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;

                    continue;
                }

                //表示項目（列）を追加する
                C1.Win.C1FlexGrid.Column newCol = this.ParameterGrid.Cols.Add();
                // The caption takes the header text, the width comes from the definition's grid
                // width, and alignment comes from the definition before any override below.
                newCol.Caption = strName;
                newCol.Width = nSize;
                // Hidden definitions still create a column, so column positions always match
                // definition positions.
                newCol.Visible = pItemDataArray[index].GetVisible();

                newCol.TextAlign            = pItemDataArray[index].GetTextAlign();

                // The check uses m_wDispGroupID rather than the wGroupID parameter;
                // DisplayParameterData sets the two to the same value before calling. The column
                // is found by comparing its header text with the supplement resource string, so
                // any slot column whose header has that text is right-aligned.
                if ((ushort)IOGroupID.Group_Slot == m_wDispGroupID && strName == StringResource.Instance.GetString(GXW3StringID.IDS_PARAMETER_COLNAME012))    //補足
                {
                    newCol.TextAlign = TextAlignEnum.RightCenter;
                }

                // Header cells are always centred, whatever alignment the data cells use.
                newCol.TextAlignFixed = TextAlignEnum.CenterCenter;
            }
        }
        #endregion // [メソッド]
    }
    #endregion // "入出力設定エディタコントロール"
}
