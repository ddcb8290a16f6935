/*
 * Modal dialog that edits the unit type names of one base in a two-column tree grid. The rows hold
 * the base number, the base unit's series, kind, name and slot count, two power units and an
 * extension cable. The caller calls Initialize with the current ST_TYPENAME_ALL, the unit profile
 * list and a slot data size, shows the dialog, then reads the result through GetSettingInfo and
 * IsChangeAllBase. Each time the selection moves, AfterSelChange rebuilds the shared combo list
 * from the rows above it, and BeforeEdit blocks title rows, header rows and name rows whose kind
 * is still blank. OK runs LocalCheck and LocalSlotCheck, then parses every non-node row back into
 * the struct by row number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Utility.Managed.Parameter;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;


namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
  /// <summary>
  /// 型名選択画面クラス
  /// </summary>
  public class TypeNameSelectDialog : System.Windows.Forms.Form
  {
    /// <summary>
    /// Grid row indexes of the editable items. They must match the titles and node rows set up in
    /// InitializeComponent. Rows 1, 3, 8 and 15 are the bold node headers, so they have no member
    /// here, and row 0 is hidden.
    /// </summary>
    private enum ItemRow : uint
    {
      Row_BaseNo = 2,           // 選択 
      Row_BasePCSeries = 4,     // 選択 
      Row_BaseKind = 5,         // 選択 
      Row_BaseName = 6,         // 選択 
      Row_BaseSlotNum = 7,      // 選択 
      Row_PowerPCSeries = 9,    // 選択
      Row_PowerKind = 10,       // 選択
      Row_PowerName = 11,       // 選択
      Row_Power2PCSeries = 12,  // 選択
      Row_Power2Kind = 13,      // 選択
      Row_Power2Name = 14,      // 選択
      Row_ExtensionCablePCSeries = 16,   // 選択 
      Row_ExtensionCableName = 17,   // 選択 
    };

    /// <summary>
    /// Column 0 holds the titles and column 1 holds the values that are read and written.
    /// </summary>
    private enum ItemCol : uint
    {
      Col_Title = 0,         // タイトル行
      Col_Items = 1,         // アイテム行
    };

    /// <summary>
    /// 共通データ構造体
    /// </summary>
    private ST_TYPENAME_ALL m_stTypeNameAll;
    /// <summary>
    /// Profile entries used to build the base, power and cable name lists and to check slot counts.
    /// Initialize replaces it with the caller's list reference.
    /// </summary>
    private List<ST_PARAM_PROFILE_UNIT_INFO> m_stProfileList;
    /// <summary>
    /// Only compared with zero, in LocalSlotCheck, to decide whether the slot-in-use notice is
    /// shown.
    /// </summary>
    private uint m_uiSlotDataSize;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    /// <summary>
    /// The code casts this to C1FlexGrid wherever it uses the cell indexer, GetData or Select(row,
    /// col).
    /// </summary>
    public C1FlexGridEx TypeNameGrid;

    /// <summary>
    /// Constructor
    /// </summary>
    public TypeNameSelectDialog()
    {

      // This call is required by the Windows Form Designer.
      InitializeComponent();
      C1FlexGridEx.UpdateEditOptions(TypeNameGrid);


      // Starts as an empty list, so LocalCheck's loop and the profile lookups see no entries
      // rather than null before Initialize supplies the real list.
      m_stProfileList = new List<ST_PARAM_PROFILE_UNIT_INFO>();
      m_uiSlotDataSize = 0;

      // Runs after InitializeComponent, because only then do the descendant controls whose fonts
      // it changes exist.
      StringResource.Instance.ChangeFontInDescendants(this);
    }

    /// <summary>
    /// SelectDialogの初期設定処理
    /// </summary>
    /// <param name="stFromParent">入力値</param>
    public void Initialize(ref ST_TYPENAME_ALL stFromParent, int iSelect, List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, uint uiSlotDataSize)
    {
      // The list is held by reference, so changes the caller makes to it later show up in the
      // combo lists built here.
      m_stProfileList = stProfileList;
      m_uiSlotDataSize = uiSlotDataSize;

      // 入力値保持
      m_stTypeNameAll = stFromParent;

      // 型名に対応するシリーズ・種別をプロファイルから取得
      List<ST_TYPE_NAME> stBaseNameList = new List<ST_TYPE_NAME>();
      // Builds the full base name list (series 0, Kind_All). The first entry whose name equals the
      // stored base name supplies the series and kind. If no entry matches, the caller's series
      // and kind stay as they were.
      SystemParameterStatic.CreateBaseNameListFromProfile(m_stProfileList, 0, BaseKind.Kind_All, ref stBaseNameList);
      foreach (ST_TYPE_NAME stTn in stBaseNameList)
      {
        if (stTn.szName == m_stTypeNameAll.stBaseName.szName)
        {
          m_stTypeNameAll.stBaseName.uiPCSeries = stTn.uiPCSeries;
          m_stTypeNameAll.stBaseName.uiKind = stTn.uiKind;
          break;
        }
      }
      // One power name list serves both power units, so it is built once and searched twice.
      List<ST_TYPE_NAME> stPowerNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreatePowerNameListFromProfile(m_stProfileList, 0, 0, ref stPowerNameList);
      foreach (ST_TYPE_NAME stTn in stPowerNameList)
      {
        if (stTn.szName == m_stTypeNameAll.stPowerName.szName)
        {
          m_stTypeNameAll.stPowerName.uiPCSeries = stTn.uiPCSeries;
          m_stTypeNameAll.stPowerName.uiKind = stTn.uiKind;
          break;
        }
      }
      // Same lookup for the second power unit. A blank or unmatched name leaves its series and
      // kind untouched.
      foreach (ST_TYPE_NAME stTn in stPowerNameList)
      {
        if (stTn.szName == m_stTypeNameAll.stPower2Name.szName)
        {
          m_stTypeNameAll.stPower2Name.uiPCSeries = stTn.uiPCSeries;
          m_stTypeNameAll.stPower2Name.uiKind = stTn.uiKind;
          break;
        }
      }
      // Only the series is restored for the cable, because its display has no kind row.
      List<ST_TYPE_NAME> stExtensionCableNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreateExtensionCableNameListFromProfile(m_stProfileList, 0, ref stExtensionCableNameList);
      foreach (ST_TYPE_NAME stTn in stExtensionCableNameList)
      {
        if (stTn.szName == m_stTypeNameAll.stExtensionCableName.szName)
        {
          m_stTypeNameAll.stExtensionCableName.uiPCSeries = stTn.uiPCSeries;
          break;
        }
      }

      // ガイド部形式・表示
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseNo, (int)ItemCol.Col_Items] = m_stTypeNameAll.szBaseNo;
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items] = ConvertPCSeriesToStringData(m_stTypeNameAll.stBaseName.uiPCSeries);
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items] = ConverBaseKindTotStringData(m_stTypeNameAll.stBaseName.uiPCSeries, m_stTypeNameAll.stBaseName.uiKind);
      // A null or empty name is shown as an empty cell. That empty cell later stops AfterSelChange
      // and BeforeEdit from offering the rows below it.
      if (string.IsNullOrEmpty(m_stTypeNameAll.stBaseName.szName))
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items] = "";
      }
      else
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items] = m_stTypeNameAll.stBaseName.szName;
      }
      // A slot count of 0 is shown as "-". On OK, "-" becomes "" and TryParse fails, which stores
      // 0, so 0 survives a round trip.
      if (0 == m_stTypeNameAll.stBaseName.uiSlotNum)
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items] = "-";
      }
      else
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items] = string.Format("{0}", m_stTypeNameAll.stBaseName.uiSlotNum);
      }
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items] = ConvertPCSeriesToStringData(m_stTypeNameAll.stPowerName.uiPCSeries);
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerKind, (int)ItemCol.Col_Items] = ConvertPowerKindToStringData(m_stTypeNameAll.stPowerName.uiPCSeries, m_stTypeNameAll.stPowerName.uiKind);
      // Same null-to-empty rule for the first power unit's name.
      if (string.IsNullOrEmpty(m_stTypeNameAll.stPowerName.szName))
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerName, (int)ItemCol.Col_Items] = "";
      }
      else
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerName, (int)ItemCol.Col_Items] = m_stTypeNameAll.stPowerName.szName;
      }
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items] = ConvertPCSeriesToStringData(m_stTypeNameAll.stPower2Name.uiPCSeries);
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Kind, (int)ItemCol.Col_Items] = ConvertPowerKindToStringData(m_stTypeNameAll.stPower2Name.uiPCSeries, m_stTypeNameAll.stPower2Name.uiKind);
      // Same rule for the second power unit, whose name may also be the single space offered by
      // its combo list.
      if (string.IsNullOrEmpty(m_stTypeNameAll.stPower2Name.szName))
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Name, (int)ItemCol.Col_Items] = "";
      }
      else
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Name, (int)ItemCol.Col_Items] = m_stTypeNameAll.stPower2Name.szName;
      }
      ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCablePCSeries, (int)ItemCol.Col_Items] = ConvertPCSeriesToStringData(m_stTypeNameAll.stExtensionCableName.uiPCSeries);
      // Same rule for the extension cable name.
      if (string.IsNullOrEmpty(m_stTypeNameAll.stExtensionCableName.szName))
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCableName, (int)ItemCol.Col_Items] = "";
      }
      else
      {
        ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCableName, (int)ItemCol.Col_Items] = m_stTypeNameAll.stExtensionCableName.szName;
      }

      // Picks the cell that starts out selected. 1 selects base series, 3 power series and 4 cable
      // series. Any other value, 2 included, selects the base number row.
      switch(iSelect)
      {
      case 1:
        ((C1FlexGrid)TypeNameGrid).Select((int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items);
        break;
      case 3:
        ((C1FlexGrid)TypeNameGrid).Select((int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items);
        break;
      case 4:
        ((C1FlexGrid)TypeNameGrid).Select((int)ItemRow.Row_ExtensionCablePCSeries, (int)ItemCol.Col_Items);
        break;
      default:
        ((C1FlexGrid)TypeNameGrid).Select((int)ItemRow.Row_BaseNo, (int)ItemCol.Col_Items);
        break;
      }
      // Moves keyboard focus to the grid itself. The line before only moved the grid's cursor.
      TypeNameGrid.Select();
      // Tab moves down the value column. TypeNameGrid_KeyDown adds handling for node rows and for
      // leaving the grid.
      TypeNameGrid.KeyActionTab = KeyActionEnum.MoveDown;


      // 親と中心をあわせる
      CenterToParent();
    }


    /// <summary>
    /// 一括変更確認
    /// </summary>
    /// <returns></returns>
    public bool IsChangeAllBase()
    {
      // True only when the base number stored in the struct is exactly the localized "all bases"
      // text. The struct is updated only on OK, so before OK this tests the value passed to
      // Initialize.
      if (StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASENAME_ALL) == m_stTypeNameAll.szBaseNo)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// 設定された型名IDの取得
    /// </summary>
    /// <param name="stTypeNameAll">ユニット型名</param>
    public void GetSettingInfo(ref ST_TYPENAME_ALL stTypeNameAll)
    {
      // After OK this returns the parsed grid values. After Cancel it returns the values
      // Initialize prepared, including the series and kind found in the profile.
      stTypeNameAll = m_stTypeNameAll;
    }

    /// <summary>
    /// Applyボタンクリック
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      string szData = "";
      // LocalCheck runs first because it may rewrite the slot count cell, and the loop below must
      // read the rewritten text.
      if (!LocalCheck())
      {
        return;
      }
      // Shows a notice only when the slot data size is nonzero. The dialog still closes after it.
      LocalSlotCheck();
      // Starts at row 1 because row 0 is the hidden, zero-height header. Node rows are skipped.
      for (int iItemCount = 1; iItemCount < TypeNameGrid.Rows.Count; iItemCount++)
      {
        if (!TypeNameGrid.Rows[iItemCount].IsNode)
        {
          if (null != ((C1FlexGrid)TypeNameGrid).GetData(iItemCount, (int)ItemCol.Col_Items))
          {
            szData = ((C1FlexGrid)TypeNameGrid)[iItemCount, (int)ItemCol.Col_Items].ToString();
          }
          // "-" is the slot placeholder and is stored as an empty string.
          if ("-" == szData)
          {
            szData = "";
          }
          // Rows are visited in ascending order. Each series row (4, 9, 12) is therefore parsed
          // before its kind row (5, 10, 13), and the kind conversion uses the newly parsed series.
          switch (iItemCount)
          {
          // Base Unit
          case (int)ItemRow.Row_BaseNo:
            m_stTypeNameAll.szBaseNo = szData;
            break;
          case (int)ItemRow.Row_BasePCSeries:
            // Unknown series text, such as the "no selection" label, becomes 0 unless the series
            // list contains an entry with that name.
            m_stTypeNameAll.stBaseName.uiPCSeries = ConvertStringDataToPCSeries(szData);
            break;
          case (int)ItemRow.Row_BaseKind:
            m_stTypeNameAll.stBaseName.uiKind = ConvertStringDataToBaseKind(m_stTypeNameAll.stBaseName.uiPCSeries, szData);
            break;
          case (int)ItemRow.Row_BaseName:
            m_stTypeNameAll.stBaseName.szName = szData;
            break;
          case (int)ItemRow.Row_BaseSlotNum:
            // TryParse stores 0 when the text is empty or not a number. For example, "-" becomes
            // "" and stores 0.
            UInt32.TryParse(szData, out m_stTypeNameAll.stBaseName.uiSlotNum);
            break;
          // Power Unit
          case (int)ItemRow.Row_PowerPCSeries:
            m_stTypeNameAll.stPowerName.uiPCSeries = ConvertStringDataToPCSeries(szData);
            break;
          case (int)ItemRow.Row_PowerKind:
            m_stTypeNameAll.stPowerName.uiKind = ConvertStringDataToPowerKind(m_stTypeNameAll.stPowerName.uiPCSeries, szData);
            break;
          case (int)ItemRow.Row_PowerName:
            m_stTypeNameAll.stPowerName.szName = szData;
            break;
          // 2nd Power Unit
          case (int)ItemRow.Row_Power2PCSeries:
            m_stTypeNameAll.stPower2Name.uiPCSeries = ConvertStringDataToPCSeries(szData);
            break;
          case (int)ItemRow.Row_Power2Kind:
            m_stTypeNameAll.stPower2Name.uiKind = ConvertStringDataToPowerKind(m_stTypeNameAll.stPower2Name.uiPCSeries, szData);
            break;
          case (int)ItemRow.Row_Power2Name:
            m_stTypeNameAll.stPower2Name.szName = szData;
            break;
          // EC Unit
          case (int)ItemRow.Row_ExtensionCablePCSeries:
            m_stTypeNameAll.stExtensionCableName.uiPCSeries = ConvertStringDataToPCSeries(szData);
            break;
          case (int)ItemRow.Row_ExtensionCableName:
            m_stTypeNameAll.stExtensionCableName.szName = szData;
            break;
          default:
            break;
          }
        }
      }

      // Setting DialogResult before Close lets the caller of ShowDialog see OK. Cancel is the
      // form's CancelButton, so Esc takes the other path.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Cancelボタンクリック
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      // The struct keeps the values from Initialize, because nothing from the grid is parsed on
      // this path.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// TypeNameGridセル位置変更時の処理
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">EventArgs</param>
    public void TypeNameGrid_AfterSelChange(object sender, RangeEventArgs e)
    {
      // ComboList belongs to the whole column, so all rows in column 1 share one list. It has to
      // be rebuilt for the newly selected row on every selection change.
      string szComboBox = "";
      int iRow = 0;
      int iCol = 0;

      // Merged cells are reported by their top-left cell, so a selection inside a merge is handled
      // as its first cell.
      GetSelectPosition(ref iRow, ref iCol);
      if (iCol < TypeNameGrid.Cols.Fixed || iRow < TypeNameGrid.Rows.Fixed )
      {
        return;
      }

      // Title column selections leave the current combo list unchanged.
      if((int)ItemCol.Col_Items != iCol )
      {
        return;
      }
      else
      {
        switch (iRow)
        {
        // Base Unit
        case (int)ItemRow.Row_BaseNo:
          CreateComboBox(ComboBoxKind.Kind_BaseNo, ref szComboBox);
          TypeNameGrid.Cols[iCol].ComboList = szComboBox;
          break;
        case (int)ItemRow.Row_BasePCSeries:
          CreateComboBox(ComboBoxKind.Kind_PCSeries, ref szComboBox);
          TypeNameGrid.Cols[iCol].ComboList = szComboBox;
          break;
        case (int)ItemRow.Row_BaseKind:
          // The kind list depends on the series, so it is offered only when the series cell holds
          // non-empty text. Otherwise the list is emptied.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_BaseKind, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        case (int)ItemRow.Row_BaseName:
          // The name list is filtered by both series and kind, so both cells must be non-null and
          // non-empty.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items] &&
              null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items].ToString() &&
                "" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_BaseName, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        case (int)ItemRow.Row_BaseSlotNum:
          // The slot list is offered only once series, kind and name are all filled in.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items] &&
              null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items] &&
              null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items].ToString() &&
                "" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items].ToString() &&
                "" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_SlotNum, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              // With any prerequisite blank, the list holds only "-", which OK stores as slot
              // count 0.
              TypeNameGrid.Cols[iCol].ComboList = "-";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "-";
          }
          // Slot count cells are left-aligned like the other text cells.
          TypeNameGrid.Cols[iCol].TextAlign = TextAlignEnum.LeftCenter;
          break;
        // Power Unit
        case (int)ItemRow.Row_PowerPCSeries:
          CreateComboBox(ComboBoxKind.Kind_PCSeries, ref szComboBox);
          TypeNameGrid.Cols[iCol].ComboList = szComboBox;
          break;
        case (int)ItemRow.Row_PowerKind:
          // Same dependency rule as the base kind row, applied to the first power unit's series.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_PowerUnitKind, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        case (int)ItemRow.Row_PowerName:
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items] &&
              null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerKind, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items].ToString() &&
                "" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerKind, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_PowerUnitName, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        // 2nd Power Unit
        case (int)ItemRow.Row_Power2PCSeries:
          CreateComboBox(ComboBoxKind.Kind_PCSeries, ref szComboBox);
          TypeNameGrid.Cols[iCol].ComboList = szComboBox;
          break;
        case (int)ItemRow.Row_Power2Kind:
          // Same dependency rule for the second power unit. Kind_Power2UnitName adds a blank entry
          // when its list is built.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_Power2UnitKind, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        case (int)ItemRow.Row_Power2Name:
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items] &&
              null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Kind, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items].ToString() &&
                "" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Kind, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_Power2UnitName, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        // Extension CABLE Unit
        case (int)ItemRow.Row_ExtensionCablePCSeries:
          CreateComboBox(ComboBoxKind.Kind_PCSeries, ref szComboBox);
          TypeNameGrid.Cols[iCol].ComboList = szComboBox;
          break;
        case (int)ItemRow.Row_ExtensionCableName:
          // The cable has no kind row, so its name list depends only on the series cell.
          if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCablePCSeries, (int)ItemCol.Col_Items])
          {
            if ("" != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCablePCSeries, (int)ItemCol.Col_Items].ToString())
            {
              CreateComboBox(ComboBoxKind.Kind_ExtensionCableName, ref szComboBox);
              TypeNameGrid.Cols[iCol].ComboList = szComboBox;
            }
            else
            {
              TypeNameGrid.Cols[iCol].ComboList = "";
            }
          }
          else
          {
            TypeNameGrid.Cols[iCol].ComboList = "";
          }
          break;
        default:
          // Reached by rows outside ItemRow, such as node rows, so they get no dropdown.
          TypeNameGrid.Cols[iCol].ComboList = "";
          break;
        }
      }
      return;
    }

    /// <summary>
    /// セル内容操作のコントロール
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">RowColEventArgs</param>
    void TypeNameGrid_BeforeEdit(object sender, RowColEventArgs e)
    {
      // Cancels editing of the whole title column and of the value cells in node rows 1, 3, 8 and
      // 15. These numbers repeat the gaps in ItemRow and must change with it.
      if (0 == e.Col ||   // タイトル列
         (1 == e.Row && 1 == e.Col) ||
         (3 == e.Row && 1 == e.Col) ||
         (8 == e.Row && 1 == e.Col) ||
         (15 == e.Row && 1 == e.Col))
      {
        e.Cancel = true;
      }
      // 型名の未選択状態の場合は次の型名を選択不可
      if (6 == e.Row)
      {
        if (null != ((C1FlexGrid)TypeNameGrid)[5, 1])
        {
          if (string.IsNullOrEmpty(((C1FlexGrid)TypeNameGrid)[5, 1].ToString()))
          {
            e.Cancel = true;
          }
        }
        else
        {
          e.Cancel = true;
        }
      }
      // Row 11 (power name) follows the same rule with row 10 (power kind).
      if (11 == e.Row)
      {
        if (null != ((C1FlexGrid)TypeNameGrid)[10, 1])
        {
          if (string.IsNullOrEmpty(((C1FlexGrid)TypeNameGrid)[10, 1].ToString()))
          {
            e.Cancel = true;
          }
        }
        else
        {
          e.Cancel = true;
        }
      }
      // Row 14 (second power name) follows the same rule with row 13.
      if (14 == e.Row)
      {
        if (null != ((C1FlexGrid)TypeNameGrid)[13, 1])
        {
          if (string.IsNullOrEmpty(((C1FlexGrid)TypeNameGrid)[13, 1].ToString()))
          {
            e.Cancel = true;
          }
          else
          {
            // Leaves early only when the kind is filled. No further checks follow.
            return;
          }
        }
        else
        {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// Gridコントロールが編集モードに入ったとき
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">RowColEventArgs</param>
    public void TypeNameGrid_StartEdit(object sender, RowColEventArgs e)
    {
      int iRow    = 0;
      int iCol    = 0;

      GetSelectPosition(ref iRow, ref iCol);
      if (iCol < TypeNameGrid.Cols.Fixed || iRow < TypeNameGrid.Rows.Fixed)
      {
        return;
      }
    }

    /// <summary>
    /// コンボボックス編集中の操作用イベント
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">KeyPressEditEventArgs</param>
    void TypeNameGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
    {
      int iRow    = 0;
      int iCol    = 0;

      GetSelectPosition(ref iRow, ref iCol);
      if (iCol < TypeNameGrid.Cols.Fixed || iRow < TypeNameGrid.Rows.Fixed)
      {
        return;
      }
    }

    /// <summary>
    /// GridのMerge範囲内にある場合は先頭セルの位置を返します
    /// </summary>
    /// <param name="iRow">現在の行</param>
    /// <param name="iCol">現在の列</param>
    public void GetSelectPosition(ref int iRow, ref int iCol)
    {
      // Returns the first merged range containing the cursor, reduced to its top-left cell. With
      // no containing range, the cursor position is returned as is. For example, a cursor at (3,1)
      // inside a range spanning (3,0)-(3,1) gives (3,0).
      int iMergedRange = 0;
      iRow = TypeNameGrid.Row;
      iCol = TypeNameGrid.Col;
      for (iMergedRange = 0; iMergedRange < TypeNameGrid.MergedRanges.Count; ++iMergedRange)
      {
        if (iRow >= TypeNameGrid.MergedRanges[iMergedRange].TopRow &&
            iRow <= TypeNameGrid.MergedRanges[iMergedRange].BottomRow &&
            iCol >= TypeNameGrid.MergedRanges[iMergedRange].LeftCol &&
            iCol <= TypeNameGrid.MergedRanges[iMergedRange].RightCol)
        {
          iRow = TypeNameGrid.MergedRanges[iMergedRange].TopRow;           // TOPセル行取得
          iCol = TypeNameGrid.MergedRanges[iMergedRange].LeftCol;          // TOPセル列取得
          break;
        }
      }
    }

    /// <summary>
    /// コンボボックスを生成し、生成したコンボボックスの文字列を出力する
    /// 
    /// 型名はRequest生成結果が無かった場合はデフォルトの固定値が入る
    /// </summary>
    /// <param name="uiComboKind">作成種類</param>
    /// <param name="szComboBox">生成したコンボボックス文字列</param>
    private string CreateComboBox(ComboBoxKind uiComboKind, ref string szComboBox)
    {
      // Builds the list for the requested kind and joins the names into C1FlexGrid ComboList form,
      // each followed by "|". For example, names A and B give "A|B|". The text is appended to
      // whatever szComboBox already holds, so callers pass "".
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      string szPreData = "";
      string szTempData = "";
      uint uiPreData = 0;

      switch(uiComboKind)
      {
      case ComboBoxKind.Kind_BaseNo:
        SystemParameterStatic.CreateBaseNoStringList(ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_PCSeries:
        SystemParameterStatic.CreatePCSeriesList(ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_BaseKind:
        // Reads the cell's ToString without a null check. AfterSelChange requests this list kind
        // only after confirming the series cell is non-null and non-empty.
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items].ToString();
        SystemParameterStatic.CreateBaseKindList(ConvertStringDataToPCSeries(szPreData), ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_BaseName:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BasePCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        szTempData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseKind, (int)ItemCol.Col_Items].ToString();
        // The dependent name list is filtered by the numeric series and by the kind text converted
        // back through that same series.
        SystemParameterStatic.CreateBaseNameListFromProfile(m_stProfileList, uiPreData, (BaseKind)ConvertStringDataToBaseKind(uiPreData, szTempData), ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_SlotNum:
        SystemParameterStatic.CreateBaseSlotNum(ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_PowerUnitKind:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        SystemParameterStatic.CreatePowerKindList(uiPreData, ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_PowerUnitName:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerPCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        szTempData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_PowerKind, (int)ItemCol.Col_Items].ToString();
        SystemParameterStatic.CreatePowerNameListFromProfile(m_stProfileList, uiPreData, ConvertStringDataToPowerKind(uiPreData, szTempData), ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_Power2UnitKind:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        SystemParameterStatic.CreatePowerKindList(uiPreData, ref stTypeNameList);
        break;
      case ComboBoxKind.Kind_Power2UnitName:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2PCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        szTempData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_Power2Kind, (int)ItemCol.Col_Items].ToString();
        SystemParameterStatic.CreatePowerNameListFromProfile(m_stProfileList, uiPreData, ConvertStringDataToPowerKind(uiPreData, szTempData), ref stTypeNameList);
        // A single-space entry is put first, so the second power unit can be left without a name.
        // Picked on OK, it is stored as " ", not as "".
        ST_TYPE_NAME stTN = default(ST_TYPE_NAME);   // 2nd Power型名は""入力も可能にする(空いているSlotに対しConnectしないため)
        stTN.szName = " ";                  // 直感的に使ってもらうために先頭スペースにする
        stTypeNameList.Insert(0, stTN);
        break;
      case ComboBoxKind.Kind_ExtensionCableName:
        szPreData = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_ExtensionCablePCSeries, (int)ItemCol.Col_Items].ToString();
        uiPreData = ConvertStringDataToPCSeries(szPreData);
        SystemParameterStatic.CreateExtensionCableNameListFromProfile(m_stProfileList, uiPreData, ref stTypeNameList);
        break;
      default:
        break;
      }

      // Names keep the order produced by the list builder, which is the order shown in the
      // dropdown.
      foreach (ST_TYPE_NAME stTypeNameString in stTypeNameList)
      {
        string sz = stTypeNameString.szName;
        szComboBox += sz;
        szComboBox += "|";
      }
      return szComboBox;
    }

    /// <summary>
    /// PCSeur文字列データからPCSeur列挙体データへ変換
    /// </summary>
    /// <param name="szPCSeries">PCSeries</param>
    /// <returns>PCSeries</returns>
    private uint ConvertStringDataToPCSeries(string szPCSeries)
    {
      // Maps display text back to a series by searching the series list. Text with no matching
      // entry yields 0.
      uint uiData = 0;
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreatePCSeriesList(ref stTypeNameList);
      foreach (ST_TYPE_NAME stTn in stTypeNameList)
      {
        if (stTn.szName == szPCSeries)
        {
          uiData = stTn.uiPCSeries;
          break;
        }
      }
      return uiData;
    }
    /// <summary>
    /// BaseKind文字列データからBaseKind列挙体データへ変換
    /// </summary>
    /// <param name="uiPCSeries">PCSeries</param>
    /// <param name="szBaseKind">BaseKind</param>
    /// <returns>BaseKind</returns>
    private uint ConvertStringDataToBaseKind(uint uiPCSeries, string szBaseKind)
    {
      // Kind names are looked up in the list for the given series, so the same text can map to
      // different values under different series. No match yields 0.
      uint uiData = 0;
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreateBaseKindList(uiPCSeries, ref stTypeNameList);
      foreach (ST_TYPE_NAME stTn in stTypeNameList)
      {
        if (stTn.szName == szBaseKind)
        {
          uiData = stTn.uiKind;
          break;
        }
      }
      return uiData;
    }
    /// <summary>
    /// PowerKind文字列データからPowerKind列挙体データへ変換
    /// </summary>
    /// <param name="uiPCSeries">PCSeries</param>
    /// <param name="szKind">PowerKind</param>
    /// <returns>PowerKind</returns>
    private uint ConvertStringDataToPowerKind(uint uiPCSeries, string szKind)
    {
      // Same approach for power kinds. No match yields 0.
      uint uiData = 0;
      List<ST_TYPE_NAME> stTypeList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreatePowerKindList(uiPCSeries, ref stTypeList);
      foreach (ST_TYPE_NAME stTn in stTypeList)
      {
        if (stTn.szName == szKind)
        {
          uiData = stTn.uiKind;
          break;
        }
      }
      return uiData;
    }
    /// <summary>
    /// PCSeries列挙体データから文字列データへ変換
    /// </summary>
    /// <param name="uiPCSeries">PCSeries列挙体</param>
    /// <returns>文字列データ</returns>
    private string ConvertPCSeriesToStringData(uint uiPCSeries)
    {
      // Falls back to the localized "no selection" text when no series entry carries the value, so
      // the series cell is never left empty by this conversion.
      string szData = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_GENERAL_NO_SELECTION);
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreatePCSeriesList(ref stTypeNameList);
      foreach (ST_TYPE_NAME stTn in stTypeNameList)
      {
        uint uiTmp = stTn.uiPCSeries;
        if (uiPCSeries == uiTmp)
        {
          szData = stTn.szName;
          break;
        }
      }
      return szData;
    }
    /// <summary>
    /// BaseKind列挙体データから文字列データへ変換
    /// </summary>
    /// <param name="uiPCSeries">PCSeries列挙体</param>
    /// <param name="uiBaseKind">BaseKind列挙体</param>
    /// <returns>文字列データ</returns>
    private string ConverBaseKindTotStringData(uint uiPCSeries, uint uiBaseKind)
    {
      // Returns "" when the kind is not in the series' list. The empty kind cell then blocks the
      // name row in both AfterSelChange and BeforeEdit.
      string szData = "";
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreateBaseKindList(uiPCSeries, ref stTypeNameList);
      foreach (ST_TYPE_NAME stTn in stTypeNameList)
      {
        if (stTn.uiKind == uiBaseKind )
        {
          szData = stTn.szName;
          break;
        }
      }
      return szData;
    }
    /// <summary>
    /// PowerKind列挙体データから文字列データへ変換
    /// </summary>
    /// <param name="uiPCSeries">PCSeries列挙体</param>
    /// <param name="uiKind">PowerKind列挙体</param>
    /// <returns>文字列データ</returns>
    private string ConvertPowerKindToStringData(uint uiPCSeries, uint uiKind)
    {
      // Same rule for power kinds, returning "" when no entry matches.
      string szData = "";
      List<ST_TYPE_NAME> stTypeNameList = new List<ST_TYPE_NAME>();
      SystemParameterStatic.CreatePowerKindList(uiPCSeries, ref stTypeNameList);
      foreach (ST_TYPE_NAME stTn in stTypeNameList)
      {
        if (stTn.uiKind == uiKind)
        {
          szData = stTn.szName;
          break;
        }
      }
      return szData;
    }

    /// <summary>
    /// KeyDown。ボタンの挙動制御
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">PreviewKeyDownEventArgs</param>
    private void buttonOK_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Shift+Tab on OK wraps back into the grid at its last row, which is the extension cable
      // name, in the value column.
      if (Keys.Tab == e.KeyCode && true == e.Shift)
      {
        TypeNameGrid.Select(((C1FlexGrid)TypeNameGrid).Rows.Count - 1, 1);
      }
    }

    /// <summary>
    /// KeyDown。Cancelボタンの挙動制御
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">PreviewKeyDownEventArgs</param>
    private void buttonCancel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Tab on Cancel wraps forward into the grid at the base number row, the first editable value
      // cell.
      if (Keys.Tab == e.KeyCode && false == e.Shift)
      {
        TypeNameGrid.Select((int)ItemRow.Row_BaseNo, 1);
      }
    }

    /// <summary>
    /// KeyDown
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">KeyEventArgs</param>
    void TypeNameGrid_KeyDown(object sender, KeyEventArgs e)
    {
      // Handles Tab inside the grid so keyboard moves stay on the value column and can leave the
      // grid at either end.
      if (Keys.Tab == e.KeyCode)
      {
        int iRow = 0;
        int iCol = 0;
        GetSelectPosition(ref iRow, ref iCol);
        // A title column position is moved to the value column before any row is chosen.
        if (0 == iCol)
        {
          iCol =  1;
        }

        if (e.Shift)
        {
          // Shift+Tab at or above the base number row moves focus to the previous control in tab
          // order.
          if ((int)ItemRow.Row_BaseNo >= iRow)
          {
            iRow++;
            this.SelectNextControl(TypeNameGrid, false, true, true, true);
          }
          else
          {
            // When the row above is a node header, the target row steps onto that header. For
            // example, from row 4 the selection is set to row 3.
            if (TypeNameGrid.Rows[iRow - 1].IsNode)
            {
              iRow--;
            }
          }
          TypeNameGrid.Select(iRow, iCol);
        }
        else
        {
          // Tab at or past the extension cable name row (17) moves focus to the next control,
          // which leads to the buttons.
          if ((int)ItemRow.Row_ExtensionCableName <= iRow)
          {
            this.SelectNextControl(TypeNameGrid, true, true, true, true);
          }
          else
          {
            // When the row below is a node header, the target row steps onto it. For example, from
            // row 7 the selection is set to row 8.
            if (TypeNameGrid.Rows[iRow + 1].IsNode)
            {
              iRow++;
            }
          }
          TypeNameGrid.Select(iRow, iCol);
        }
      }
    }

    /// <summary>
    /// OK押下時、未登録のユニットの場合は特別な処理をする
    /// </summary>
    /// <returns></returns>
    public bool LocalCheck()
    {
      // Compares the slot count cell with the profile entry whose type name matches the base name.
      // Every path returns true.
      string szUnitName = "";
      string szSlotNum = "";
      string szSlotNumResult = "";
      if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items])
      {
        szUnitName = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseName, (int)ItemCol.Col_Items].ToString();
      }
      // With no base name there is nothing to compare, so the check passes at once.
      if (string.IsNullOrEmpty(szUnitName))
      {
        return true;
      }
      if (null != ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items])
      {
        szSlotNum = ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items].ToString();
      }

      // 名称でFor文を回し、該当する名称の登録情報スロット数を比較する
      for (uint uiCnt = 0; uiCnt < m_stProfileList.Count; uiCnt++)
      {
        // Only the first profile entry with the same type name is checked, and the loop then
        // stops.
        if (szUnitName == m_stProfileList[(int)uiCnt].szTypeName)         // 名前が一致したら
        {
          szSlotNumResult = string.Format("{0}", m_stProfileList[(int)uiCnt].iSlotNum);
          // Compares text. A profile count of 12 against a cell showing "-" is a mismatch and
          // shows the Yes/No warning, while "12" against "12" shows nothing.
          if (szSlotNumResult != szSlotNum)        // スロット占有数が一致しなければメッセージBoxを出力
          {
            DialogResult uiResult = MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_INFO_UNIT_MISS_MATCH), m_stProfileList[(int)uiCnt].iSlotNum), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            // Yes writes the profile count into the cell, and the OK loop then parses it into
            // uiSlotNum. No keeps the user's value.
            if (DialogResult.Yes == uiResult)                           // YesであればスロットNo.に強制的に値を反映する
            {
              ((C1FlexGrid)TypeNameGrid)[(int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items] = szSlotNumResult;
            }
            ((C1FlexGrid)TypeNameGrid).Select((int)ItemRow.Row_BaseSlotNum, (int)ItemCol.Col_Items);
          }
          break;
        }
      }
      return true;
    }

    /// <summary>
    /// OK押下時、使用しているスロットの場合は警告する
    /// </summary>
    /// <returns></returns>
    public bool LocalSlotCheck()
    {
      // Shows an information message whenever the slot data size passed to Initialize is above
      // zero, and returns true either way.
      if (0u < m_uiSlotDataSize)
      {
        MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_INFO_CHANGE_SLOT_USE)), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
      }
      return true;
    }

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
    protected override void Dispose(bool disposing)
    {
      // Releases designer components only on explicit disposal, then lets the base Form dispose
      // the controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the buttons, the tree grid and the layout, then shapes the grid as 18 rows by 2
    /// columns with row 0 hidden. Column widths are split from the grid width. At the designed
    /// width of 454, iWidth is (454-79)/2-5 = 182, giving the title column 252 and the value column
    /// 191. Rows 1 and 2 both get the base number title, and rows 1, 3, 8 and 15 become bold node
    /// headers. These row numbers must stay in step with ItemRow and BeforeEdit.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.TypeNameGrid = new C1FlexGridEx();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.TypeNameGrid)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.CancelButton = this.buttonCancel;
      this.SuspendLayout();
      this.CenterToParent();
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(157, 365);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 26);
      this.buttonOK.TabIndex = 0;
      this.buttonOK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GENERAL_OK);
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      this.buttonOK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonOK_PreviewKeyDown);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(237, 365);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 26);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_GENERAL_CANCEL);
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      this.buttonCancel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonCancel_PreviewKeyDown);
      // 
      // TypeNameSelectDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(459, 400);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TypeNameSelectDialog";
      this.ShowIcon = false;
      this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_TYPENAME_TITLE);
      this.ResumeLayout(false);
      // 
      // TypeNameGrid
      // 
      this.TypeNameGrid.AllowDragging = AllowDraggingEnum.None;
      this.TypeNameGrid.AllowSorting = AllowSortingEnum.None;
      this.TypeNameGrid.AutoGenerateColumns = false;
      this.TypeNameGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
      this.TypeNameGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TypeNameGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseNumericEditor | EditFlags.DelayedCommit | EditFlags.EditOnRequest;
      this.TypeNameGrid.ExtendLastCol = true;
      this.TypeNameGrid.Location = new System.Drawing.Point(2, 2);
      this.TypeNameGrid.Name = "TypeNameGrid";
      this.TypeNameGrid.Rows.Count = 1;
      this.TypeNameGrid.Rows.DefaultSize = 18;
      this.TypeNameGrid.Size = new System.Drawing.Size(454, 340);
      this.TypeNameGrid.TabIndex = 2;
      this.TypeNameGrid.AfterSelChange += new RangeEventHandler(this.TypeNameGrid_AfterSelChange);
      this.TypeNameGrid.StartEdit += new RowColEventHandler(this.TypeNameGrid_StartEdit);
      this.TypeNameGrid.KeyPressEdit += new KeyPressEditEventHandler(this.TypeNameGrid_KeyPressEdit);
      this.TypeNameGrid.BeforeEdit += new RowColEventHandler(this.TypeNameGrid_BeforeEdit);
      this.TypeNameGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TypeNameGrid_KeyDown);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Controls.Add(this.TypeNameGrid);
      this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(454, 340);
      this.tableLayoutPanel1.TabStop = true;
      this.Name = "TypeNameSelectDialog";
      ((System.ComponentModel.ISupportInitialize)(this.TypeNameGrid)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Controls.Add(this.tableLayoutPanel1);

      // グリッドの行・列構成
      this.TypeNameGrid.Cols.Fixed = 0;
      this.TypeNameGrid.Rows[0].Height = 0;
      this.TypeNameGrid.Cols.Count = 2;
      this.TypeNameGrid.Rows.Count = 18;
      int iWidth = (this.TypeNameGrid.Width - 79) / 2 - 5;
      this.TypeNameGrid.Cols[0].Width = iWidth + 70;
      this.TypeNameGrid.Cols[1].Width = iWidth - 70 + 79;

      // タイトル列
      ((C1FlexGrid)TypeNameGrid)[1, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASENO);
      ((C1FlexGrid)TypeNameGrid)[2, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASENO);
      ((C1FlexGrid)TypeNameGrid)[3, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASE_UNIT);
      ((C1FlexGrid)TypeNameGrid)[4, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_PCSERIES);
      ((C1FlexGrid)TypeNameGrid)[5, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASE_KIND);
      ((C1FlexGrid)TypeNameGrid)[6, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_BASE_NAME);
      ((C1FlexGrid)TypeNameGrid)[7, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_SLOT_NUM);
      ((C1FlexGrid)TypeNameGrid)[8, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER_UNIT);
      ((C1FlexGrid)TypeNameGrid)[9, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER1_PCSERIES);
      ((C1FlexGrid)TypeNameGrid)[10, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER1_KIND);
      ((C1FlexGrid)TypeNameGrid)[11, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER1_NAME);
      ((C1FlexGrid)TypeNameGrid)[12, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER2_PCSERIES);
      ((C1FlexGrid)TypeNameGrid)[13, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER2_KIND);
      ((C1FlexGrid)TypeNameGrid)[14, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_POWER2_NAME);
      ((C1FlexGrid)TypeNameGrid)[15, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_EXTENSION_CABLE);
      ((C1FlexGrid)TypeNameGrid)[16, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_PCSERIES);
      ((C1FlexGrid)TypeNameGrid)[17, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_PARAM_UNIT_EXTENSION_CABLE_NAME);

      // セルスタイル
      CellRange rgCell;
      CellStyle csBlueCell;
      CellStyle csWhiteCell = this.TypeNameGrid.Styles.Add("WhiteCell");
      csWhiteCell.TextAlign = TextAlignEnum.LeftTop;
      rgCell = this.TypeNameGrid.GetCellRange(1, 0, this.TypeNameGrid.Rows.Count - 1, this.TypeNameGrid.Cols.Count - 1);
      rgCell.Style = csWhiteCell;
      this.TypeNameGrid.Tree.Column = 0;
      this.TypeNameGrid.Tree.Style = TreeStyleFlags.CompleteLeaf;
      csBlueCell = this.TypeNameGrid.Styles.Add("BlueCell");
      csBlueCell.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
      csBlueCell.BackColor = ColorDefine.BackColor_Control;
      csBlueCell.Border.Direction = BorderDirEnum.Horizontal;
      csBlueCell.TextAlign = TextAlignEnum.LeftTop;

      // ノード行
      this.TypeNameGrid.Rows[1].IsNode = true;
      rgCell = this.TypeNameGrid.GetCellRange(1, 0, 1, 1);
      rgCell.Style = csBlueCell;
      this.TypeNameGrid.Rows[3].IsNode = true;
      rgCell = this.TypeNameGrid.GetCellRange(3, 0, 3, 1);
      rgCell.Style = csBlueCell;
      this.TypeNameGrid.Rows[8].IsNode = true;
      rgCell = this.TypeNameGrid.GetCellRange(8, 0, 8, 1);
      rgCell.Style = csBlueCell;
      this.TypeNameGrid.Rows[15].IsNode = true;
      rgCell = this.TypeNameGrid.GetCellRange(15, 0, 15, 1);
      rgCell.Style = csBlueCell;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    }

    #endregion
  }
}
