/*
 * Translates timer and counter device names between the coil, contact and plain-value forms the
 * ladder editor needs. It also wraps the controller libraries for device range checks, instruction
 * checks, monitor state, status-bar text and operator argument specs. Timer conversion starts in
 * ConvertTimerDevice, ConvertTimerDeviceForPouArg or ConvertCoilDevice and goes through
 * ConvertTimerDeviceSub, which strips any local-program header, splits the name with
 * SplitDeviceName and passes the pieces to either the auto-assigned or the constant-device
 * converter. Range and instruction checks turn the user string into a Variable, render it as a
 * back-end string and hand it with a safety flag to m_checker, reading only the first result's
 * error code. Three methods share the lazily created translator in m_us2vForIsDevice, and most
 * wrappers turn unexpected exceptions into LDSystemException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Controls;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Check.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using System.Text.RegularExpressions;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Resource.StringTable.Managed;
using DesigeSheetSymbol = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.CircuitSymbol;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.ServiceBus;
using MLI = Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic;
using MVT = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility.MonitorValueUtility;
using static Mileria.GXW3.Domain.Managed.Lang.Device;
using System.Windows;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Device = Mileria.GXW3.Domain.Managed.Lang.Device;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// コントローラライブラリとのインターフェース（独自型への変更）・パラメータ変換を行うクラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region タイマー/カウンタ
        /// <summary>
        /// タイマ・カウンタの変換マップ型
        /// </summary>
        private enum m_TimerType
        {
            /// <summary>
            /// Each value picks a tuple item in ConvertTimerDeviceForConstDevice: C uses Item1, S
            /// uses Item2 and N uses Item3. In ConvertTimerDeviceForAutoDevice, N leaves the name
            /// untouched, while S and C renumber it and append a suffix.
            /// </summary>
            N, // 変換なし
            C, // コイル
            S, // 接点
        };
        #endregion

        /// <summary>
        /// タイマーデバイスか検知し、接点・コイルに変換する
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="var">要素のLHS（デバイス）</param>
        /// <param name="assingedName">フロントエンドが割り当てた内部デバイス名</param>
        /// <param name="idx">引数の添字</param>
        /// <param name="isManualAssingAndIntValue">数値として扱うタイマ/カウンタの場合true</param>
        /// <param name="tcvariable">variableがタイマだった場合、そのときのVariableType</param>
        /// <returns>変換したデバイス（非タイマー変数だった場合、変換しない元デバイス）</returns>
        internal string ConvertTimerDevice(CircuitElement element, Domain.Managed.Lang.Variable var, string assingedName, int idx, out bool isManualAssingAndIntValue, out VariableType tcvariable)
        {
            // Every output starts at its non-timer value. Each early return below therefore leaves
            // isManualAssingAndIntValue false and tcvariable NoAssign.
            isManualAssingAndIntValue = false;
            bool assinge = false;
            VariableType type = VariableType.NoAssign;
            Domain.Managed.Lang.Variable assingedVar = null;
            tcvariable = VariableType.NoAssign;

            // タイマー変数であるか検知する
            if (!IsTimerCounterVariable(var, out type))
            {
                // 定数等の値も取ってしまうため手動でタイマーカウンタ変数(暗黙宣言含む)への割当チェックを行う。
                // 例) ：=TMR T5 10 → ；=TMR T-TBL[0] 10
                assingedVar = UserStringToVariable(assingedName, VariableType.Unknown);
                // assinge records that the timer/counter type came from re-parsing assingedName.
                // The monitor type below is then read from assingedVar instead of var.
                assinge = true;
                // The method leaves early only when both tests fail: var not being a timer/counter
                // is not enough if the front-end name parses to one.
                if (assingedVar == null || !IsTimerCounterVariable(assingedVar, out type))
                {
                    return assingedName; // タイマー変数ではない
                }
            }

            // The mnemonic is normalised by EditorCommon.ConvCommandName so it can be compared
            // with the RST symbol name below.
            string op = EditorCommon.ConvCommandName(GetOperaterString(element.Operator, element.Args));
            // Spec list for the element's operator. idx indexes it, so idx must lie within its
            // count or the List indexer throws ArgumentOutOfRangeException.
            System.Collections.Generic.List<MilArgSpec> argType = this.GetOperatorArg(element);

            // Without an argument spec, nothing tells a contact from a coil, so the name only goes
            // through the N mapping.
            if (argType == null)
            {
                return ConvertTimerDeviceSub(assingedName, m_TimerType.N, type);
            }

            // The operand slot accepts a timer, so the code below chooses between the value, coil
            // and contact forms.
            if (argType[idx].Type.Accepts(VariableType.Timer16))
            {
                bool isRST = false;
                // RSTのみ数値型の入力がありうる
                if (op.Equals(DesigeSheetSymbol.RST.ToString()))
                {
                    // RST is kept out of the value case even when its slot also accepts Int16, so
                    // it falls through to the coil/contact choice.
                    isRST = true;
                }

                // A slot that takes both a timer and a 16-bit integer is treated as a value
                // operand. The device keeps its value form and the caller receives the variable
                // type for monitoring.
                if (argType[idx].Type.Accepts(VariableType.Int16) && !isRST)
                {
                    isManualAssingAndIntValue = true;
                    // The type is read from whichever variable passed the timer/counter test: the
                    // re-parsed front-end name or the original LHS.
                    if (assinge)
                    {
                        tcvariable = GetVariableTypeForMonitor(assingedVar);
                    }
                    else
                    {
                        tcvariable = GetVariableTypeForMonitor(var);
                    }
                    return ConvertTimerDeviceSub(assingedName, m_TimerType.N, type);
                }

                // Coil-type operators get the coil spelling. Any other operator with a timer slot
                // gets the contact spelling.
                if (this.IsCoil(element.Operator))
                {
                    return ConvertTimerDeviceSub(assingedName, m_TimerType.C, type);
                }
                return ConvertTimerDeviceSub(assingedName, m_TimerType.S, type);
            }

            // A slot that does not accept a timer still received a timer/counter device here. It
            // is handled as a numeric value, the same as the Int16 case above.
            isManualAssingAndIntValue = true;
            if (assinge)
            {
                tcvariable = GetVariableTypeForMonitor(assingedVar);
            }
            else
            {
                tcvariable = GetVariableTypeForMonitor(var);
            }
            return ConvertTimerDeviceSub(assingedName, m_TimerType.N, type);
        }

        /// <summary>
        /// POUの引数がタイマーデバイスである場合、接点に変換する
        /// </summary>
        /// <param name="ioMode">IOモード</param>
        /// <param name="var">variable</param>
        /// <param name="assingedName">フロントエンドが割り当てた内部デバイス名</param>
        /// <returns>変換したデバイス（非タイマー変数だった場合、変換しない元デバイス）</returns>
        internal string ConvertTimerDeviceForPouArg(IoMode ioMode, Variable var, string assingedName)
        {
            // Timer detection here looks only at the front-end name through
            // analyzeSystemStructDevice. ConvertTimerDevice instead tests the Variable first.
            VariableType type = VariableType.NoAssign;
            if (!this.analyzeSystemStructDevice(assingedName, out type))
            {
                return assingedName; // タイマー変数ではない
            }

            // Only Boolean POU arguments become coil or contact. Output arguments take the coil
            // form and input arguments take the contact form.
            if (this.IsBoolVariable(var))
            {
                if (IoMode.Out == ioMode)
                {
                    return ConvertTimerDeviceSub(assingedName, m_TimerType.C, type);
                }

                if (IoMode.In == ioMode)
                {
                    return ConvertTimerDeviceSub(assingedName, m_TimerType.S, type);
                }

                // For a Boolean argument, any IoMode other than In or Out yields an empty string,
                // not the original name.
                return "";
            }

            // Non-Boolean arguments keep the value form.
            return ConvertTimerDeviceSub(assingedName, m_TimerType.N, type);
        }

        /// <summary>
        /// コイルのタイマーデバイスをコイルに変換する
        /// </summary>
        /// <param name="var">要素のLHS（デバイス）</param>
        /// <param name="assingedName">フロントエンドが割り当てた内部デバイス名</param>
        /// <returns>変換したデバイス（非タイマー変数だった場合、変換しない元デバイス）</returns>
        internal string ConvertCoilDevice(Variable var, string assingedName)
        {
            // Uses the same two-step timer detection as ConvertTimerDevice but no operator lookup.
            // Any detected timer/counter always gets the coil form.
            VariableType type = VariableType.NoAssign;
            // タイマー変数であるか検知する
            if (!IsTimerCounterVariable(var, out type))
            {
                // 定数等の値も取ってしまうため手動でタイマーカウンタ変数(暗黙宣言含む)への割当チェックを行う。
                Variable assingedVar = UserStringToVariable(assingedName, VariableType.Unknown);
                if (assingedVar == null || !IsTimerCounterVariable(assingedVar, out type))
                {
                    return assingedName; // タイマー変数ではない
                }
            }
            return ConvertTimerDeviceSub(assingedName, m_TimerType.C, type);
        }

        /// <summary>
        /// タイマー/カウンタVariableTypeか判定する
        /// 変数がタイマー/カウンタかを厳密にチェックするために、変数タイプからチェックする
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="type">判定したVariableType</param>
        /// <returns>変数がタイマー/カウンタである</returns>
        internal bool IsTimerCounterVariable(Variable variable, out VariableType type)
        {
            // type is written even when the result is false, so callers also receive the monitor
            // type of non-timer variables.
            type = GetVariableTypeForMonitor(variable);
            // Membership of the monitor type in m_timer alone decides the result.
            return m_timer.Contains(type);
        }

        /// <summary>
        /// デバイス名をデバイス名と自動アサインかの＋αにスプリットする
        /// </summary>
        /// <param name="assingedName"></param>
        /// <param name="isAutoAssinedDevice"></param>
        /// <returns></returns>
        private string[] SplitDeviceName(string assingedName, out bool isAutoAssinedDevice)
        {
            // Both patterns use a capturing group, so Regex.Split keeps each matched delimiter in
            // the array. Joining the pieces with no separator rebuilds the input.
            var split = new string[0];

            // AutoAssingedChar is inserted into the pattern as is, so any regex metacharacters in
            // it act as regex syntax rather than literals.
            Regex spritAssingLetter = new Regex(string.Format("({0})", AutoAssingedChar));
            if (spritAssingLetter.IsMatch(assingedName))
            {
                // An auto-assigned name is split at every occurrence of the marker. The
                // renumbering later works on the last piece.
                split = spritAssingLetter.Split(assingedName);
                isAutoAssinedDevice = true;
            }
            else
            {
                // Fallback for ordinary names: split on '#' or on a run of digits that follows a
                // letter. For example, "T5" gives "T", "5" and a trailing empty piece, so the
                // letter part can be looked up on its own.
                spritAssingLetter = new Regex(@"(#)|((?<=[a-zA-Z])\d+)");
                split = spritAssingLetter.Split(assingedName);
                isAutoAssinedDevice = false;
            }
            // A name with no match comes back as a single piece, which ConvertTimerDeviceSub
            // returns without conversion.
            return split;
        }

        /// <summary>
        /// 本当の変換メソッド
        /// </summary>
        /// <param name="assingedName"></param>
        /// <param name="timerType"></param>
        /// <param name="varType"></param>
        /// <returns></returns>
        private string ConvertTimerDeviceSub(string assingedName, m_TimerType timerType, VariableType varType)
        {
            bool isAutoAssinedDevice = false;
            string localVarHeader = string.Empty;
            // 局部変数があった場合局部変数を分離する
            if (assingedName.Contains(m_localProgramtab))
            {
                // Everything up to and including the first m_localProgramtab is set aside as a
                // header. It is prepended to every return value, so only the device part gets
                // converted.
                int headerPos = assingedName.IndexOf(m_localProgramtab);
                localVarHeader = assingedName.Substring(0, headerPos + m_localProgramtab.Length);
                assingedName = assingedName.Substring(headerPos + m_localProgramtab.Length, assingedName.Length - headerPos - m_localProgramtab.Length);
            }

            //安全デバイスの場合
            bool IsSafetyDevice = assingedName.StartsWith(SafetyDevicePrefix);
            // isAutoAssinedDevice is still false here because SplitDeviceName sets it below. The
            // safety prefix is therefore stripped from any name that starts with it before
            // splitting.
            if (!isAutoAssinedDevice)
            {
                if (IsSafetyDevice)
                {
                    assingedName = assingedName.Substring(SafetyDevicePrefix.Length);
                }
            }

            // The split decides which converter runs and sets isAutoAssinedDevice.
            var convertTarget = SplitDeviceName(assingedName, out isAutoAssinedDevice);

            // Fewer than two pieces means no delimiter matched, so there is nothing to map.
            if (convertTarget.Length < 2)
            {
                return localVarHeader + assingedName;
            }

            // Auto-assigned names are handled before the safety check. The safety prefix is put
            // back only on the constant-device path.
            if (isAutoAssinedDevice)
            {
                return localVarHeader + ConvertTimerDeviceForAutoDevice(convertTarget, timerType, varType);
            }
            else if (IsSafetyDevice)
            {
                return localVarHeader + SafetyDevicePrefix + ConvertTimerDeviceForConstDevice(convertTarget, timerType);
            }
            return localVarHeader + ConvertTimerDeviceForConstDevice(convertTarget, timerType);
        }

        /// <summary>
        /// Renumbers the last piece of an auto-assigned name and appends a contact or coil suffix.
        /// The step size depends on whether the type is a 16-bit or a 32-bit extended counter.
        /// </summary>
        private string ConvertTimerDeviceForAutoDevice(string[] assingedName, m_TimerType timerType, VariableType varType)
        {
            // 接点に変換する必要がない場合
            if (m_TimerType.N == timerType)
            {
                return string.Join(string.Empty, assingedName);
            }

            // タイマー・カウンタ(接点テーブル保持型、カウンタ)か
            int incrimentOrDecriment = 0; // デバイス番号の増加値
            // These ranges rely on the VariableType declaration order. Every value from
            // CounterExt16 to SafetyCounterExt16 steps by 1, and every value from CounterExt32 to
            // SafetyCounterExt32 steps by 2.
            if (VariableType.CounterExt16 <= varType && varType <= VariableType.SafetyCounterExt16)
            {
                incrimentOrDecriment = 1; // +1増加
            }
            else if (VariableType.CounterExt32 <= varType && varType <= VariableType.SafetyCounterExt32)
            {
                incrimentOrDecriment = 2; // +2増加
            }
            else
            {
                // Any other type that reaches a C or S conversion of an auto-assigned name is
                // reported as PROGRAMMING_ERROR.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            try
            {
                // The last piece is read as hexadecimal, raised by the step and written back as
                // upper-case hex with at least two digits. For example, "0F" plus 1 gives "10",
                // and "FF" plus 2 gives 0x101, written "101".
                long device = Convert.ToInt64(assingedName[assingedName.Length - 1], 16);

                device = device + incrimentOrDecriment;

                assingedName[assingedName.Length - 1] = device.ToString("X2");
            }
            catch (FormatException)
            {
                // If the last piece is not valid hex, the whole conversion returns an empty
                // string.
                return string.Empty;
            }
            // The array was changed in place, so the join below uses the renumbered piece.
            if (m_TimerType.S == timerType)
            {
                return string.Join(string.Empty, assingedName) + AutoAssingedModifiedS;
            }
            else
            {
                return string.Join(string.Empty, assingedName) + AutoAssingedModifiedC;
            }
        }

        /// <summary>
        /// Replaces each piece that is a key of m_TimerSymbolConvertDictionary with the tuple item
        /// for the requested form. Pieces that are not keys, such as digits and delimiters, pass
        /// through unchanged. The caller's array is modified in place before being joined.
        /// </summary>
        private string ConvertTimerDeviceForConstDevice(string[] splitAssingedName, m_TimerType timerType)
        {
            for (int i = 0; i < splitAssingedName.Length; i++)
            {
                if (m_TimerSymbolConvertDictionary.ContainsKey(splitAssingedName[i]))
                {
                    switch (timerType)
                    {
                        case m_TimerType.C:
                            splitAssingedName[i] = m_TimerSymbolConvertDictionary[splitAssingedName[i]].Item1;
                            break;
                        case m_TimerType.S:
                            splitAssingedName[i] = m_TimerSymbolConvertDictionary[splitAssingedName[i]].Item2;
                            break;
                        case m_TimerType.N:
                            splitAssingedName[i] = m_TimerSymbolConvertDictionary[splitAssingedName[i]].Item3;
                            break;
                    }
                }
            }
            return string.Join(string.Empty, splitAssingedName);
        }

        /// <summary>
        /// 指定したモニタ値を書き込む
        /// </summary>
        /// <param name="info">モニタ対象情報</param>
        /// <param name="deviceType">デバイスタイプ</param>
        internal void WriteMonitorValue(Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO info, int deviceType)
        {
            // Passes the write straight to the monitor controller. Unlike the queries below, it
            // wraps no exceptions.
            m_monitorController.ModifyValue(info, deviceType);
        }

        /// <summary>
        /// 指定デバイスがモニタ中か
        /// </summary>
        /// <param name="bodyId">ボディID</param>
        /// <returns>モニタ中か</returns>
        public bool IsMonitoring(ulong bodyId)
        {
            try
            {
                // The body ID is translated to a tree-view ID before the query, and the query is
                // limited to the work-window monitor type.
                return m_monitorController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WORK_WINDOW, TranslateProjectToTreeViewId(bodyId));
            }
            catch
            {
                // Any failure, including one from the ID translation, surfaces as
                // PROGRAMMING_ERROR.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        
        public bool IsOffLineMonitoring()
        {
            try
            {
                // Same exception wrapping as IsMonitoring, applied to the offline monitor
                // controller.
                return m_offmonController.IsOfflineMonitoring();
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// デバイスを増加させる(インクリメント)
        /// </summary>
        /// <param name="device">デバイス名</param>
        /// <param name="value">増減値</param>
        /// <returns>補正した値</returns>
        internal string IncrementDeviceNo(string device, long value)
        {
            try
            {
                // Math.Abs(long.MinValue) and magnitudes above uint.MaxValue throw
                // OverflowException. The catch below then returns the device unchanged.
                uint constValue = Convert.ToUInt32(Math.Abs(value));

                // 増減値が 0 の場合はインクリメント／デクリメント処理は行わない。
                if (0 == value)
                {
                    return device;
                }

                using (CDeviceAnalyzerProxy analyzer = new CDeviceAnalyzerProxy())
                {
                    string retStr = device;

                    // The result of this zero-step call is discarded. If the analyzer throws
                    // DeviceAnalyzerApplicationException for the string, the catch below returns
                    // the original device.
                    analyzer.Normalize(analyzer.IncreaseDeviceNo(device, 0));
                    if (0 < value)
                    {
                        retStr = analyzer.Normalize(analyzer.IncreaseDeviceNo(device, constValue));
                    }
                    else if (0 > value)
                    {
                        // The decrease path normalises the device before decreasing, while the
                        // increase path passes it as given; both normalise the result. For
                        // example, value -3 gives constValue 3 and a decrease by 3.
                        retStr = analyzer.Normalize(analyzer.DecreaseDeviceNo(analyzer.Normalize(device), constValue));
                    }

                    return retStr;
                }
            }
            catch (OverflowException)
            {
                // Both catches return the input, so a failed step leaves the device as it was.
                return device;
            }
            catch (DeviceAnalyzerApplicationException)
            {
                return device;
            }
        }

        /// <summary>
        /// デバイス範囲チェック
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <param name="isLreal">リアル数の場合trueを指定する</param>
        /// <returns>
        ///   デバイス範囲内の場合true、範囲外の場合false
        /// </returns>
        public bool IsDeviceInRange(string device, bool isLreal = false)
        {
            try
            {
                CheckResults results = null;
                int cpuId = this.GetCpuId();
                Variable variable = null;

                // isLreal only selects the type hint passed to the string-to-variable translation.
                if (!isLreal)
                {
                    variable = UserStringToVariable(device, VariableType.Unknown);
                }
                else
                {
                    variable = UserStringToVariable(device, VariableType.LREAL);
                }

                string back = string.Empty;
                // A string that does not translate to a variable is sent to the checker exactly as
                // typed.
                if (null != variable)
                {
                    back = VariableToBackEndInputString(variable);
                }
                else
                {
                    back = device;
                }
                // The safety flag comes from the current POU, not from the device itself.
                // IsDeviceInRangeForSearch tests the device instead.
                var isSafetyDevice = this.IsSafetyPou();
                m_checker.DeviceCheck(cpuId, back, isSafetyDevice, out results);

                // No results counts as in range. Otherwise only the first result is inspected, and
                // error code 0 means in range.
                if (0 == results.GetSize())
                {
                    return true;
                }

                return 0 == results.GetErrorCode(0);
            }
            catch (OutOfMemoryException)
            {
                // OutOfMemoryException passes through unchanged, and every other exception becomes
                // Environment_Error.
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }
        /// <summary>
        /// 安全デバイス判定
        /// </summary>
        /// <param name="szDevice">デバイス文字列</param>
        internal bool IsSafetyDevice(string szDevice)
        {
            // The analyzer proxy is created for this one query and disposed by the using block.
            using (var myAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
            {
                if (myAnalyzer.IsSafetyDevice(szDevice))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// デバイス範囲チェック
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <param name="isLreal">リアル数の場合trueを指定する</param>
        /// <returns>
        ///   デバイス範囲内の場合true、範囲外の場合false
        /// </returns>
        public bool IsDeviceInRangeForSearch(string device, bool isLreal = false)
        {
            try
            {
                CheckResults results = null;
                int cpuId = this.GetCpuId();
                Variable variable = null;

                if (!isLreal)
                {
                    variable = UserStringToVariable(device, VariableType.Unknown);
                }
                else
                {
                    variable = UserStringToVariable(device, VariableType.LREAL);
                }

                string back = string.Empty;
                if (null != variable)
                {
                    back = VariableToBackEndInputString(variable);
                }
                else
                {
                    back = device;
                }
              
                // The safety flag is the device's own safety status combined with the project's.
                // The non-short-circuit & evaluates both calls every time.
                bool isSafetyDevice = IsSafetyDevice(back) & IsSafetyProject();

                m_checker.DeviceCheck(cpuId, back, isSafetyDevice, out results);

                if (0 == results.GetSize())
                {
                    return true;
                }

                return 0 == results.GetErrorCode(0);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// インストラクション範囲チェック
        /// </summary>
        /// <param name="checkTarget">チェック文字列</param>
        /// <returns>
        ///   チェック結果のエラーコード
        /// </returns>
        public int InstructionCheckForSearch(string checkTarget,string[] parts, out int deviceType)
        {

            try
            {
                CheckResults results = null;
                int cpuId = this.GetCpuId();

                // Base function mode for the check. Safety bits may be ORed in below.
                int functionMode = this.GetFunctionMode();

                // In a safety project, the first element from index 1 onward that is a safety
                // device adds the safety function type and safety relation check flags. parts[0]
                // is never tested, and the loop stops at the first hit.
                if (IsSafetyProject())
                {
                    //DeviceCheckと同様の判定
                    for (int i = 1; i < parts.Length; i++)
                    {
                        if (IsSafetyDevice(parts[i]))
                        {
                            functionMode |= (int)(CheckLibrary.FunctionMode.FUNCTIONTYPE_SAFETY
                                               | CheckLibrary.FunctionMode.OPECHECKMODE_SAFETY_RELATION_CHECK_SAFETY);
                            break;
                        }
                    }
                       
                }

                // The checker fills deviceType. Only the first result's error code is returned.
                m_checker.InstructionCheck(cpuId, checkTarget, functionMode, out deviceType, out results);

                return results.GetErrorCode(0);
            }
            catch(CheckerControllerException)
            {
                // A checker controller failure is reported as an application error for an invalid
                // instruction or device name, not as a system error.
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// デバイスのビット部のみのチェック
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <returns>
        ///   デバイス範囲内の場合true、範囲外の場合false
        /// </returns>
        internal bool IsDeviceBitInRange(string device)
        {
            try
            {
                Variable variable = UserStringToVariable(device, VariableType.Unknown);
                // A string that does not translate to a device returns true here. The checker
                // below therefore only runs for devices.
                if (variable == null || !(variable is AbstractDevice))
                {
                    return true;
                }

                CheckResults results = null;
                int cpuId = this.GetCpuId();

                // A second translation of the same string feeds VariableToBackEndInputString for
                // the checker input.
                Variable device2 = UserStringToVariable(device, VariableType.Unknown);
                string back = VariableToBackEndInputString(device2);

                // As in IsDeviceInRange, the safety flag comes from the current POU.
                bool isSafetyPou = IsSafetyPou();            
                m_checker.DeviceCheck(cpuId, back, isSafetyPou, out results);

                if (0 == results.GetSize())
                {
                    return true;
                }

                // Only BIT_OUT_OF_RANGE fails this check. Any other error code in the first result
                // still returns true.
                return (int)CheckLibrary.ErrorCode.BIT_OUT_OF_RANGE != results.GetErrorCode(0);
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// デバイスがオートメッピング割付範囲内かチェック
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <returns>
        ///   常にfalse
        /// </returns>
        internal bool IsDeviceInAutoMappingRange(string device)
        {
            // The device argument is ignored, and every call returns false.
            return false;
        }

        /// <summary>
        /// インストラクションが入力可能かどうかをチェックする。
        /// </summary>
        /// <param name="instruction">入力値</param>
        /// <returns>true: 入力可能、false: 入力不可能</returns>
        internal bool IsEffectiveInstructionArgs(string instruction)
        {
            int deviceType = 0;
            try
            {
                // The deviceType output of InstructionCheck is not used here.
                int result = InstructionCheck(instruction, out deviceType);
                // Only these three error codes make the input unusable. A zero code or any other
                // error code counts as enterable.
                if ((int)CheckLibrary.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME == result ||
                    (int)CheckLibrary.ErrorCode.UndefinedInst == result ||
                    (int)CheckLibrary.ErrorCode.UnavailableInst == result)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }


        /// <summary>
        /// 上書／差込モードを変更する
        /// </summary>
        /// <param name="ldBodyId">ルーチンプログラムのボディID</param>
        /// <param name="isOverwriteMode">上書モードでtrue/差込モードでfalse</param>
        internal void SetOverwriteMode(ulong ldBodyId, bool isOverwriteMode)
        {

            try
            {
                // 差込／上書モード更新
                ILdBody ldBody = GetLdBodyElement(ldBodyId);
                // A missing body is skipped without error, but the status-bar text below is still
                // updated.
                if (null != ldBody)
                {
                    ldBody.OverwriteMode = isOverwriteMode;
                }

                // 編集モードテキストを作成し、ステータスバー上書／差込表示領域に設定する
                string editMode = string.Empty;
                if (isOverwriteMode)
                {
                    // The two resource strings are the overwrite and insert labels, chosen by
                    // isOverwriteMode.
                    editMode = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDStr5000002);
                }
                else
                {
                    editMode = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDStr5000001);
                }
                IStatusBarInfo statusElement = GetStatusBarElement();
                if (null != statusElement)
                {
                    statusElement.SetEditMode(editMode);
                }
            }
            catch (OutOfMemoryException)
            {
                // Unlike the check methods, OutOfMemoryException is wrapped as OUT_OF_MEMORY_ERROR
                // instead of being rethrown.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        /// <summary>
        /// 現在のポジションを変更する
        /// </summary>
        /// <param name="ldBodyId">ルーチンプログラムのボディID</param>
        /// <param name="stepNo">カーソルのステップ番号</param>
        internal void SetStatusBarCurrentPos(ulong ldBodyId, int stepNo)
        {
            try
            {
                // The step total always belongs to the POU that owns the body. It is looked up
                // even when the status-bar element is absent.
                ulong pouId = GetParentPouId(ldBodyId);
                int stepCount = GetPOUStepNo(pouId);

                IStatusBarInfo statusElement = GetStatusBarElement();
                if (null != statusElement)
                {
                    string stepPos = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDStr5000003);
                    // stepNo -1 means no cursor step, so the format receives "-" in place of the
                    // number. For example, step 12 of 40 passes 12 and 40, while -1 passes "-" and
                    // 40.
                    if (-1 != stepNo)
                    {
                        statusElement.SetCursorPosition(string.Format(stepPos, stepNo, stepCount)); // ステップ番号／ステップ数表示
                    }
                    else
                    {
                        statusElement.SetCursorPosition(string.Format(stepPos, "-", stepCount)); // ステップ番号／ステップ数表示
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        #region Platform連携
        /// <summary>
        /// 指定したツリーID(ボディID)が示すプログラムが上書きモードかどうかを返す
        /// </summary>
        /// <param name="ldBodyId">ボディID</param>
        /// <returns>trueの場合上書きモード、falseの場合差込モードである </returns>
        internal bool GetOverwriteMode(ulong ldBodyId)
        {
            // Defaults to overwrite mode when no body matches ldBodyId.
            bool overwrite = true;
            try
            {
                ILdBody ldBody = GetLdBodyElement(ldBodyId);
                if (null != ldBody)
                {
                    overwrite = ldBody.OverwriteMode;
                }
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }

            return overwrite;
        }

        /// <summary>
        /// ステータスバーの領域をクリアする
        /// </summary>
        internal void ClearStatusBar()
        {
            try
            {
                IStatusBarInfo statusElement = GetStatusBarElement();
                if (null != statusElement)
                {
                    // Both areas are blanked and stay empty until SetOverwriteMode or
                    // SetStatusBarCurrentPos writes them again.
                    statusElement.SetEditMode(string.Empty);
                    statusElement.SetCursorPosition(string.Empty);
                }
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
            }
        }

        internal bool HasLabel()
        {
            try
            {
                // Any failure from the label reference controller becomes PROGRAMMING_ERROR.
                return m_labelReferenceDataCtrl.IsExists();
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        /// <summary>
        /// 命令のパラメータ情報を取得する
        /// </summary>
        /// <param name="op">命令</param>
        /// <param name="argLength">引数の数</param>
        /// <returns>命令情報格納オブジェクト</returns>
        internal MilOperatorArg GetOperatorArg(string op, int argLength)
        {
            MilOperatorArg arg = null;
            try
            {
                // A null or empty op and any exception from the mnemonic lookup both yield null.
                if (!String.IsNullOrEmpty(op))
                {
                    arg = MLI.MnemonicToOperator(op, argLength);
                }
            }
            catch 
            {
                arg = null;
            }

            return arg;
        }

        /// <summary>
        /// 命令の引数の情報を取得する
        /// </summary>
        /// <param name="op">命令</param>
        /// <param name="argIndex">引数の添字</param>
        /// <returns>命令の引数の情報</returns>
        internal VariableType GetOperatorArgType(string op, CircuitElement element, int argIndex)
        {
            try
            {
                // op is only checked for emptiness. The spec list itself comes from element.
                if (String.IsNullOrEmpty(op))
                {
                    return VariableType.NoAssign;
                }

                System.Collections.Generic.List<MilArgSpec> argType = this.GetOperatorArg(element);
                if (argType == null)
                {
                    return VariableType.NoAssign;
                }

                // An argIndex outside the list throws, and the catch turns that into
                // PROGRAMMING_ERROR.
                return argType[argIndex].Type;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 命令の引数の情報リストを取得する
        /// </summary>
        /// <param name="op">命令</param>
        /// <returns>命令(op)の引数情報の型リスト</returns>
        internal VariableType[] GetOperatorArgTypes(string op, CircuitElement element)
        {
            try
            {
                if (String.IsNullOrEmpty(op))
                {
                    // Empty or unknown operators yield a one-element NoAssign array, never an
                    // empty one.
                    return new VariableType[] { VariableType.NoAssign };
                }

                System.Collections.Generic.List<MilArgSpec> argType = this.GetOperatorArg(element);
                if (argType == null)
                {
                    return new VariableType[] { VariableType.NoAssign };
                }

                // One entry per argument spec, in spec order.
                return argType.Select(e => e.Type).ToArray();
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 命令の引数の情報を取得する
        /// </summary>
        /// <param name="element">要素</param>
        /// <param name="argIndex">引数の添字</param>
        /// <param name="argType">引数の型</param>
        /// <param name="visualType">表示用の型</param>
        internal void GetArgTypeAndVisualType(CircuitElement element, int argIndex, out VariableType argType, out VariableType visualType)
        {
            string op = GetOperaterString(element.Operator, element.Args);
            // When the operator has no spec, the array has one element, so any argIndex above 0
            // throws IndexOutOfRangeException, which this method does not catch.
            var args = GetOperatorArgTypes(op, element);
            argType = args[argIndex];
            // argType is returned as declared. Only this copy, used for display, gets resolved
            // further.
            var tmpArgType = args[argIndex];
            
            // An obscure type is resolved using the element, the index and the whole argument list
            // before the display mapping.
            if (IsObscureVariableType(tmpArgType))
            {
                tmpArgType = GetClarityVariableType(element, tmpArgType, argIndex, args);
            }

            // MonitorValueUtility may replace the type again for display.
            visualType = MVT.ReplaceArgType(element, argIndex, tmpArgType);
        }

        /// <summary>
        /// 命令が存在するか?
        /// </summary>
        /// <param name="op">命令</param>
        /// <returns>命令が存在する場合は true、命令が存在しない場合は false。</returns>
        public bool IsExistOperator(string op)
        {
            bool isExists = false;
            try
            {
                // The lookup is made case-insensitive by upper-casing with the application
                // culture. A null op throws, and the catch turns that into false.
                isExists = MLI.IsExistMnemonic(op.ToUpper(GXW3CultureInfo.CurrentCulture));
            }
            catch
            {
                isExists = false;
            }
            return isExists;
        }

        /// <summary>
        /// 文字列から対象の変数がデバイスかどうかを取得する
        /// </summary>
        /// <param name="target">調査対象文字列</param>
        /// <returns></returns>
        public bool IsDeviceForCheck(string target)
        {
            try
            {
                if (string.IsNullOrEmpty(target))
                {
                    return false;
                }

                // The translator is created once and reused. IsDevice(string) and IsConstVariable
                // share the same field and label database.
                if (m_us2vForIsDevice == null)
                {
                    m_us2vForIsDevice = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslator(m_labelDatabaseForIsDevice);
                }

                Variable variable = m_us2vForIsDevice.Translate(target);
                if (null == variable)
                {
                    // A string that does not translate still counts as a device when its first
                    // character is K or H, compared case-insensitively under the application
                    // culture.
                    if (('K' == Char.ToUpper(target[0], GXW3CultureInfo.CurrentCulture)) || ('H' == Char.ToUpper(target[0], GXW3CultureInfo.CurrentCulture)))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return IsDevice(variable);
                }
            }
            catch
            {
                // Any exception yields false, so this check never throws.
                return false;
            }
        }

        /// <summary>
        /// 文字列から対象の変数がデバイスかどうかを取得する
        /// </summary>
        /// <param name="target">調査対象文字列</param>
        /// <returns>デバイスであるときTrue</returns>
        public bool IsDevice(string target)
        {
            bool ret = false;
            try
            {
                if (m_us2vForIsDevice == null)
                {
                    m_us2vForIsDevice = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslator(m_labelDatabaseForIsDevice);
                }
                Variable variable = m_us2vForIsDevice.Translate(target);
                // A null translation result gives false through IsDevice(Variable).
                return IsDevice(variable);
            }
            catch
            {
                // Unlike IsDeviceForCheck, there is no empty-string check and no K/H rule here.
                // Any exception yields false.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 文字列からシンボル用のデバイス情報を取得する
        /// </summary>
        /// <param name="target">調査対象文字列</param>
        /// <returns></returns>
        public DeviceData GetDeviceData(string target)
        {
            // Forwarded to the device server unchanged.
            return m_deviceServer.GetDeviceData(target);
        }
        
        public bool IsConstVariable(string deviceName)
        {
            // This method has no try/catch, so exceptions from the translator propagate to the
            // caller.
            if (m_us2vForIsDevice == null)
            {
                m_us2vForIsDevice = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslator(m_labelDatabaseForIsDevice);
            }
            Variable variable = m_us2vForIsDevice.Translate(deviceName);
            
            // True only for an AbstractDevice that is not a Device. Null and every other kind of
            // variable give false.
            if (variable != null && variable is AbstractDevice && !(variable is Device))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 変数がデバイスかどうかを取得する
        /// </summary>
        /// <param name="variable">調査変数</param>
        /// <returns></returns>
        internal bool IsDevice(Variable variable)
        {
            bool ret = false;

            if (variable != null)
            {
                // AbstractDevice and BlockVariable count directly. A ModifiedVariable is unwrapped
                // recursively through Base, so a chain of modifiers is judged by its innermost
                // variable.
                if (variable is AbstractDevice || variable is BlockVariable)
                {
                    ret = true;
                }
                else if (variable is ModifiedVariable)
                {
                    return IsDevice(((ModifiedVariable)variable).Base);
                }
            }
            return ret;
        }

        /// <summary>
        /// 変数がローカルデバイスかどうかを取得する
        /// </summary>
        /// <param name="variable">調査変数</param>
        /// <returns></returns>
        internal bool IsLocalDevice(Variable variable)
        {
            if (null != variable)
            {
                // ローカルデバイス判定
                if ((variable is Device) && (variable as Device).Local == true)
                {
                    return true;
                }
                // ローカル変数判定
                if (IsLocalIndexRegister(variable))
                {
                    return true;
                }
                else if (variable is ModifiedVariable)
                {
                    return IsLocalDevice(((ModifiedVariable)variable).Base);
                }
            }
            return false;
        }

        /// <summary>
        /// ローカルデバイス判定(デバイスアナライザ使用)
        /// </summary>
        /// <param name="szDevice">デバイス文字列</param>
        /// <returns>true or false</returns>
        internal bool IsLocalDeviceForString(string szDevice)
        {
            // Decides from the string alone through the device analyzer, without translating it to
            // a Variable.
            using (var myAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
            {
                if (myAnalyzer.IsLocalDevice(szDevice))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
