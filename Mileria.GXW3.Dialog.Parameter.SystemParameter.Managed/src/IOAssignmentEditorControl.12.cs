/*
 * Part of the I/O assignment editor control: builds slot lists for reusing a layout under another
 * CPU, locates the rows that a multi-slot unit spans in ParameterGrid, and shows guidance text
 * when controls gain focus. Unit facts come from the unit profile through GetUnitInfoFromProfile,
 * with name-based lookups in SystemParameterStatic for general units. Grid helpers go through
 * GetUnitName and GetUserDataValue/Text, which read cells of ParameterGrid. Simulation,
 * offline-monitoring and data-operation state are fetched from ServiceProvider on each call and
 * are not cached.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
  /// <summary>
  /// IO割付しページのコントロールクラス
  /// </summary>
  public partial class IOAssignmentEditorControl : EditorControl
  {
    /// <summary>
    /// 他系へ登録する情報の抽出
    /// </summary>
    /// <param name="dwMasterCpuNo">自系CPU番号</param>
    /// <param name="stUnitList">他系に登録するスロット情報</param>
    /// <returns></returns>
    private GXW3StringID GetUnitListForDiversion(uint dwMasterCpuNo, ref List<ST_PARAM_SLOTINFO> stUnitList)
    {
      // Takes every slot entry in m_SlotData, then rebuilds it around the open CPU: entries before
      // the master CPU, the replacement CPU, then the entries the new CPU does not cover. The
      // return value is 0, 62242 when the slot count differs, or 62243 when the unit code differs.
      List<ST_PARAM_SLOTINFO> stSlotList = new List<ST_PARAM_SLOTINFO>();
      this.m_SlotData.GetParameterAllData(ref stSlotList);
      int num = 0;
      // Copies entries up to the first one whose CPU number matches dwMasterCpuNo, leaving num at
      // that entry. The list must contain such an entry, or the indexing below runs past the end.
      while (num < stSlotList.Count)
      {
        if ((int) dwMasterCpuNo != (int) stSlotList[num].dwCpuNo)
        {
          stUnitList.Add(stSlotList[num]);
          ++num;
        }
        else
          break;
      }
      // Works on a clone so that stSlotList keeps the old CPU's values for the comparisons below.
      ST_PARAM_SLOTINFO stSlotInfo1 = stSlotList[num].Clone();
      this.GetCpuDataFromProfile(this.m_szOpenCpuName, ref stSlotInfo1);
      this.GetFullUnitSlotInfo(stSlotInfo1, ref stUnitList);
      GXW3StringID gxW3StringId = (GXW3StringID) 0;
      // The slot-count mismatch is checked first, so it wins over a unit-code mismatch.
      if ((int) stSlotInfo1.dwOccupationSlotNum != (int) stSlotList[num].dwOccupationSlotNum)
        gxW3StringId = (GXW3StringID) 62242;
      else if ((int) stSlotInfo1.dwUnitCode != (int) stSlotList[num].dwUnitCode)
        gxW3StringId = (GXW3StringID) 62243;
      // num3 becomes the first slot past both the old and the new CPU. Example: old CPU at slot 0
      // occupying 1 and new occupying 2 gives ends 1 and 2, so num3 = 2.
      uint num1 = stSlotInfo1.dwSlotNo + stSlotInfo1.dwOccupationSlotNum;
      uint num2 = stSlotList[num].dwSlotNo + stSlotList[num].dwOccupationSlotNum;
      uint num3 = num2 > num1 ? num2 : num1;
      // Only a wider new CPU can overlap the units that follow, so only then are the next
      // non-empty slots scanned.
      if (stSlotInfo1.dwOccupationSlotNum > stSlotList[num].dwOccupationSlotNum)
      {
        uint num4 = 0;
        uint num5 = 0;
        for (++num; num < stSlotList.Count; ++num)
        {
          if (!IOAssignmentChecker.IsEmptyOrBlankSlot(stSlotList[num]))
          {
            // Kind 9 units span forward from their slot number; other units are anchored at their
            // last slot and span backward, so num4/num5 is the half-open range [start, end).
            if (9 == stSlotList[num].dwUnitKind)
            {
              num4 = stSlotList[num].dwSlotNo;
              num5 = num4 + stSlotList[num].dwOccupationSlotNum;
            }
            else
            {
              num5 = stSlotList[num].dwSlotNo + 1;
              num4 = num5 - stSlotList[num].dwOccupationSlotNum;
            }
            // The scan stops at the first unit that starts at or after num3. Example: with num3 =
            // 2, a unit at slot 1 occupying 1 gives [1,2) and is skipped, while a unit at slot 2
            // stops the scan.
            if (num4 >= num3)
              break;
          }
        }
        // If the scan ended on an overlapping unit, or found none, num3 is pushed to that unit's
        // end. num4 and num5 stay 0 when every slot is empty, which leaves num3 unchanged.
        // Otherwise num3 is the stopping unit's start.
        if (num4 < num3)
          num3 = num3 >= num5 ? num3 : num5;
        else
          num3 = num4;
      }
      // The remaining entries are kept only from num3 on. When no scan ran, num still points at
      // the old CPU, which drops out when it occupies at least one slot.
      for (; num < stSlotList.Count; ++num)
      {
        if (stSlotList[num].dwSlotNo >= num3)
          stUnitList.Add(stSlotList[num]);
      }
      return gxW3StringId;
    }

    /// <summary>
    /// 自系/他系CPUの切り替え
    /// </summary>
    /// <param name="dwMasterCpuNo">自系CPU番号</param>
    /// <param name="dwCpuNo">対象CPU番号</param>
    /// <param name="stSlotInfo">切り替え対象CPU</param>
    private void ChangeCpuInfoForDiversion(uint dwMasterCpuNo, uint dwCpuNo, ref ST_PARAM_SLOTINFO stSlotInfo)
    {
      // Cuts the name at the first occurrence of the resource suffix, and only when the name ends
      // with it.
      string @string = StringResource.Instance.GetString((GXW3StringID) 62058);
      if (stSlotInfo.szUnitName.EndsWith(@string))
        stSlotInfo.szUnitName = stSlotInfo.szUnitName.Substring(0, stSlotInfo.szUnitName.IndexOf(@string));
      // CPU numbers are treated as 1-based: CPU 1 reads m_iMultiCpuXY[0].
      stSlotInfo.dwXYNo = (uint) this.m_iMultiCpuXY[(int) dwCpuNo - 1];
      stSlotInfo.dwCpuNo = dwCpuNo;
      if ((int) dwMasterCpuNo == (int) stSlotInfo.dwCpuNo)
        stSlotInfo.bOwnCpu = true;
      else
        stSlotInfo.bOwnCpu = false;
    }

    /// <summary>
    /// ユニットプロファイルの情報を使用し、CPU情報を登録する
    /// ※ユニット情報のCPUを置き換える時に使用することを想定している
    /// </summary>
    /// <param name="szCpuName">資源名</param>
    /// <param name="stSlotInfo">CPU情報</param>
    private void GetCpuDataFromProfile(string szCpuName, ref ST_PARAM_SLOTINFO stSlotInfo)
    {
      // Only the name and the five profile-derived fields are overwritten; the slot number and the
      // other fields are kept from the caller's entry.
      stSlotInfo.szUnitName = szCpuName;
      ST_UNIT_NAME pstProfile1 = new ST_UNIT_NAME();
      this.GetUnitInfoFromProfile(stSlotInfo.szUnitName, ref pstProfile1);
      if (SystemParameterStatic.IsGeneralUnitByName(stSlotInfo.szUnitName))
      {
        // For general units, the name-based lookup replaces what the profile returned.
        SystemParameterStatic.GetGenericUnitInfoByName(stSlotInfo.szUnitName, ref pstProfile1);
      }
      stSlotInfo.dwUnitCode = pstProfile1.uiCode;
      stSlotInfo.dwUnitKind = pstProfile1.uiUnitKind;
      stSlotInfo.dwUnitPCSeries = pstProfile1.uiPCSeries;
      stSlotInfo.dwOccupationSlotNum = pstProfile1.uiOccupationSlotNum;
      stSlotInfo.dwOccupationUnitNum = pstProfile1.uiOccupationUnitNum;
    }

    /// <summary>
    /// シミュレーションモードかどうか
    /// </summary>
    /// <returns></returns>
    private bool IsSimulation()
    {
      ISimulationController simulationController = (ISimulationController) null;
      bool isSimulation = false;
      int flag = 0;
      // Reports false when no simulation controller is registered; the flag output is ignored.
      new ServiceProvider().ProvideService<ISimulationController>(out simulationController);
      simulationController?.IsSimulation(out isSimulation, out flag);
      return isSimulation;
    }

    /// <summary>
    /// フォーカスを取得時の、ガイダンスメッセージ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ParameterGrid_GotFocus_Fxv(object sender, EventArgs e)
    {
      int iRow = 0;
      int iCol = 0;
      this.GetSelectPosition(ref iRow, ref iCol);
      // Fixed header rows and columns get no cell guidance.
      if (iCol < this.ParameterGrid.Cols.Fixed || iRow < this.ParameterGrid.Rows.Fixed)
        return;
      this.DisplayGuidanceForCell_Fxv((ushort) iCol, (ushort) iRow);
    }

    /// <summary>
    /// システム構成にフォーカスを合わせたときの、ガイダンスメッセージ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_comboSystemConfig_GotFocus(object sender, System.EventArgs e)
    {
      IOAssignment_Guidance.Text = m_szSystemConfigGuidance;
      // Update repaints the label at once instead of waiting for the next paint cycle.
      IOAssignment_Guidance.Update();
    }

    /// <summary>
    /// CPU異常時のモードを設定対象化
    /// </summary>
    /// <param name="szUnitName"></param>
    /// <returns></returns>
    private bool IsCpuErrorModeSetSupport(string szUnitName)
    {
      bool isCpuErrorModeSetSupport = false;
      // True only for an intelligent unit that the data operation service also reports as a safety
      // main unit.
      if (this.IsIntelliUnit(szUnitName))
      {
        isCpuErrorModeSetSupport = true;
        ServiceProvider serviceProvider = new ServiceProvider();
        IDataOperation dataOperation = (IDataOperation) null;
        serviceProvider.ProvideService<IDataOperation>(out dataOperation);
        if (!dataOperation.IsSafetyMainUnit(szUnitName))
          isCpuErrorModeSetSupport = false;
      }
      return isCpuErrorModeSetSupport;
    }

    /// <summary>
    /// 指定行のスロット番号に設定されている値を取得
    /// </summary>
    /// <param name="row">対象の行</param>
    /// <returns>スロット番号</returns>
    private string GetSlotNoValue(int row)
    {
      string userDataValue = GetUserDataValue(row, (int)ColumnID.SlotNo);
      // Turns a null cell value into an empty string, so callers never receive null.
      if (string.IsNullOrEmpty(userDataValue))
      {
        return string.Empty;
      }
      else
      {
        return userDataValue;
      }
    }

    /// <summary>
    /// 指定行のスロット番号に設定されている表示名を取得
    /// </summary>
    /// <param name="row">対象の行</param>
    /// <returns>スロット番号</returns>
    private string GetSlotNoText(int row)
    {
      string userDataValue = GetUserDataText(row, (int)ColumnID.SlotNo);
      // Same null-to-empty handling as GetSlotNoValue, but for the displayed text.
      if (string.IsNullOrEmpty(userDataValue))
      {
        return string.Empty;
      }
      else
      {
        return userDataValue;
      }
    }

    //*************************
    // Method:    GetUserDataValue
    // FullName:  GetUserDataValue
    // Access:    public 
    // Qualifier: 
    // Return:    内部値
    // Parameter: int row 行
    // Parameter: col 列
    //*************************
    public string GetUserDataValue(int row, int col)
    {
      // Always reads from this control's ParameterGrid.
      return SystemParameterStatic.GetUserDataValue(row, col, ParameterGrid);
    }

    //*************************
    // Method:    GetUserDataText
    // FullName:  GetUserDataText
    // Access:    public 
    // Qualifier: 
    // Return:    表示テキスト
    // Parameter: int row 行
    // Parameter: col 列
    //*************************
    public string GetUserDataText(int row, int col)
    {
      return SystemParameterStatic.GetUserDataText(row, col, ParameterGrid);
    }

    /// <summary>
    /// オフライン監視中かどうか
    /// </summary>
    /// <returns></returns>
    private bool IsOfflineMonitoring()
    {
      ServiceProvider serviceProvider = new ServiceProvider();
      IOffMonController offMonController;
      // A missing offline-monitoring service counts as not monitoring.
      serviceProvider.ProvideService<IOffMonController>(out offMonController);
      if (offMonController == null)
        return false;
      return offMonController.IsOfflineMonitoring();
    }

    //*************************
    // Method:    GetSlotRange
    // FullName:  GetSlotRange
    // Access:    private 
    // Qualifier:
    // Parameter: int iRow 行
    // Parameter: ref int iTopRow 表示上からの最初のセル
    // Parameter: ref int iBottomRow 表示上からの最後のセル
    //*************************
    private void GetSlotRange(int iRow, ref int iTopRow, ref int iBottomRow)
    {
      int iMainSlotRow = 0;
      // A row that belongs to no multi-slot unit is its own one-row range.
      if (!this.FindMainSlotOfMultiSlotUnit(iRow, ref iMainSlotRow))
      {
        iTopRow = iRow;
        iBottomRow = iRow;
      }
      else
      {
        // オープンスロットの時は有効な次スロットが占有スロット数分進んだ場所から
        string unitName = this.ParameterGrid.GetData(iMainSlotRow, (int)ColumnID.UnitName).ToString();
        // Example: a unit occupying 3 slots gives an offset of 2. A CPU with its main row at 10
        // covers rows 10–12; any other unit with its main row at 10 covers rows 8–10.
        int iOccupationSlotNum = (int)this.GetOccupationSlotNum(unitName) - 1;

        // CPUが選択されているとき
        if (this.IsCPUUnit(unitName))
        {
          iTopRow = iMainSlotRow;
          iBottomRow = iMainSlotRow + iOccupationSlotNum;
        }
        else
        {
          // 有効な前スロットが占有スロット数分遡る
          iTopRow = iMainSlotRow - iOccupationSlotNum;
          iBottomRow = iMainSlotRow;
        }
      }
    }

    /// <summary>
    /// マルチスロットユニットの先頭スロット探索
    /// </summary>
    /// <param name="iRow"></param>
    /// <param name="iMainSlotRow">マルチスロットの先頭行</param>
    /// <returns></returns>
    private bool FindMainSlotOfMultiSlotUnit(int iRow, ref int iMainSlotRow)
    {
      // Returns the nearest main-slot row in one direction. The search is not bounded by the
      // unit's occupied-slot count.
      string unitName = GetUnitName(iRow);
      if (string.IsNullOrEmpty(unitName))
      {
        return false;
      }

      if (IsMainSlotOfMultiSlotUnit(iRow))
      {
        iMainSlotRow = iRow;
        return true;
      }

      // 占有数が 0 の場合はマルチスロットユニットを探索

      uint iEmptySlotNum = 0;
      string cellEmptySlotNum = string.Empty;
      if (this.ParameterGrid[iRow, (int)ColumnID.EmptySlotNum] != null)
      {
        cellEmptySlotNum = this.ParameterGrid[iRow, (int)ColumnID.EmptySlotNum].ToString();
      }

      // Without an empty-slot value, the row cannot be tied to a neighbouring unit.
      if (string.IsNullOrEmpty(cellEmptySlotNum))
      {
        return false;
      }

      SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, cellEmptySlotNum, ref iEmptySlotNum);

      // An empty-slot count of 0, or a unit with built-in occupied slots, means the owning unit
      // lies above, so the search goes upward. Otherwise it goes downward to the end of the grid.
      if ((iEmptySlotNum == 0) || SystemParameterStatic.IsBuiltInOccupationSlotUnit(unitName))
      {
        for (int row = iRow - 1; row >= ST_PARAM_SLOTINFO.SLOT_ROW_FIRST; row--)
        {
          if (IsMainSlotOfMultiSlotUnit(row))
          {
            iMainSlotRow = row;
            return true;
          }

        }
      }
      else
      {
        for (int row = iRow + 1; row < ParameterGrid.Rows.Count; row++)
        {
          if (IsMainSlotOfMultiSlotUnit(row))
          {
            iMainSlotRow = row;
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// マルチスロットユニットの先頭スロット判定
    /// </summary>
    /// <param name="iRow"></param>
    /// <returns></returns>
    private bool IsMainSlotOfMultiSlotUnit(int iRow)
    {
      string unitName = GetUnitName(iRow);
      if (string.IsNullOrEmpty(unitName))
      {
        return false;
      }

      if (!SystemParameterStatic.IsMainSlotUnit(unitName))
      {
        return false;
      }

      // General units count as main slots by name alone; other units must also be known to the
      // profile, meaning the profile returns a non-empty name.
      if (SystemParameterStatic.IsGeneralUnitByName(unitName))
      {
        return true;
      }

      ST_UNIT_NAME ucProfile = new ST_UNIT_NAME();
      this.GetUnitInfoFromProfile(unitName, ref ucProfile);

      return (false == string.IsNullOrEmpty(ucProfile.szName));
    }

    /// <summary>
    /// ユニット名取得
    /// </summary>
    /// <param name="iRow"></param>
    /// <returns></returns>
    private string GetUnitName(int iRow)
    {
      // Returns null for rows outside the slot area and an empty string for an empty cell. Callers
      // treat both alike through IsNullOrEmpty.
      if ((ST_PARAM_SLOTINFO.SLOT_ROW_FIRST > iRow)
        || (ParameterGrid.Rows.Count <= iRow))
      {
        return null;
      }
      string unitName = string.Empty;
      if (this.ParameterGrid[iRow, (int)ColumnID.UnitName] != null)
      {
        unitName = this.ParameterGrid.GetData(iRow, (int)ColumnID.UnitName).ToString();
      }
      return unitName;
    }

    /// <summary>
    /// CPUであるかどうか広義チェック
    /// </summary>
    /// <param name="szUnitName"></param>
    /// <returns></returns>
    private bool IsCPUUnit(string szUnitName)
    {
      if (SystemParameterStatic.IsGeneralCPUByName(szUnitName))
      {
        return true;
      }

      ST_UNIT_NAME ucProfile = new ST_UNIT_NAME();
      this.GetUnitInfoFromProfile(szUnitName, ref ucProfile);

      // A name counts as a CPU when it is a general CPU or when its profile unit kind is CPU.
      return ((uint)UNIT_KIND.UNIT_KIND_CPU == ucProfile.uiUnitKind);
    }

    /// <summary>
    /// 使用したリソースのクリーンアップを行います。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      if (disposing)
      {
        // 変数の解放
        if (this.m_TypeNameSelectDlg != null)
        {
          // The owned dialogs are disposed and their fields cleared, so a later Dispose call skips
          // them.
          this.m_TypeNameSelectDlg.Dispose();
          this.m_TypeNameSelectDlg = null;
        }
        if (this.m_ViewSettingDlg != null)
        {
          this.m_ViewSettingDlg.Dispose();
          this.m_ViewSettingDlg = null;
        }
      }
      // The base class is disposed last, after this control's own resources.
      base.Dispose(disposing);
    }
  }
}
