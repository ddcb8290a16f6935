/*
 * Builds the monitoring records for the cells of the ladder view and passes them to the platform
 * adapter. GetMonitableViewCell walks every cell of every ladder block. For each monitorable cell
 * it fills a MonitorValue, and for some instructions a second MonitorValueSub; function blocks get
 * one record per input, output and public variable. All records go into one flat list and into a
 * dictionary that maps each record back to its block id, grid position and cell.
 * UpdateViewCellMonitorValue reads device values for that list and stores them into the cells and
 * a backup. UpdateMonitoringDevice sends the same list to the adapter only while the body is being
 * monitored. Both entry points need m_gridPosConverter set and turn unexpected exceptions into
 * LDSystemException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
  public partial class LadderViewModel
  {
    #region 外部メソッド

    #region メソッド

    #region アクセスメソッド

    #endregion

    #region 実行メソッド
    #region ユーザ作成メソッド
    #region モニタリング関連
    /// <summary>
    /// 指定したセルのモニタリング情報をセットアップする
    /// </summary>
    /// <param name="monitorableViewCell">対象セル</param>
    private void SetupMonitorValue(IMonitorViewCell monitorableViewCell)
    {
      // Only element cells carry an instruction with arguments; any other monitorable cell returns
      // here with its MonitorValue and MonitorValueSub left as they were.
      if (!(monitorableViewCell is ElementViewCell))
      {
        return;
      }
      ElementViewCell elementViewCell = monitorableViewCell as ElementViewCell;

      // variable stays null when the monitored argument is not a variable argument. In the
      // non-argument branch argNumber then keeps its default of 0, so later adapter calls get
      // index 0.
      Variable variable = null;

      int argNumber = 0;


      // An ArgumentViewCell shows one argument of a multi-argument instruction, so its Offset is
      // the argument index directly; other element cells expose their own Arg and ArgNumber.
      if (elementViewCell is ArgumentViewCell)
      {
        argNumber = (elementViewCell as ArgumentViewCell).Offset;
        CircuitElementArg circuitElementArg = elementViewCell.Element.Args[argNumber];
        if (circuitElementArg is CircuitElementVariableArg)
        {
          variable = (circuitElementArg as CircuitElementVariableArg).Variable;
        }
      }
      else
      {
        if (elementViewCell.Arg is CircuitElementVariableArg)
        {
          variable = (elementViewCell.Arg as CircuitElementVariableArg).Variable;
          argNumber = elementViewCell.ArgNumber;
        }
      }

      // variable is passed by ref, so the adapter may replace it; every later step uses the
      // returned variable together with this query string.
      string assignedDevice = m_platformAdapter.GetDNaviQueryString(m_bodyId, ref variable);

      // コイルでなくても奇数の数値（どちらが値持ちとなっていてもよい）
      // 接点で PNやNPもここでOK
      // SET RST の P,N型チェック
      if (m_platformAdapter.IsNeedMonitorValueSubArg(elementViewCell.Element.Operator.Text, elementViewCell.Element.Operator.ArgNum, argNumber))
      {
        //モニタ対象デバイスを 元デバイス化
        string coilQstr = m_platformAdapter.ConvertCoilDevice(variable, assignedDevice);

        //モニタ対象ラベル名を元デバイス化
        if (monitorableViewCell.MonitorValueSub == null)
        {
          // An existing record is reused and only its fields are overwritten, so the cell keeps
          // the same MonitorValue object from one update to the next.
          monitorableViewCell.MonitorValueSub = new MonitorValue();
        }
        // The sub record watches the coil form of the device rather than the timer-converted form.
        // Its DUMMY types mark it as a record that shows no value.
        monitorableViewCell.MonitorValueSub.Variable = variable;
        monitorableViewCell.MonitorValueSub.Element = elementViewCell.Element;
        monitorableViewCell.MonitorValueSub.AssignedDevice = coilQstr;
        monitorableViewCell.MonitorValueSub.Showable = true;
        // コイルの場合は、モニタリング値表示はありえない
        monitorableViewCell.MonitorValueSub.IsConstDevice = (variable is AbstractDevice) && !(variable is Device);
        monitorableViewCell.MonitorValueSub.IsConstLabel = IsConstLabel(variable);
        monitorableViewCell.MonitorValueSub.VisualVariableType = VariableType.DUMMY;
        monitorableViewCell.MonitorValueSub.ArgumentVariableType = VariableType.DUMMY;
      }

      // Keeps the device string from before timer conversion, because the RST branch below builds
      // its coil device from the unconverted form.
      string beforeConvValue = assignedDevice;

      // Both values are out parameters of ConvertTimerDevice, so these initial values are always
      // overwritten by that call.
      bool bitSpecify = false; //特かD
      VariableType elementVariableType = VariableType.INVALID; //D,ZR,U

      // タイマ、カウンタの場合、接点(ビット)モニタに対応したデバイス名に変換
      assignedDevice = m_platformAdapter.ConvertTimerDevice(elementViewCell.Element, variable, assignedDevice, argNumber, out bitSpecify, out elementVariableType);

      if (monitorableViewCell.MonitorValue == null)
      {
        monitorableViewCell.MonitorValue = new MonitorValue();
      }
      monitorableViewCell.MonitorValue.Variable = variable;
      monitorableViewCell.MonitorValue.Element = elementViewCell.Element;
      monitorableViewCell.MonitorValue.AssignedDevice = assignedDevice;
      // DEBUGで処理時間がかかるので、AssginedDeviceに割り当てられていないのならば表示行わない
      monitorableViewCell.MonitorValue.Showable = m_platformAdapter.IsShowableMonitorVariable(elementViewCell.Element, argNumber, variable, assignedDevice);
      monitorableViewCell.MonitorValue.IsConstDevice = (variable is AbstractDevice) && !(variable is Device);
      monitorableViewCell.MonitorValue.IsConstLabel = IsConstLabel(variable);


      //--------
      // ラベルとしての型、表示期待型取得
      VariableType argType;
      VariableType visualType;
      // argType stays the type the argument expects, while visualType may still be replaced below.
      m_platformAdapter.GetArgTypeAndVisualType(elementViewCell.Element, argNumber, out argType, out visualType);

      // Example: ConvertTimerDevice reports a bit-specified device with elementVariableType TN.
      // The display type then becomes TN whatever GetArgTypeAndVisualType returned, while
      // ArgumentVariableType keeps argType.
      if (bitSpecify)
      {
        // リングタイマ系で型不明の場合
        // 表示型と引数型(コールタッチ操作)に型をセットする
        // ※擬似的な事後型変更対処
        if (VariableType.TN == elementVariableType ||
            VariableType.TS == elementVariableType ||
            VariableType.CN == elementVariableType ||
            VariableType.CS == elementVariableType ||
            VariableType.SBL == elementVariableType ||
            VariableType.SBS == elementVariableType)
        {
          visualType = elementVariableType;
        }
      }
      monitorableViewCell.MonitorValue.ArgumentVariableType = argType;
      monitorableViewCell.MonitorValue.VisualVariableType = visualType;
      //--------

      if ("RST" == elementViewCell.Element.Operator.Text && argNumber == 0)
      {
        // This applies to RST on its first argument whose display type is TN, TS, CN, CS, SBL or
        // SBS. The sub record is rebuilt from beforeConvValue, replacing any sub record set
        // earlier by the IsNeedMonitorValueSubArg branch.
        if (VariableType.TN == visualType ||
            VariableType.TS == visualType ||
            VariableType.CN == visualType ||
            VariableType.CS == visualType ||
            VariableType.SBL == visualType ||
            VariableType.SBS == visualType)
        {
          //モニタ対象デバイスを 元デバイス化
          //RST Tn Cn SBLn SBSnのArgNum０
          string coilQstr = m_platformAdapter.ConvertCoilDevice(variable, beforeConvValue);

          // もしPN型, NP型が先に検出されていた場合は、上書きする
          //モニタ対象ラベル名を元デバイス化
          if (monitorableViewCell.MonitorValueSub == null)
          {
            monitorableViewCell.MonitorValueSub = new MonitorValue();
          }
          monitorableViewCell.MonitorValueSub.Variable = variable;
          monitorableViewCell.MonitorValueSub.Element = elementViewCell.Element;
          monitorableViewCell.MonitorValueSub.AssignedDevice = coilQstr;
          monitorableViewCell.MonitorValueSub.Showable = true;
          // コイルの場合は、モニタリング値表示はありえない
          monitorableViewCell.MonitorValueSub.IsConstDevice = (variable is AbstractDevice) && !(variable is Device);
          monitorableViewCell.MonitorValueSub.IsConstLabel = IsConstLabel(variable);
          monitorableViewCell.MonitorValueSub.VisualVariableType = VariableType.DUMMY;
          monitorableViewCell.MonitorValueSub.ArgumentVariableType = VariableType.DUMMY;
        }
      }
    }

    /// <summary>
    /// Fills the record of a POU variable cell, which has no circuit element, so Element is null
    /// and the record is always showable. The display type is the composite POU type at blockId and
    /// gridPos when that type maps to a known device kind. Otherwise the display type comes from
    /// the variable, as the argument type always does.
    /// </summary>
    private void SetupMonitorValueForPouVariable(LadderViewCell.VariableViewCell monitorableViewCell, GridPos gridPos, Id blockId)
    {
      Variable variable = monitorableViewCell.Variable;

      string fullQstr = m_platformAdapter.GetDNaviQueryString(m_bodyId, ref variable);

      if (monitorableViewCell.MonitorValue == null)
      {
        monitorableViewCell.MonitorValue = new MonitorValue();
      }
      monitorableViewCell.MonitorValue.Variable = variable;
      monitorableViewCell.MonitorValue.Element = null;
      monitorableViewCell.MonitorValue.AssignedDevice = fullQstr;
      monitorableViewCell.MonitorValue.Showable = true;
      monitorableViewCell.MonitorValue.IsConstDevice = (variable is AbstractDevice) && !(variable is Device);
      monitorableViewCell.MonitorValue.IsConstLabel = IsConstLabel(variable);
      VariableType variableType = PouCompositeCellOperator.GetPouCompositeVariableType(blockId, gridPos, m_platformAdapter, this);

      DeviceDataType deviceType = DeviceDataType.UNKNOWN;

      // If the converted type is still ANY, deviceType stays UNKNOWN and the display type falls
      // back to GetVariableTypeForMonitor(variable).
      variableType = MonitorValueUtility.ConvertDataTypeAnyToPrimitiveForString(variableType);
      if (!VariableTypeHelper.IsANY(ref variableType))
      {
        // Uses the TCSCFlag already stored on the record; this method does not set it.
        deviceType = MonitorValueUtility.VariableTypeToDeviceKind(variableType, monitorableViewCell.MonitorValue.TCSCFlag);
      }

      if (DeviceDataType.UNKNOWN == deviceType)
      {
        monitorableViewCell.MonitorValue.VisualVariableType = m_platformAdapter.GetVariableTypeForMonitor(variable);
      }
      else
      {
        monitorableViewCell.MonitorValue.VisualVariableType = variableType;
      }
      monitorableViewCell.MonitorValue.ArgumentVariableType = m_platformAdapter.GetVariableTypeForMonitor(variable);
    }

    /// <summary>
    /// ファンクションブロックモニタリング情報を設定します。
    /// </summary>
    /// <param name="cellGridPos">セルグリッド座標 (GridPos, ViewCell)のタプル</param>
    /// <param name="blockId">ブロックID</param>
    /// <param name="monitorIfList">モニタリングリスト</param>
    /// <param name="monValViewCellDictionary">モニタリング情報に対応するセル情報</param>
    private void SetupMonitorValues(Tuple<GridPos, ViewCell> cellGridPos, Id blockId,
      ref List<MonitorValue> monitorIfList,
      ref Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary)
    {
      // GetMonitableViewCell calls this only for FunctionBlockViewCell cells, so this cast yields
      // a cell.
      FunctionBlockViewCell fbViewCell = cellGridPos.Item2 as FunctionBlockViewCell;
      #region Input
      // 埋め込み型ファンクション定義の場合、Pouの定義から式を構築する
      if (fbViewCell.InputMonValueList == null || fbViewCell.InputMonValueList.Count != fbViewCell.InputVars.Count)
      {
        // The list is rebuilt when it is absent or its count differs from InputVars, so it holds
        // one record per input by index. A rebuild drops the old records; a matching count keeps
        // them.
        fbViewCell.InputMonValueList = new List<MonitorValue>();
        for (int i = 0; i < fbViewCell.InputVars.Count; i++)
        {
          fbViewCell.InputMonValueList.Add(new MonitorValue());
        }
      }

      #region インラインファンクションブロック再帰対応
      // Entry i of InputMonValueList is filled for InputVars[i], addressed as the instance name, a
      // dot and the label name.
      SetupFBArgMonitorValue(fbViewCell.InstanceName, fbViewCell.InputVars.Select(p => p.LabelName).ToList(), fbViewCell.InputMonValueList, IoMode.In);
      #endregion

      #endregion

      #region Output
      // 埋め込み型ファンクション定義の場合、Pouの定義から式を構築する
      if (fbViewCell.OutputMonValueList == null || fbViewCell.OutputMonValueList.Count != fbViewCell.OutputVars.Count)
      {
        // Same sizing rule as the inputs, one record per output variable.
        fbViewCell.OutputMonValueList = new List<MonitorValue>();
        for (int i = 0; i < fbViewCell.OutputVars.Count; i++)
        {
          fbViewCell.OutputMonValueList.Add(new MonitorValue());
        }
      }

      #region インラインファンクションブロック再帰対応
      SetupFBArgMonitorValue(fbViewCell.InstanceName, fbViewCell.OutputVars.Select(p => p.LabelName).ToList(), fbViewCell.OutputMonValueList, IoMode.Out);
      #endregion

      #endregion

      #region PubVar
      // 埋め込み型ファンクション定義の場合、Pouの定義から式を構築する
      if (fbViewCell.PublicVarsMonValueList == null || fbViewCell.PublicVarsMonValueList.Count != fbViewCell.PublicVars.Count)
      {
        // Same sizing rule, one record per public variable.
        fbViewCell.PublicVarsMonValueList = new List<MonitorValue>();
        for (int i = 0; i < fbViewCell.PublicVars.Count; i++)
        {
          fbViewCell.PublicVarsMonValueList.Add(new MonitorValue());
        }
      }

      #region インラインファンクションブロック再帰対応
      SetupFBArgMonitorValue(fbViewCell.InstanceName, fbViewCell.PublicVars.Select(p => p.LabelName).ToList(), fbViewCell.PublicVarsMonValueList, IoMode.PublicVar);
      #endregion

      #endregion

      // All three lists are registered in the order inputs, outputs, public variables. Each entry
      // maps to this function block's block id, grid position and cell.
      SetupFBMonitorValueInfo(fbViewCell.InputMonValueList, cellGridPos, blockId, ref monitorIfList, ref monValViewCellDictionary);

      SetupFBMonitorValueInfo(fbViewCell.OutputMonValueList, cellGridPos, blockId, ref monitorIfList, ref monValViewCellDictionary);

      SetupFBMonitorValueInfo(fbViewCell.PublicVarsMonValueList, cellGridPos, blockId, ref monitorIfList, ref monValViewCellDictionary);

    }

    /// <summary>
    /// Overwrites monValues[i] for each vars[i], so monValues needs at least as many entries as
    /// vars; the caller sizes the lists to match. Each name is qualified with the instance name,
    /// resolved to a Variable, turned into a query string and run through the timer and counter
    /// conversion for ioMode.
    /// </summary>
    private void SetupFBArgMonitorValue(string instanceName, List<string> vars, List<MonitorValue> monValues, IoMode ioMode)
    {
      for (int i = 0; i < vars.Count; i++)
      {
        MonitorValue monVal;
        monVal = monVal = monValues[i];

        // Example: instanceName "FB1" and label "IN1" give the argument name "FB1.IN1".
        string argName = instanceName + "." + vars[i];
        Variable variable;

        variable = m_platformAdapter.UserStringToVariable(argName, VariableType.INVALID);

        string fullQstr = m_platformAdapter.GetDNaviQueryString(m_bodyId, ref variable);

        //--------------
        // タイマーカウンタが引数に含まれてるかチェック
        //--------------
        fullQstr = m_platformAdapter.ConvertTimerDeviceForPouArg(ioMode, variable, fullQstr);
        //-----

        monVal.Variable = variable;
        monVal.Element = null;
        monVal.AssignedDevice = fullQstr;
        monVal.Showable = true;
        // Function block arguments are never flagged as a constant device or a constant label.
        monVal.IsConstDevice = false;
        monVal.IsConstLabel = false;
        monVal.VisualVariableType = m_platformAdapter.GetVariableTypeForMonitor(variable);
        // For function block arguments the argument type is always the same as the display type.
        monVal.ArgumentVariableType = monVal.VisualVariableType;
        if (MonitorValueUtility.IsStringType(monVal.VisualVariableType))
        {
          // The string length is the smaller of the label's data length and the monitor option.
          // Example: option 32 and label length 10 give 10, while label length 80 gives 32.
          // AddressLength takes the same value.
          uint strLength = (uint)m_platformAdapter.LadderOptionAccessor.String_Length_At_Monitor;
          uint varStrLength = 0;
          varStrLength = m_platformAdapter.GetDataLengthForStringLabel(monVal.Variable);
          varStrLength = varStrLength < strLength ? varStrLength : strLength;
          monVal.StringLength = varStrLength;
          monVal.AddressLength = monVal.StringLength;
        }
      }
    }
    /// <summary>
    /// Appends each record to the flat list and the dictionary. Dictionary.Add throws if a record
    /// is already a key, and the entry points turn that into LDSystemException.
    /// </summary>
    private void SetupFBMonitorValueInfo(List<MonitorValue> monValues, Tuple<GridPos, ViewCell> cellGridPos, Id blockId, ref List<MonitorValue> monitorIfList, ref Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary)
    {
      foreach (MonitorValue monVal in monValues)
      {
        monitorIfList.Add(monVal);
        monValViewCellDictionary.Add(monVal, new Tuple<Id, GridPos, ViewCell>(blockId, cellGridPos.Item1, cellGridPos.Item2));
      }
    }
    /// <summary>
    /// ビューのセルのモニタリング値を更新する
    /// </summary>
    internal void UpdateViewCellMonitorValue()
    {
      // This is a precondition: without a grid position converter the call fails before any record
      // is built.
      if (m_gridPosConverter == null)
      {
        throw new LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }

      try
      {
        // The list and the dictionaries are rebuilt on every call, while the MonitorValue objects
        // held by the cells carry over.
        Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary =
          new Dictionary<MonitorValue, Tuple<Id,GridPos, ViewCell>>();
        // モニタリング情報からモニタリング情報格納情報を参照するために使われる
        Dictionary<Id, List<Tuple<GridPos,ViewCell>>> viewLadderBlockDictionary = GetViewLadderBlockMonitorCellDictionary();

        Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews = new  Dictionary<CommandViewCell, List<ArgumentViewCell>>();

        // 各セルのモニタリング情報を格納する
        // 代入の前にUQボード値を取得
        List<MonitorValue> monitorIfList = new List<MonitorValue>();

        // モニタ対象ラベル抽出、各セル別モニタ値格納領域の初期化
        GetMonitableViewCell(ref monValViewCellDictionary, ref viewLadderBlockDictionary, ref commandViewToArgsViews, ref monitorIfList);

        // With nothing to monitor, no device read takes place and SetMonViewCellBackup is not
        // called, so the previous backup stays.
        if(monitorIfList.Count == 0 )
        {
          return;
        }
        // The list holds the same MonitorValue objects the cells own. The dictionary keyed by them
        // leads from each read value back to its block, grid position and cell.
        m_platformAdapter.ReadDeviceValue(monitorIfList);


        // 各セルへモニタリング情報格納
        SetupMonitorValues(commandViewToArgsViews, monitorIfList, monValViewCellDictionary);
        // The backup is made from the block dictionary after the read values have been stored into
        // the cells.
        SetMonViewCellBackup(CreateMonitorBackup(viewLadderBlockDictionary));
      }
      catch (OutOfMemoryException)
      {
        // OutOfMemoryException, LDSystemException and LDApplicationException pass through
        // unchanged.
        throw;  // OutOfMemoryExceptionをそのまま投げる
      }
      catch (LDSystemException)
      {
        throw;  // LDSystemExceptionをそのまま投げる
      }
      catch (LDApplicationException)
      {
        throw;  // LDApplicationExceptionをそのまま投げる
      }
      catch
      {
        // Any other exception is replaced by a PROGRAMMING_ERROR LDSystemException, and the
        // original exception is not carried along.
        throw new LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }
    /// <summary>
    /// Runs the same collection as UpdateViewCellMonitorValue. It then hands the list to the
    /// adapter's UpdateMonitoringDevice instead of reading values, and it does not create a backup.
    /// </summary>
    internal void UpdateMonitoringDevice()

    {
      if (m_gridPosConverter == null)
      {
        throw new LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }

      try
      {
        // モニタリング中でなければ実行しない
        if (!m_platformAdapter.IsMonitoring(m_bodyId))
        {
          // When the body is not monitored, the collection is skipped too, so the cell records
          // keep their earlier contents.
          return;
        }


        Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary =
          new Dictionary<MonitorValue, Tuple<Id,GridPos, ViewCell>>();
        // モニタリング情報からモニタリング情報格納情報を参照するために使われる
        Dictionary<Id, List<Tuple<GridPos,ViewCell>>> viewLadderBlockDictionary = GetViewLadderBlockMonitorCellDictionary();

        Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews = new Dictionary<CommandViewCell, List<ArgumentViewCell>>();

        // 各セルのモニタリング情報を格納する
        // 代入の前にUQボード値を取得
        List<MonitorValue> monitorIfList = new List<MonitorValue>();

        // モニタ対象ラベル抽出
        // 各セル別モニタ値格納領域の初期化
        GetMonitableViewCell(ref monValViewCellDictionary, ref viewLadderBlockDictionary, ref commandViewToArgsViews, ref monitorIfList);

        //監視対象が無いとき・・・
        if (monitorIfList.Count == 0)
        {
          // No adapter call is made when no cell yields a record.
          return;
        }

        List<string> toChangeList;
        List<string> toDelList;
        List<string> toChangeError;
        List<string> toDeleteError;
        // The adapter receives the same record objects that the cells hold.
        m_platformAdapter.UpdateMonitoringDevice(monitorIfList, out toChangeList, out toDelList, out toChangeError, out toDeleteError);
      }
      catch (OutOfMemoryException)
      {
        throw;  // OutOfMemoryExceptionをそのまま投げる
      }
      catch (LDSystemException)
      {
        throw;  // LDSystemExceptionをそのまま投げる
      }
      catch (LDApplicationException)
      {
        throw;  // LDApplicationExceptionをそのまま投げる
      }
      catch
      {
        throw new LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// Fills the four collections passed in from viewLadderBlockDictionary. Records are appended in
    /// dictionary enumeration order, block by block, and in cell order within each block. A cell
    /// claimed by AddArgsCommandDictinary or SetMCViewCellMonitorValue is skipped before the
    /// generic setup.
    /// </summary>
    internal void GetMonitableViewCell(ref Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary, ref Dictionary<Id, List<Tuple<GridPos, ViewCell>>> viewLadderBlockDictionary, ref Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews, ref List<MonitorValue> monitorIfList)
    {
      foreach (KeyValuePair<Id, List<Tuple<GridPos, ViewCell>>> bl in viewLadderBlockDictionary)
      {
        List<Tuple<GridPos, ViewCell>> cellsOnLadderBlock = bl.Value;
        for (int loopIdx = 0; loopIdx < cellsOnLadderBlock.Count; loopIdx++)
        {
          // 構成引数候補確定
          if (AddArgsCommandDictinary(commandViewToArgsViews, cellsOnLadderBlock, loopIdx)) continue;

          // MCとモニタ対象ラベル紐付
          if (SetMCViewCellMonitorValue(cellsOnLadderBlock, loopIdx)) continue;

          // This point is reached only by cells that neither AddArgsCommandDictinary nor
          // SetMCViewCellMonitorValue took.
          Tuple<GridPos, ViewCell> cellItem = cellsOnLadderBlock[loopIdx];
          if (cellItem.Item2 is IMonitorViewCell)
          {
            IMonitorViewCell monitorableViewCell = (IMonitorViewCell)cellItem.Item2;
            // POU variable cells are checked first and take their own path; every other
            // monitorable cell goes through SetupMonitorValue.
            if (cellItem.Item2 is LadderViewCell.VariableViewCell)
            {
              SetupMonitorValueForPouVariable(monitorableViewCell as LadderViewCell.VariableViewCell, cellItem.Item1, bl.Key);
            }
            else
            {
              SetupMonitorValue(monitorableViewCell);
            }
            // STRING型は更にやるべきことがある
            AdditionalSetUpMonitorValueForStringVariable(monitorableViewCell);
            // The main record is added after the extra string step, so the list holds the record
            // as that step left it.
            monitorIfList.Add(monitorableViewCell.MonitorValue);

            monValViewCellDictionary.Add(monitorableViewCell.MonitorValue,
              new Tuple<Id, GridPos, ViewCell>(bl.Key, cellItem.Item1, cellItem.Item2));
            // The sub record is added only when the cell reports HasSubMonitorValue, and it maps
            // to the same block, grid position and cell as the main record.
            if (monitorableViewCell.HasSubMonitorValue)
            {
              monitorIfList.Add(monitorableViewCell.MonitorValueSub);
              monValViewCellDictionary.Add(monitorableViewCell.MonitorValueSub,
                new Tuple<Id, GridPos, ViewCell>(bl.Key, cellItem.Item1, cellItem.Item2));
            }
          }
          else if (cellItem.Item2 is FunctionBlockViewCell)
          {
            #region ファンクションブロック情報取得
            // モニタリング情報を追加する
            /// モニタリングセルのパラメータ
            Tuple<GridPos, ViewCell> cellGridPos = cellItem;
            /// ブロックID
            Id blockId = bl.Key;
            // A function block adds one record per input, output and public variable, all mapped
            // to this block and cell.
            SetupMonitorValues(cellGridPos, blockId, ref monitorIfList, ref monValViewCellDictionary);
            #endregion
          }
        }
      }
    }
    #endregion
    #endregion
    #endregion
    #endregion
    #endregion
  }
}
