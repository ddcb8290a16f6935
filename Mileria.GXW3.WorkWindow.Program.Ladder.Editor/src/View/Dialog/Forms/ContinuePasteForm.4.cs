/*
 * Builds and checks the device entries for the continuous-paste dialog and runs the repeated
 * paste. Each variable is classified by GetElementType, which walks through the label and
 * compound-variable helpers. The CreateDeviceEntity overloads pair that kind with a user-facing
 * caption from GetCaption. ExecuteContinuePaste disables the form, passes the clipboard data,
 * direction, count and DeviceList to the processor (under a progress window for large jobs) and,
 * if the result reports an error, ends the storage event transaction, shows the message and may
 * undo one operation. The validation helpers check the input boxes before a run and check an
 * instruction's arguments after a value is substituted. Most methods turn unexpected exceptions
 * into a programming-error LDSystemException.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using StandardDataGridView=Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// ContinuePasteForm
    /// </summary>
    internal partial class ContinuePasteForm : Form
    {
        #region プライベートメソッド
        /// <summary>
        /// 要素情報の文字列を取得する
        /// </summary>
        /// <param name="type">デバイス情報の要素の種類</param>
        /// <param name="var">要素情報</param>
        /// <returns>要素の文字列取得</returns>
        private string GetCaption(ElementType type, Variable var)
        {
            // The catch turns every failure into the same programming-error code, including the
            // one thrown for an unsupported kind, so callers see one error whatever went wrong
            // inside.
            try
            {
                switch (type)
                {
                    // These seven kinds are shown as text through the platform adapter's
                    // user-string conversion. Other kinds, such as WrapSymbol, Undefine or Unkown,
                    // reach the default branch and raise a programming error.
                    case ElementType.Element:
                    case ElementType.Device:
                    case ElementType.GlobalLabel:
                    case ElementType.CommonGlobalLabel:
                    case ElementType.SafetyGlobalLabel:
                    case ElementType.LocalLabel:
                    case ElementType.Number:
                        return m_param.PlatformAdapter.VariableToUserString(var);
                    default:
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 指定された要素情報から、デバイス情報の要素の種類を取得する
        /// </summary>
        /// <param name="arg">回路要素座標情報</param>
        /// <returns>デバイス情報の要素の種類</returns>
        private ElementType GetElementType(CircuitElementArg arg)
        {
            try
            {
                // A null argument is reported the same way as any other failure, because the catch
                // below rewraps the thrown exception.
                if (null == arg)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The argument is treated as a CircuitElementVariableArg, and its Variable is
                // classified by the Variable overload. Any exception on this path leaves through
                // the catch as a programming-error exception.
                return GetElementType((arg as CircuitElementVariableArg).Variable);
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 指定された要素情報から、デバイス情報の要素の種類を取得する
        /// </summary>
        /// <param name="var">回路要素情報</param>
        /// <returns>デバイス情報の要素の種類</returns>
        private ElementType GetElementType(Variable var)
        {
            try
            {
                // The && binds tighter than the ||, so a DotsConst is always a Number. The six
                // integer Const types count as Number only when the Text read through
                // AbstractDevice is non-null. Values that fail this test go on to the device check
                // below, so the order of these tests decides the result.
                if ((var is DotsConst) || ((var is Const<short>) || (var is Const<int>) || (var is Const<long>) ||
                    (var is Const<ushort>) || (var is Const<uint>) || (var is Const<ulong>)) && ((var as AbstractDevice).Text != null))
                {
                    return ElementType.Number;
                }
                // This test comes after the number test, so only devices that are not numeric
                // constants with text are reported as Device here.
                if ((var is AbstractDevice))
                {
                    return ElementType.Device;
                }
                else if (var is CompoundVariable)
                {
                    // Array members, instance members, modified variables and block variables are
                    // classified by their root through the compound-variable helper, which may
                    // recurse back into this method.
                    return GetElementTypeForCompoundVariable(var);
                }
                else if (var is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    var varLabel = (Mileria.GXW3.Domain.Managed.Lang.Label)var;
                    // For a label, the kind depends on its scope and mode rather than on its type
                    // alone.
                    return GetElementTypeForLabel(varLabel);
                }
                else if (var is UndefinedLabel)
                {
                    // Undefined labels give Undefine. The overloads of CreateDeviceEntity that
                    // switch on the kind turn this into a null entry.
                    return ElementType.Undefine;
                }
                // Any other Variable subtype is treated as a programming error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベルの場合デバイス情報の要素の種類を取得する
        /// </summary>
        /// <param name="label">ラベル情報</param>
        /// <returns>デバイス情報の要素の種類</returns>
        private ElementType GetElementTypeForLabel(Mileria.GXW3.Domain.Managed.Lang.Label label)
        {
            // The scope comes from the type of the label's domain info. A global scope is then
            // split by label mode into common, safety or ordinary global label.
            LabelInfo labelInfo = m_param.PlatformAdapter.GetLabelInfo(label);
            uint scope = m_param.PlatformAdapter.GetLabelScope(labelInfo.DomainInfo.Type);
            // Common is tested before Safety, and any other mode falls back to GlobalLabel.
            if (scope == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)
            {
                if (Mileria.GXW3.Domain.Managed.Lang.LabelMode.Common == labelInfo.Mode)              //共通ラベル
                {
                    return ElementType.CommonGlobalLabel;
                }
                else if (Mileria.GXW3.Domain.Managed.Lang.LabelMode.Safety == labelInfo.Mode)         //セーフティラベル
                {
                    return ElementType.SafetyGlobalLabel;
                }
                return ElementType.GlobalLabel;
            }
            else if (scope == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel)
            {
                return ElementType.LocalLabel;
            }
            // Scopes other than global and local throw. There is no try block here, so callers
            // that wrap exceptions turn this into their own programming-error exception.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// 複数情報化変数情報の場合デバイス情報の要素の種類を取得する
        /// </summary>
        /// <param name="var">複数情報化変数情報か、再修飾された変数か、ブロック変数情報</param>
        /// <returns>デバイス情報の要素の種類</returns>
        private ElementType GetElementTypeForCompoundVariable(Variable var)
        {
            // A compound variable takes the kind of its root. For example, an element of an array
            // declared as a local label is reported as LocalLabel because its Array is classified
            // instead.
            if (var is ArrayMember)
            {
                var arrayMember = var as ArrayMember;
                return GetElementType(arrayMember.Array);
            }
            else if (var is InstanceMember)
            {
                var fbDef = var as InstanceMember;
                // An instance member takes the kind of its owning block, found through the same
                // recursive classification.
                return GetElementType(fbDef.Block);
            }
            else if (var is ModifiedVariable)
            {
                //デバイスの場合はデバイスの返却で問題なし
                if (m_param.PlatformAdapter.IsDevice(var))
                {
                    return ElementType.Device;
                }
                // A modified variable that the adapter does not treat as a device is classified by
                // its Base. A modifier on a global label is therefore reported as that label's
                // kind.
                var modifiedVariable = var as ModifiedVariable;
                return GetElementType(modifiedVariable.Base);
            }
            else if (var is BlockVariable)
            {
                // Block variables are always reported as Device, without looking at what they
                // contain.
                return ElementType.Device;
            }
            // Unkown is returned rather than thrown. Overloads of CreateDeviceEntity with a kind
            // switch return null for it, while the overload that takes a value stores it with this
            // kind.
            return ElementType.Unkown;
        }

        /// <summary>
        /// 変数情報をインクリメントした結果文字列を返却
        /// </summary>
        /// <param name="entity">デバイス情報</param>
        /// <param name="addValue">加算値</param>
        /// <returns>回路要素情報をインクリメントした結果文字列</returns>
        private string Increment(DeviceEntity entity, int addValue)
        {
            // The entity's text is parsed back into a variable through the adapter's uncached
            // conversion, incremented by addValue, and converted back to user text.
            Variable var = m_param.PlatformAdapter.UserStringToVariableNoCashe(entity.Value, VariableType.Device);
            var increment = new IncrementCommon(m_param.PlatformAdapter);
            // The per-member increment counts replace IncrementCommon's list only when the entity
            // has some. With an empty list, IncrementCommon keeps its own default list.
            if (0 != entity.compoundVariableIncrementNum.Count)
            {
                increment.m_incrementNumList = entity.compoundVariableIncrementNum;
            }
            // An LDApplicationException from the increment is replaced by the continuous-paste
            // increment-failure code, so the caller sees one message for any increment problem.
            // Other exceptions pass through unchanged.
            try
            {
                increment.Increment(ref var, addValue, false);
            }
            catch (LDApplicationException)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_FAILED_INCREMENT);
            }

            return m_param.PlatformAdapter.VariableToUserString(var);
        }

        /// <summary>
        /// デバイス情報を作成
        /// </summary>
        /// <param name="cellId">セルID</param>
        /// <param name="arg">回路要素情報</param>
        /// <param name="instruction">命令データ</param>
        /// <returns>デバイス情報</returns>
        private DeviceEntity CreateDeviceEntity(Id cellId, CircuitElementArg arg, string instruction = null)
        {
            try
            {
                // The entry is created before classification, but for a kind without a caption it
                // is discarded and null is returned instead.
                DeviceEntity devEntity = new DeviceEntity();
                devEntity.CellID = cellId;
                ElementType type = GetElementType(arg);
                devEntity.DeviceType = type;
                // The instruction text stays with the entry so that ValidateDevice can later
                // substitute a new value into it.
                devEntity.Instruction = instruction;
                switch (type)
                {
                    case ElementType.Element:
                    case ElementType.Device:
                    case ElementType.GlobalLabel:
                    case ElementType.CommonGlobalLabel:
                    case ElementType.SafetyGlobalLabel:
                    case ElementType.LocalLabel:
                    case ElementType.Number:
                        devEntity.Value = GetCaption(type, arg);
                        break;
                    default:
                        return null;
                }
                return devEntity;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// デバイス情報を作成
        /// </summary>
        /// <param name="cellId">セルID</param>
        /// <param name="variable">変数情報</param>
        /// <param name="value">デバイスに対応する文字列</param>
        /// <returns>デバイス情報</returns>
        private DeviceEntity CreateDeviceEntity(Id cellId, Variable variable, string value)
        {
            try
            {
                // Unlike the other overloads, this one stores the caller's value for any kind,
                // including Undefine and Unkown. It returns an entry unless classification throws.
                DeviceEntity devEntity = new DeviceEntity() { CellID = cellId};
                ElementType type = GetElementType(variable);
                devEntity.DeviceType = type;
                devEntity.Instruction = null;
                devEntity.Value = value;
                return devEntity;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// デバイス情報を作成
        /// </summary>
        /// <param name="cellId">セルID</param>
        /// <param name="variable">変数情報</param>
        /// <returns>デバイス情報</returns>
        private DeviceEntity CreateDeviceEntity(Id cellId, Variable variable)
        {
            try
            {
                // This overload matches the argument-based one but takes the variable directly and
                // always leaves Instruction null, so ValidateDevice skips its instruction check
                // for such entries.
                DeviceEntity devEntity = new DeviceEntity();
                devEntity.CellID = cellId;
                ElementType type = GetElementType(variable);
                devEntity.DeviceType = type;
                devEntity.Instruction = null;
                // For display kinds the caption comes from GetCaption. Any other kind returns
                // null.
                switch (type)
                {
                    case ElementType.Element:
                    case ElementType.Device:
                    case ElementType.GlobalLabel:
                    case ElementType.CommonGlobalLabel:
                    case ElementType.SafetyGlobalLabel:
                    case ElementType.LocalLabel:
                    case ElementType.Number:
                        devEntity.Value = GetCaption(type, variable);
                        break;
                    default:
                        return null;
                }
                return devEntity;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// デバイス情報を作成
        /// </summary>
        /// <param name="cellId">セルID</param>
        /// <param name="wrapSymbol">折り返し記号化した文字</param>
        /// <returns>デバイス情報</returns>
        private DeviceEntity CreateDeviceEntity(Id cellId, string wrapSymbol)
        {
            try
            {
                // Wrap-symbol entries skip classification: the given text is stored as-is with
                // kind WrapSymbol, and Instruction is left unset.
                return new DeviceEntity(){
                    CellID = cellId, 
                    DeviceType = ElementType.WrapSymbol, 
                    Value = wrapSymbol
                };
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
       
        /// <summary>
        /// 連続貼り付けの貼り付け単位の種類返却
        /// </summary>
        /// <param name="data">クリップボードのデータ</param>
        /// <returns>ブロックか、セルか、不明</returns>
        private UnitType GetUnitType(IDataObject data)
        {
            try
            {
                // The formats are looked up on the m_ClipData field using the full type name as
                // the format key. Block data is checked first, so it wins when both formats are
                // present, and the result is Unknown when neither is present.
                if (m_ClipData.GetDataPresent(typeof(CopyPasteBlocks).ToString()) == true)
                {
                    return UnitType.Block;
                }
                else if (m_ClipData.GetDataPresent(typeof(CopyPasteCells).ToString()) == true)
                {
                    return UnitType.Cell;
                }
                return UnitType.Unknown;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// コピーデータをデバイス情報配列に変換する
        /// </summary>
        /// <param name="cell">コピーデータの情報</param>
        /// <returns>デバイス情報たち</returns>
        private DeviceEntity[] GetEntitys(CopyPasteCell cell)
        {
            // A null cell gives null instead of an exception.
            if (null == cell)
            {
                return null;
            }
            try
            {
                // The converter is chosen by the cell's runtime type from the GetCellDataMethods
                // table. A type with no entry throws a key lookup error, which becomes a
                // programming error. Application exceptions raised by a converter are rethrown
                // unchanged.
                return GetCellDataMethods[cell.GetType()].Invoke(cell);
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// undo操作を実行
        /// </summary>
        /// <param name="operation">メッセージの選択結果</param>
        /// <param name="pastedInfo">貼り付け操作結果情報</param>
        private void DoUndoOperation(DialogResult operation, PastedInfo pastedInfo)
        {
            // Only a Yes answer undoes, and it undoes exactly one operation. The result is then
            // reset to mean nothing was pasted: the maximum column goes back to the start column
            // and both done counts go to zero.
            if (DialogResult.Yes == operation)
            {
                // If the undo throws, a message about missing undo data is shown, and pastedInfo
                // keeps the values the paste produced.
                try
                {
                    m_param.Processor.UndoOperation(1);
                    pastedInfo.MaxCol = m_param.CellPos.Col;
                    pastedInfo.DoneRowCount = 0;
                    pastedInfo.DoneColCount = 0;
                }
                catch
                {
                    //Undoの結果実行できなかったことを示すメッセージ
                    LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_NO_UNDODATA));
                }
            }
        }
        /// <summary>
        /// メッセージの結果により処理
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="operation">DoUndoOperation()に渡しているパラメータと全く同じ</param>
        /// <param name="pastedInfo">貼り付け操作結果情報</param>
        private void MessageResultOperation(LDApplicationException.ErrorCode code, DialogResult operation, PastedInfo pastedInfo)
        {
            // Each listed code leads to the same offer to undo. Any other code is a programming
            // error, so a new error code from the processor must be added here, or the dialog
            // throws after its message has already been shown.
            switch (code)
            {
                //貼り付けできなかったことを示すメッセージの場合
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL:
                case LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL:
                // 連続貼り付け設定の結果、デバイスが自動採番エリアを侵犯する場合を示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA:
                // 連続貼り付け設定の結果、デバイス番号が範囲を超えることを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO:
                // 連続貼り付け設定の結果、ビット番号が範囲を超えることを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO:
                // 連続貼り付け設定の結果、命令が範囲を超えることを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_INSTRUCTION:
                // 連続貼り付け設定の結果、右端を超えることを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_RIGHT:
                // 連続貼り付け操作設定の結果、折り返し記号の上限または下限が超過したことを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_WRAPSYMBOL:
                // 連続貼り付け設定の結果、データ型の不整合が起こることを示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE:
                // 連続貼り付け設定の結果、メンバー上限が超過した状態を示すメッセージ
                case LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER:
                    DoUndoOperation(operation, pastedInfo);
                    return;
                default:
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 貼付けの返却結果から、エラーが発生した場合の処理
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="param">エラーを発生したラベル名か、命令名の入ってた配列</param>
        /// <param name="pastedInfo">貼り付け操作結果情報</param>
        private void ShowContinuePasteError(LDApplicationException.ErrorCode code, string[] param, PastedInfo pastedInfo)
        {
            // Runs in order: end the ladder storage event transaction for this POU, show the
            // message, then act on the answer. The undo in DoUndoOperation therefore runs after
            // the transaction has ended.
            try
            {
                //エラーが起きたらイベントトランザクションをキャンセル
                (m_param.PlatformAdapter.GetBodyElementByPouId(m_param.PouID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody).GetLadderStorage().EndEventTransaction();

                // The message is built from the code, with the label or instruction names attached
                // under the type name of string[] as the key.
                var ex = new LDApplicationException(code);
                ex.Data.Add(typeof(string[]).ToString(), param);
                DialogResult? result = LDEditorErrorMessage.ShowErrorMessage(ex);
                // A null dialog result would make Value throw. Like any other failure here, that
                // ends in the catch as a programming-error exception.
                DialogResult operation = result.Value;
                MessageResultOperation(code, operation, pastedInfo);
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 連続貼り付けを実行する
        /// </summary>
        /// <param name="continueCount">連続貼り付け数</param>
        /// <returns>連続貼り付け返却結果</returns>
        private PastedInfo ExecuteContinuePaste(ushort continueCount)
        {
            // The cursor and the enabled state of every control are restored in finally, so a
            // failed paste still leaves the dialog usable.
            Cursor beforeCursor = Cursor.Current;
            PastedInfo ret = null;
            try
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = false;
                }
                Cursor.Current = Cursors.WaitCursor;
                // The flag is cleared before the paste, so the request after the paste is sent
                // only when this paste itself set the flag.
                m_param.PlatformAdapter.m_UndefinedFbFunFlg = false;
                // The progress window is used only for large jobs. For example, 4 cells pasted 3
                // times gives 12, which is compared with the threshold constant.
                if ((CellCount * continueCount) >= CONTINUEPASTE_SHOW_PROGRESS_CELL_COUNT)
                {
                    ShowProgress((progressAdapter) =>
                    {
                        progressAdapter.Minimum = 0;
                        // The progress range runs from 0 to the repeat count.
                        progressAdapter.Maximum = continueCount;
                        progressAdapter.Value = 0;
                        progressAdapter.Title = m_ResMng.GetString((GXW3StringID)2002060);
                        progressAdapter.ProcessName = m_ResMng.GetString((GXW3StringID)2002029);
                    }, progressForm =>
                    {
                        // Combo index 0 means Down, and any other index means Right. The progress
                        // form is passed so the processor can work with it during the paste.
                        ret = m_param.Processor.ContinuePaste(m_param.BlockID, m_param.CellPos, m_ClipData, (PasteDirection)((0 == directionCbox.SelectedIndex) ? PasteDirection.Down : PasteDirection.Right), continueCount, DeviceList, m_param.ViewOriginator, progressForm);
                        //貼り付けに失敗した場合はエラーを表示する
                        if (ret.HasError)
                        {
                            //エラーメッセージを出す前にプログレス画面を隠す
                            progressForm.Enable = false;
                            // The progress window is disabled and hidden before the error message
                            // is shown.
                            progressForm.Hide();
                            //エラーメッセージの表示が終わるまで帰ってこないようにInvokeを使用
                            this.Invoke((MethodInvoker)(() =>
                            {
                                // ret is passed along so that an accepted undo can reset the
                                // counts the caller reads afterwards.
                                ShowContinuePasteError(ret.ErrorInfo.Item1, ret.ErrorInfo.Item2, ret);
                            }));
                        }
                    }, this);
                }
                else
                {
                    // This is the same call without a progress form, and errors are handled
                    // directly on this thread.
                    ret = m_param.Processor.ContinuePaste(m_param.BlockID, m_param.CellPos, m_ClipData, (PasteDirection)((0 == directionCbox.SelectedIndex) ? PasteDirection.Down : PasteDirection.Right), continueCount, DeviceList, m_param.ViewOriginator);
                    //貼り付けに失敗した場合はエラーを表示する
                    if (ret.HasError)
                    {
                        ShowContinuePasteError(ret.ErrorInfo.Item1, ret.ErrorInfo.Item2, ret);
                    }
                }
                // The undefined FB/FUN request is sent after either path, even when the paste
                // reported an error.
                if (m_param.PlatformAdapter.m_UndefinedFbFunFlg)
                {
                    m_param.PlatformAdapter.RequestUndefinedFbFunMsgToMainFrame();
                }
            }
            catch (LDApplicationException)
            {
                // Application and out-of-memory exceptions pass through unchanged. Anything else
                // becomes a programming-error exception.
                throw;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            finally
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = true;
                }
                Cursor.Current = beforeCursor;
            }
            // The returned result may already have been reset by an accepted undo, and it is null
            // if the paste call threw.
            return ret;
        }

        /// <summary>
        /// プログレスを出す
        /// </summary>
        /// <param name="initializeAction">プログレスの初期化の操作</param>
        /// <param name="progressAction">プログレスの操作</param>
        /// <param name="parent">プログレスの親画面</param>
        private void ShowProgress(Action<GXWorks3StandardProgressAdapter> initializeAction, Action<GXWorks3StandardProgressAdapter> progressAction, Form parent)
        {
            // Everything runs on the calling thread: initialize, show, then run the action
            // synchronously. The finally block closes the window even when the action throws.
            var progressForm = new GXWorks3StandardProgressAdapter(parent);
            try
            {
                initializeAction(progressForm);
                progressForm.Show();
                progressAction(progressForm);
            }
            finally
            {
                // The zero-length sleep only gives up the rest of the time slice before the window
                // is closed.
                System.Threading.Thread.Sleep(0);
                progressForm.Close();
            }
        }
        
        /// <summary>
        /// 連続貼り付け Run実行前の入力チェック
        /// </summary>
        /// <param name="data">クリップボードのデータ</param>
        private void ValidateRun(IDataObject data)
        {
            // The clipboard data is checked by ValidateData. Its application exceptions pass
            // through, and other errors become a programming error.
            try
            {
                //クリップボードのデータの検査
                ValidateData(data);
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 連続貼り付けダイアログすべてのコントロールの入力値チェック
        /// </summary>
        private void ValidateInputAll()
        {
            try
            {
                //連続貼り付け数のチェック
                int num;
                // The count must parse as an int and lie within the inclusive minimum and maximum.
                // A non-number and an out-of-range value give the same error code.
                if (false == int.TryParse(m_ContinueNum.Text, out num))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_CONTINUENUM);
                }
                // Both bounds are inclusive, so a count equal to either constant is accepted.
                if ((num < CONTINUEPASTE_MIN_CONTINUE_NUM) || (num > CONTINUEPASTE_MAX_CONTINUE_NUM))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_CONTINUENUM);
                }

                //インクリメントする回数のチェック(未入力の行はエラーにする)
                for (int i = m_grid.Rows.Fixed; i < m_grid.Rows.Count; i++)
                {
                    int numInc;
                    // The row index is attached under the int type as the key. It is the grid row
                    // number, including fixed rows; for example, with one fixed row the first data
                    // row is reported as 1.
                    if (false == int.TryParse(m_grid.GetData(i, (int)Column.IncrementNum).ToString(), out numInc))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM)
                        {
                            Data = { { typeof(int), i } }
                        };
                    }

                    // The increment count has its own inclusive range, and a value outside it uses
                    // the same error code as a non-number.
                    if ((numInc < CONTINUEPASTE_MIN_INCREMENT_NUM) || (numInc > CONTINUEPASTE_MAX_INCREMENT_NUM))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM)
                        {
                            Data = { { typeof(int), i } }
                        };
                    }
                }

            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// デバイス情報と文字列をチェック
        /// </summary>
        /// <param name="devEntity">デバイス情報</param>
        /// <param name="value">文字列化した回路要素情報</param>
        private void ValidateDevice(DeviceEntity devEntity, string value)
        {
            try
            {
                //命令と引数が一致しているか
                if (false == string.IsNullOrEmpty(devEntity.Instruction) && 
                    (m_param.PlatformAdapter.IsEffectiveInstructionArgs((devEntity.Instruction.Replace(devEntity.Value, value)))) == false)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAILED_CONTINUEPASTE_INVALID_INSTRUCTION);
                }
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
    }
}
