/*
 * Maps ladder circuit arguments to the numeric data-type codes used by monitor test conditions and
 * watch tables, normalizes label text typed into a cell, and reads and writes comments on compound
 * variables. It also prepares the build output window, pushes the display scale onto every ladder
 * body, and opens the device comment editor. GetDataTypeCurrentCell resolves an argument's
 * VariableType from the instruction argument list of m_HWInfoProvider, or from operator argument
 * specs when that list is empty, then hands it to one of the two converters.
 * PrepareRegisterUndefinedLabel runs NormalizeLabel first and only then may swap a device for its
 * assigned label name. Shared state read here includes m_HWInfoProvider, m_ladderOption,
 * LabelDatabase, Project and m_elementID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Program;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model {
    /// <summary>
    /// アダプタークラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable {
        /// <summary>
        /// データ型(ラッチカレント回路素子用)
        ///  MON_DATATYPEは1から始まる数値を指定
        /// </summary>
        /// <param name="argNum"></param>
        /// <param name="argNo"></param>
        /// <param name="element"></param>
        /// <returns></returns>
        internal int GetDataTypeCurrentCell(int argNum, int argNo, CircuitElement element, bool bForWatch = false) {
            // The instruction ID is looked up from the command name of the element's operator
            // together with argNum, and the same name and argNum are reused for the operator spec
            // fallback further down.
            var opStr = EditorCommon.ConvCommandName(this.OperatorToUserString(element.Operator));
            var instructionId = GetInstructionID(opStr, argNum);

            // 命令引数リスト取得
            var argList = new List<DbInstructionArgList>();
            // The out parameter replaces the empty list created above. A null result throws a
            // programming error, while an empty list is legal and sends resolution to the operator
            // spec branch instead.
            m_HWInfoProvider.GetInstructionArgList(this.GetHWInfoCPUID(m_HWInfoProvider), instructionId, false, out argList);
            if (argList == null) {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // argNo arrives 1-based and becomes a 0-based index, e.g. 2 reads Args[1] and
            // argList[1]; 0 is left as is, so 0 and 1 both address the first argument.
            if (argNo > 0) {
                argNo--;
            }

            // 引数によってデータタイプを求める
            var argument = (element.Args[argNo] as CircuitElementVariableArg).Variable;
            var typeInfo = GetTypeInfo(argument);
            VariableType argType = VariableType.Unknown;
            // A non-empty instruction argument list wins; its fixed data type ID for this argument
            // drives the result unless the label's own non-struct type can be used directly.
            if (argList.Count > 0) {
                // 命令引数リストの確定データタイプID
                var definedDataTypeId = argList[argNo].iDataTypeID;

                // For a label or array member, a struct type is mapped through the instruction's
                // fixed type ID with the struct type as context; any other type is taken straight
                // from the label.
                if ((argument is DefinedLabel || argument is ArrayMember)) {
                    // ラベルのままなら、その型から
                    if (typeInfo is StructTypeInfo) {
                        argType = ConvertMonitorDataTypeID(definedDataTypeId, typeInfo.Type);
                    } else {
                        argType = typeInfo.Type;
                    }
                } else if (argument is InstanceMember) {
                    // label01.st01.var01のような場合
                    var im = argument as InstanceMember;
                    // Nested member access is walked down to the innermost member, so for
                    // label01.st01.var01 the type of var01 decides the result.
                    while (im.Member is InstanceMember) {
                        im = im.Member as InstanceMember;
                    }
                    var mi = GetTypeInfo(im.Member);
                    if (mi is StructTypeInfo) {
                        argType = ConvertMonitorDataTypeID(definedDataTypeId, mi.Type);
                    } else {
                        argType = mi.Type;
                    }
                } else {
                    // 確定データタイプID->内部型へ
                    argType = ConvertMonitorDataTypeID(definedDataTypeId, VariableType.Unknown);
                }
            } else {
                // When the instruction database lists no arguments, the operator's argument specs
                // are consulted; if they are null too, argType stays Unknown and the converters
                // fall back to the label type.
                MilOperatorArg specs = this.GetOperatorArg(opStr, argNum);
                if (specs != null) {
                    if ((argument is DefinedLabel || argument is ArrayMember)) {
                        // ラベルのままなら、その型から
                        if (typeInfo is StructTypeInfo) {
                            // args[argNo]がBaseTypeStructInfoでないから、ラベルが配列に構造体でも
                            // args[argNo]に基本型が設定して、specs.ArgSpecs[argNo].Typeが構造体を表現
                            argType = specs.ArgSpecs[argNo].Type;
                        } else {
                            argType = typeInfo.Type;
                        }
                    } else if (argument is InstanceMember) {
                        // label01.st01.var01のような場合
                        var im = argument as InstanceMember;
                        while (im.Member is InstanceMember) {
                            im = im.Member as InstanceMember;
                        }
                        var mi = GetTypeInfo(im.Member);
                        if (mi is StructTypeInfo) {
                            // As in the label case, a struct innermost member takes the spec type
                            // because the member itself carries only a base type.
                            argType = specs.ArgSpecs[argNo].Type;
                        } else {
                            argType = mi.Type;
                        }
                    } else {
                        // Devices and constants take the spec type of this argument position.
                        argType = specs.ArgSpecs[argNo].Type;
                    }
                }
            }

            int dataType = 0;
            // The condition-test path passes the label type as the alternate, so an argType the
            // converter does not list is replaced by the label's own type.
            if (false == bForWatch) {
                dataType = ConvertDataTypeForCondDeviceTest(argType, typeInfo.Type);
            } else {
                // REAL型及び、DOTS型はSTの型をそのまま設定。配列およびSTの場合は引数から判断
                if (VariableType.SingleStructType == typeInfo.Type
                    || VariableType.SingleCharStringInArrayStructType == typeInfo.Type
                    || VariableType.SingleWCharStringInArrayStructType == typeInfo.Type
                    || VariableType.DoubleStructType == typeInfo.Type
                    || VariableType.DoubleCharStringInArrayStructType == typeInfo.Type
                    || VariableType.DoubleWCharStringInArrayStructType == typeInfo.Type) {
                    argType = typeInfo.Type;
                }
                // An argType still Unknown after both branches falls back to the label type, so
                // the watch converter is never given Unknown from here unless the label type is
                // also unknown.
                if (VariableType.Unknown == argType) {
                    argType = typeInfo.Type;
                }
                dataType = ConvertDataTypeForWatch(argType);
            }

            return dataType;
        }

        /// <summary>
        /// モニタ試験開始判定用のデータ型を取得します。
        /// 該当しない場合は、dTypeの指定があればその型から求め、なければ0を返す
        /// </summary>
        /// <param name="vType">データタイプ</param>
        /// <param name="dType">代替データタイプ</param>
        /// <returns>定義値</returns>
        internal int ConvertDataTypeForCondDeviceTest(VariableType vType,
                                                      VariableType dType = VariableType.Unknown) {
            // Codes run from 1 to 6 by group; Bool16, Bool32 and the padding types give 0, the
            // same value returned when nothing matches and no alternate is given.
            int ret = 0;

            switch (vType) {
                case VariableType.GDeviceInt:
                case VariableType.GDeviceUInt:
                case VariableType.GDeviceBool:
                case VariableType.GDeviceStdEnum:
                    ret = 1;
                    break;
                case VariableType.GDeviceUWord:
                case VariableType.GDeviceWord:
                case VariableType.GDeviceBitString16:
                case VariableType.GDeviceStdEnumSlot:
                    ret = 2;
                    break;
                case VariableType.GDeviceUDWord:
                case VariableType.GDeviceDWord:
                case VariableType.GDeviceBitString32:
                case VariableType.GDeviceIP:
                case VariableType.GDeviceStdConfModule:
                    ret = 3;
                    break;
                case VariableType.GDeviceULWord:
                case VariableType.GDeviceLWord:
                case VariableType.GDeviceBitString64:
                case VariableType.GDeviceStdConfIO:
                    ret = 4;
                    break;
                case VariableType.GDeviceFloatSingle:
                case VariableType.GDeviceTime:
                case VariableType.GDeviceStdTypeCode:
                case VariableType.GDeviceSyncType:
                case VariableType.GDeviceBitArray:
                case VariableType.GDeviceCounter:
                case VariableType.GDeviceDate:
                case VariableType.GDeviceTimeOfDay:
                case VariableType.GDeviceFloatSingleArray:
                    ret = 5;
                    break;
                case VariableType.GDeviceFloatDouble:
                case VariableType.GDeviceTimer:
                case VariableType.GDeviceRetentiveTimer:
                case VariableType.GDeviceStdBusHostSlot:
                case VariableType.GDeviceByteArray:
                case VariableType.GDeviceStdUnitVersion:
                case VariableType.GDeviceLongTimer:
                case VariableType.GDeviceLongCounter:
                case VariableType.GDeviceFloatDoubleArray:
                    ret = 6;
                    break;
                case VariableType.GDeviceBool16:
                case VariableType.GDeviceBool32:
                case VariableType.GDeviceBytePadding:
                case VariableType.GDeviceWordPadding:
                case VariableType.GDeviceDWordPadding:
                case VariableType.GDeviceLWordPadding:
                    ret = 0;
                    break;
                default:
                    // The recursion passes only dType and leaves the default Unknown, so it goes
                    // at most one level deep. Example: vType Unknown with dType GDeviceWord
                    // returns 2; both Unknown returns 0.
                    if (VariableType.Unknown == dType) {
                        ret = 0;
                    } else {
                        ret = ConvertDataTypeForCondDeviceTest(dType);
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ウォッチ表のデータ型を取得します。
        /// </summary>
        /// <param name="vType"></param>
        /// <param name="dType"></param>
        /// <returns></returns>
        internal int ConvertDataTypeForWatch(VariableType vType,
                                             VariableType dType = VariableType.Unknown) {
            // Groups the same device types as ConvertDataTypeForCondDeviceTest but numbers them
            // differently: condition code 1 becomes 4, 2 becomes 5, 3 becomes 6, 4 becomes 7, 5
            // becomes 2, 6 becomes 3, and 0 becomes 1.
            int ret = 0;

            switch (vType) {
                case VariableType.GDeviceInt:
                case VariableType.GDeviceUInt:
                case VariableType.GDeviceBool:
                case VariableType.GDeviceStdEnum:
                    ret = 4;
                    break;
                case VariableType.GDeviceUWord:
                case VariableType.GDeviceWord:
                case VariableType.GDeviceBitString16:
                case VariableType.GDeviceStdEnumSlot:
                    ret = 5;
                    break;
                case VariableType.GDeviceUDWord:
                case VariableType.GDeviceDWord:
                case VariableType.GDeviceBitString32:
                case VariableType.GDeviceIP:
                case VariableType.GDeviceStdConfModule:
                    ret = 6;
                    break;
                case VariableType.GDeviceULWord:
                case VariableType.GDeviceLWord:
                case VariableType.GDeviceBitString64:
                case VariableType.GDeviceStdConfIO:
                    ret = 7;
                    break;
                case VariableType.GDeviceFloatSingle:
                case VariableType.GDeviceTime:
                case VariableType.GDeviceStdTypeCode:
                case VariableType.GDeviceSyncType:
                case VariableType.GDeviceBitArray:
                case VariableType.GDeviceCounter:
                case VariableType.GDeviceDate:
                case VariableType.GDeviceTimeOfDay:
                case VariableType.GDeviceFloatSingleArray:
                    ret = 2;
                    break;
                case VariableType.GDeviceFloatDouble:
                case VariableType.GDeviceRetentiveTimer:
                case VariableType.GDeviceTimer:
                case VariableType.GDeviceByteArray:
                case VariableType.GDeviceStdBusHostSlot:
                case VariableType.GDeviceStdUnitVersion:
                case VariableType.GDeviceLongTimer:
                case VariableType.GDeviceLongCounter:
                case VariableType.GDeviceFloatDoubleArray:
                    ret = 3;
                    break;
                case VariableType.GDeviceBool16:
                case VariableType.GDeviceBool32:
                case VariableType.GDeviceBytePadding:
                case VariableType.GDeviceWordPadding:
                case VariableType.GDeviceDWordPadding:
                case VariableType.GDeviceLWordPadding:
                    ret = 1;
                    break;
                // Only the watch mapping lists string and Single or Double struct types; the
                // condition-test mapping sends these to its default branch and then to the
                // alternate type.
                case VariableType.CharStringStructType:
                    ret = 9;
                    break;
                case VariableType.WCharStringStructType:
                    ret = 10;
                    break;
                case VariableType.SingleStructType:
                case VariableType.SingleCharStringInArrayStructType:
                case VariableType.SingleWCharStringInArrayStructType:
                    ret = 2;
                    break;
                case VariableType.DoubleStructType:
                case VariableType.DoubleCharStringInArrayStructType:
                case VariableType.DoubleWCharStringInArrayStructType:
                    ret = 3;
                    break;
                default:
                    // With no alternate type the default is 1, the same code the padding group
                    // gets. Example: an unlisted vType with dType GDeviceDWord recurses once and
                    // returns 6.
                    if (VariableType.Unknown == dType) {
                        ret = 1;
                    } else {
                        ret = ConvertDataTypeForWatch(dType);
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// デバイスコメント編集の表示要求。
        /// </summary>
        /// <param name="bodyElementId"></param>
        /// <param name="device"></param>
        /// <param name="overlap"></param>
        internal void ShowDeviceCommentEditorByCellOperation(ulong bodyElementId, string device, bool overlap) {
            // Jumps to the device comment for the given body element and device; only when the
            // jump reports failure is an information box shown, using one resource string as text
            // and another as caption.
            if (!NavigationTreeItemWindowJumper.JumpDeviceComment(bodyElementId, device, overlap)) {
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().
                    GetString(GXW3StringID.SID_01000183), Singleton<ResourceControllerFactory>.Instance.Create().
                    GetString(GXW3StringID.SID_01000001), MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// ビルド結果出力初期化
        /// </summary>
        /// <returns></returns>
        internal IOutput InitializeOutputWindow() {
            IOutput output = null;
            // Looks up the first Output element of the current project; when the project has none,
            // nothing is initialized and null is returned.
            using (EntityProvider p = new EntityProvider()) {
                // プロジェクトからビルド情報取得
                output = p.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.Output, Project) as IOutput;
                if (output != null) {
                    // ビルド結果を初期化
                    List<string> headerList = new List<string>();
                    // The six column headers are added in this order and passed with the current
                    // time and one more resource string to Initialize, so their order sets the
                    // output columns.
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009002));
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009003));
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009004));
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009005));
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009006));
                    headerList.Add(Singleton<ResourceControllerFactory>.Instance.Create().
                        GetString(GXW3StringID.SID_02009007));
                    output.Initialize(DateTime.Now, headerList, Singleton<ResourceControllerFactory>.Instance.Create().
                            GetString(GXW3StringID.SID_02009012));
                }
            }

            return output;
        }

        /// <summary>
        /// 列の可能表示数
        /// </summary>
        internal virtual int ISTColCount
        {
            get
            {
                // Integer division keeps the result whole. Example: CircuitContact 11 gives
                // endLine (12 - 4) / 2 = 4 and returns 7; CircuitContact 12 gives (13 - 4) / 2 = 4
                // and returns 8.
                int endLine = ((m_ladderOption.CircuitContact + 1) - 4) / 2;
                return m_ladderOption.CircuitContact - endLine;
            }
        }

        /// <summary>
        /// 自動での表示倍率変更をする
        /// </summary>
        public void ChangeAllZoomScale(List<int> initColWidth) {
            // Scaleは表示倍率(100%...%)
            ushort nMasterScale = GetZoomInfo().DispScale;

            // Returns quietly when the project has no root; otherwise each LdBody descendant is
            // visited and the zoom info is read again for each body.
            using (EntityProvider ep = new EntityProvider()) {
                IRoot root = ep.FindRoot(PlatformAdapter.Project);
                if (root == null)
                    return;

                foreach (IElement elem in root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LdBody)) {
                    ILdBody ldBody = elem as ILdBody;
                    if (ldBody != null) {
                        // In auto-zoom mode only the flag is set and column widths are left
                        // untouched; in manual mode a body is rescaled only when its scale differs
                        // from the master scale.
                        if (GetZoomInfo().AutoZoom) {
                            ldBody.AutoScaling = true;
                        } else {
                            ldBody.AutoScaling = false;
                            // 現在のScaleは表示倍率(100%...%)
                            ushort elemScale = ldBody.DispScale;
                            if (elemScale != nMasterScale) {
                                List<int> zoomColwidth = new List<int>();
                                List<int> allWidth = new List<int>();
                                ldBody.GetColWidth(out allWidth);
                                // エレメントに列幅の情報が入っていない場合は、初期値をセットする。
                                if (allWidth.Count == 0) {
                                    ldBody.SetColWidth(initColWidth);
                                    ldBody.DispScale = nMasterScale;
                                } else {
                                    // Rescaling needs CircuitContact + 5 stored widths and a
                                    // non-zero current scale, which guards the division; if either
                                    // check fails, both the widths and DispScale of the body stay
                                    // unchanged.
                                    int circuitCount = LadderOptionAccessor.CircuitContact + 5;
                                    if (circuitCount <= allWidth.Count && elemScale != 0) {
                                        for (int j = 0; j < circuitCount; j++) {
                                            // Original * (ズーム倍率/倍率) = 指定倍率による値。
                                            int setValue = (int)((allWidth[j] / ((float)elemScale * 0.01)) *
                                                                 0.01f * (double)nMasterScale);
                                            zoomColwidth.Add(setValue);
                                        }
                                        // The list passed holds only the first circuitCount
                                        // widths, even when the body stored more.
                                        ldBody.SetColWidth(zoomColwidth);
                                        ldBody.DispScale = nMasterScale;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ユニーク化したラベル名を返す
        /// </summary>
        /// <param name="registerLabel"></param>
        /// <returns>常にtrue</returns>
        public bool PrepareRegisterUndefinedLabel(ref string registerLabel) {
            // The header ID of m_elementID gives the local label scope that NormalizeLabel uses.
            Mileria.GXW3.Domain.Managed.Lang.Id localLabelId =
                new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory()
                .GetHeaderId(m_elementID);

            // ラベルの正規化を行います
            bool isDevice = false;
            this.NormalizeLabel(localLabelId, ref registerLabel, out isDevice);

            // デバイスの場合、割り付け済みラベル名に置き換える
            if (isDevice) {
                // Device replacement happens only when the normalization flagged the text as a
                // device and the ladder option asks for assigned labels; the first assigned name
                // found replaces it, and an empty list keeps the device text.
                if (m_ladderOption.LadderInputLabelUseAssignedDevice) {
                    ILabelReferenceDataController ldrc = null;
                    new ServiceProvider().ProvideService<ILabelReferenceDataController>(out ldrc);
                    var aliasNames = new List<string>();
                    if (ldrc.SeeDeviceAssignedLabelName(registerLabel, out aliasNames)) {
                        if (aliasNames.Any()) {
                            registerLabel = aliasNames.First();
                        }
                    }
                }
            }
            // The result is always true; the outcome is returned only through the ref string.
            return true;
        }
        /// <summary>
        /// 正規化
        /// </summary>
        /// <param name="localLabelId"></param>
        /// <param name="label"></param>
        /// <param name="isDevice"></param>
        public void NormalizeLabel(Id localLabelId, ref string label, out bool isDevice) {
            isDevice = false;

            // Text counts as recognized when the translator yields an AbstractDevice that is not a
            // Device; other results, including null, go to the fallback branch below.
            Func<Variable, bool> isDefined = @var => @var is AbstractDevice && !(@var is Device);
            UserStringToVariableTranslator translator = new UserStringToVariableTranslator(LabelDatabase);
            var deviceAnalyzer = new CDeviceAnalyzerProxy();

            string prefix = null;   // nullならprefixなし

            // Translation is tried on the raw text, then again with every whitespace run removed.
            // The stripped text is kept even if the second try also fails, so the fallback branch
            // sees "a b" as "ab".
            Variable var = translator.Translate(label);
            if (!isDefined(var)) {
                // スペースを削除しても変数として認識できるかどうか試してみる
                label = Regex.Replace(label, @"\s+", "");
                var = translator.Translate(label);
            }
            if (isDefined(var)) {
                // 展開は DisplayString 形式で抑制する
                VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();

                TypeInfo typeInfo = new TypeInfoUtil()
                    .GetTypeInfo(var, LabelDatabase);
                // For integer-compatible types, leading '0', '+' and '_' characters are trimmed
                // and the text is translated again, e.g. "+007" becomes "7"; text made only of
                // those characters, such as "000", becomes "0".
                if (typeInfo.Type.Accepts(VariableType.GDeviceInt)) {
                    string removed = label.TrimStart('0', '+', '_');
                    if (string.IsNullOrEmpty(removed)) {
                        removed = "0";
                    }
                    var = translator.Translate(removed);
                }
                else if (typeInfo.Type.Accepts(VariableType.GDeviceFloatSingle)) {
                    // Real-compatible text is retranslated as a double. The regex matches exponent
                    // notation such as 1.5e3; when the text has neither an underscore nor an
                    // exponent, it is treated as a device-symbol value and the display-string form
                    // is switched off.
                    var = translator.Translate(label, VariableType.GDeviceFloatDouble);
                    Regex regex = new Regex(@"[-+]?\d+(\.\d+)?[eE][-+]?\d+");
                    // アンダースコアも指数表現も無いのに、実数として認識されているケース。
                    if (label.IndexOf('_') == -1 && !regex.Match(label).Success) {
                        // デバイスの記号付き整数として解釈されている
                        option.IgnoreDisplayString = true;

                        // The device symbol is looked up as text; when the typed label did not
                        // start with it, it is kept as a prefix to strip from the translated
                        // output below.
                        var symbol = (var as AbstractDevice).Symbol;
                        string deviceSymbol = null;
                        UserString.SymbolToString.TryGetValue(symbol, out deviceSymbol);
                        if (!label.StartsWith(deviceSymbol, StringComparison.OrdinalIgnoreCase)) {
                            prefix = deviceSymbol;
                        }
                    }

                }

                // The normalized label is rebuilt from the parsed variable with the chosen option,
                // so the output follows the translator's formatting rather than the typed text.
                VariableToUserStringTranslator varToUser = new VariableToUserStringTranslator(LabelDatabase);
                label = varToUser.Translate(var, option);

                // The prefix added by the translator is cut back off so the result matches what
                // was typed; a double constant with no decimal point gets ".0", e.g. "5" becomes
                // "5.0".
                if (!string.IsNullOrEmpty(prefix)) {
                    // 入力で省略されていた記号を取り除く
                    label = label.Remove(0, prefix.Length);
                    if (var is Const<Double> && !label.Contains(".")) {
                        label += ".0";
                    }
                }
            }
            else {
                // Text that was not recognized as a label value but parses as a device string is
                // marked as a device. The original text is kept in tArray before the timer and
                // counter normalization is applied.
                if (deviceAnalyzer.IsDeviceString(label)) {
                    isDevice = true;
                    var tArray = label;
                    label = deviceAnalyzer.NormalizeTC(label);
                    // TN,CN,STN,LTN,LCN,LSTNの場合は大文字に正規化する必要あり
                    byte szCode = 0;
                    byte szChar = 0;
                    deviceAnalyzer.GetDeviceCode(label, out szCode, out szChar);
                    // For the six timer and counter contact and coil codes, the leading non-digit
                    // part of the normalized and original text is compared case-insensitively, and
                    // the full Normalize runs only when the two differ.
                    if ((DevicePCode.DevicePCode_TN == szCode) || (DevicePCode.DevicePCode_CN == szCode) || (DevicePCode.DevicePCode_STN == szCode) ||
                        (DevicePCode.DevicePCode_LTN == szCode) || (DevicePCode.DevicePCode_LCN == szCode) || (DevicePCode.DevicePCode_LSTN == szCode)) {
                        var tcLabel = System.Text.RegularExpressions.Regex.Match(label, @"^[^0-9]+").Value;
                        var tcTArray = System.Text.RegularExpressions.Regex.Match(tArray, @"^[^0-9]+").Value;
                        if (!tcLabel.Equals(tcTArray, GXW3StringComparison.CurrentCultureIgnoreCase)) {
                            label = deviceAnalyzer.Normalize(label);
                        }
                    }
                }
                else if (label.Equals("TRUE", StringComparison.InvariantCultureIgnoreCase) ||
                        label.Equals("FALSE", StringComparison.InvariantCultureIgnoreCase)) {
                    label = label.ToUpper(GXW3CultureInfo.CurrentCulture);
                    isDevice = true;
                }
                else if (Regex.IsMatch(label, @"^[-+]0+$")) {
                    label = "0";
                }
                else if (Regex.IsMatch(label, @"^\+[0-9]+(\.[0-9]+)?$")) {
                    // ＋符号を除去する
                    label = label.TrimStart('+');
                }
                // 認識しなかった場合はそのまま戻す
            }
            // The analyzer is disposed on every path that ends normally.
            deviceAnalyzer.Dispose();
            deviceAnalyzer = null;
        }

        /// <summary>
        /// 識別子にコメントを登録します。
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="comment"></param>
        /// <param name="instanceName"></param>
        public void SetCompoundVariableComment(ulong pouId, Mileria.GXW3.Domain.Managed.Lang.Variable variable, string comment, string instanceName) {
            // Only compound variables are handled; for any other variable the method does nothing.
            ILabelReferenceDataController ldrc = null;
            new ServiceProvider().ProvideService<ILabelReferenceDataController>(out ldrc);
            // ラベルが複合変数ならば...
            if (variable is Mileria.GXW3.Domain.Managed.Lang.CompoundVariable) {
                // 要素コメント
                if (ldrc != null) {
                    // Values modified by DotsConst, array members and instance members store their
                    // comment per instance name under the POU's local label element and return at
                    // once. When the service is null, this branch is skipped and the label path
                    // below runs instead.
                    if ((variable is ModifiedVariable && (variable as ModifiedVariable).Modifier is Mileria.GXW3.Domain.Managed.Lang.DotsConst) || (variable is ArrayMember || variable is InstanceMember)) {
                        ulong localId = this.GetLocalLabelElementByPouId(pouId).ElemId;
                        ldrc.UpdateElementwiseCommentByInstanceName(localId, instanceName, comment);
                        return;
                    }
                }

                // Other compound variables resolve to a label via the POU's body element; the
                // comment goes into that label's domain database under the currently visible
                // comment number.
                var info = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(variable as Mileria.GXW3.Domain.Managed.Lang.CompoundVariable, this, GetBodyElementByPouId(pouId).ElemId).GetLabelInfo();
                if (info != null) {
                    var db = new EntityLabelDatabase(info.DomainInfo.DomainId, new EntityAdapterFactory(), Project);
                    var ps = GetMultiCommentSetting();
                    // A missing multi-comment setting is treated as an environment error and
                    // throws before anything is written.
                    if (ps == null) {
                        throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
                    }
                    int no = ps.GetVisibleNo();
                    db.SetComment(info.Name, comment, no);
                }
            }
        }

        /// <summary>
        /// ラベルのコメント値を取得する
        /// </summary>
        /// <param name="pouID"></param>
        /// <param name="variable"></param>
        /// <param name="labelName"></param>
        /// <returns>取得できない場合＝NULL　でない場合＝割り当たっているコメント</returns>
        public string GetDspComment(ulong pouID, CompoundVariable variable, string labelName) {
            // Null is returned for an empty label name, a null variable or a missing reference
            // data service.
            if (string.IsNullOrEmpty(labelName) || variable == null) {
                return null;
            }

            ILabelReferenceDataController ldrc = null;
            new ServiceProvider().ProvideService<ILabelReferenceDataController>(out ldrc);
            if (ldrc == null) {
                return null;
            }

            // When assigned device comments are in use, a comment is shown only if the label name
            // equals the device assigned to it, so this returns null for any other label.
            if (IsReferenceAssinedDeviceComment()) {
                string assingedDevice = GetAssingedDeviceForGlobalLabel(pouID, labelName);
                if (labelName != assingedDevice) {
                    return null;
                }
            }

            // Only the same three variable kinds that SetCompoundVariableComment stores per
            // instance name are read back here, keyed by the POU's local label element; every
            // other kind gives null.
            if ((variable is ModifiedVariable && (variable as ModifiedVariable).Modifier is Mileria.GXW3.Domain.Managed.Lang.DotsConst) || (variable is ArrayMember || variable is InstanceMember)) {
                ulong localId = this.GetLocalLabelElementByPouId(pouID).ElemId;
                return ldrc.SeeAssignedComment(localId, labelName);
            }

            return null;
        }
    }
}
