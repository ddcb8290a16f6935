/*
 * Advances the numbers inside ladder variables for continuous paste: device addresses, constant
 * values, bit numbers after a period, and the numeric part of label names. Increment is the entry
 * point. A simple variable goes through IncrementVariable to IncrementLabel or IncrementDevice. A
 * compound variable (array member, instance member, modified or block variable) is walked
 * depth-first by IncrementVariableForCompositeVariable, which takes a separate increment for each
 * leaf from m_incrementNumList through a shared index and records failures in m_ErrMsgData instead
 * of stopping. IncrementCompoundVariable is a second path that applies one addValue to the part
 * chosen by the ladder increment-target option and lets exceptions propagate. Results are built as
 * user strings, checked by ValidateDevice and parsed back through the PlatformAdapter, so the
 * variable reference passed in is replaced rather than edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using System.Globalization;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Text.RegularExpressions;
using Option = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// インクリメントクラス
    /// </summary>
    internal class IncrementCommon
    {
        #region プロパティ

        /// <summary>
        /// Labels newly created by RegistIncrementLabel during one Increment call. Each Increment
        /// call replaces it with a new empty list, including the nested Increment calls made by
        /// IncrementCompoundVariable, so a caller must read it right after the call whose labels it
        /// wants.
        /// </summary>
        internal List<Label> RegistLabelList { get; private set; }

        #endregion

        #region メンバ変数

        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        private PlatformAdapter m_platformAdapter;

        /// <summary>
        /// ラベル名の最大長
        /// </summary>
        private uint m_label_Max_Length;

        /// <summary>
        /// インクリメントの位置設定
        /// </summary>
        private ContinuePasteInformation.IncrementType m_IncrementPositionSetting;

        /// <summary>
        /// インクリメント不可デバイスシンボル
        /// </summary>
        private List<DeviceSymbol> m_denyDeviceSymbol = new List<DeviceSymbol>() { DeviceSymbol.R, DeviceSymbol.N };

        /// <summary>
        /// インクリメントエラー情報(エラー理由, 問題が発生した文字列)
        /// </summary>
        public List<Tuple<LDApplicationException, int>> m_ErrMsgData;

        /// <summary>
        /// インクリメント数値指定のリスト
        /// </summary>
        internal List<int?> m_incrementNumList;

        /// <summary>
        /// US装置局種別の場合、デバイス番号は29(995)までとしてインクリメントの限界値とするための定数
        /// </summary>
        private const int m_MaxUsDeviceAdress = 995;

        /// <summary>
        /// 省略形ピリオド
        /// </summary>
        private readonly string m_Period = ".";

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// インクリメントクラス
        /// </summary>
        /// <param name="platformAdapter">プラットフォームアダプタ</param>
        internal IncrementCommon(PlatformAdapter platformAdapter)
        {
            // The adapter supplies every platform lookup this class uses: string conversion in
            // both directions, range checks, label information and label creation.
            m_platformAdapter = platformAdapter;
            // Read once here; only the underline-number mode of label increment compares its
            // result against this length.
            m_label_Max_Length = platformAdapter.GetLabelMaxLength();
            // Chooses which numeric part of a label name IncrementLabel(string, long) changes;
            // SetIncrementPosition can replace it later.
            m_IncrementPositionSetting = platformAdapter.m_continuePasteLabelPositionSetting;
            // Starts empty and is filled only by the compound-variable walk, one (exception, slot
            // index) pair per failure.
            m_ErrMsgData = new List<Tuple<LDApplicationException, int>>();
            // The caller fills this with one increment per leaf of a compound variable, in walk
            // order, before calling Increment. A null entry marks an invalid increment for that
            // leaf. While the list is empty, Increment leaves compound variables unchanged.
            m_incrementNumList = new List<int?>();
        }

        /// <summary>
        /// 変数をインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        /// <param name="isRegistLabel">ラベルの新規登録を許可するか</param>
        /// <param name="bValidate">デバイス範囲のオーバーフロー、デバイス番号のアンダーフローを検査するか</param>
        internal void Increment(ref Variable var, int addValue, bool isRegistLabel, bool bValidate = true)
        {
            // Reset before any work, so RegistLabelList never mixes labels from two Increment
            // calls.
            this.RegistLabelList = new List<Label>();

            if (var is CompoundVariable)
            {
                // For compound variables addValue is not used; each leaf takes its own value from
                // m_incrementNumList instead.
                if (this.m_incrementNumList.Count > 0)
                {
                    // Slot counter shared by reference through the whole recursive walk, so each
                    // leaf reads the next slot in order.
                    int index = 0;
                    // isPermitConst is passed as true, so constant leaves are incremented as well
                    // as devices.
                    IncrementVariableForCompositeVariable(ref var, ref index, this.m_incrementNumList, true, isRegistLabel);
                }

                // The walk records errors instead of throwing, so every leaf gets its chance to
                // change. Only after the walk is the first recorded error raised. This method does
                // not clear m_ErrMsgData, so errors recorded by earlier calls on the same instance
                // are thrown here too.
                if (this.m_ErrMsgData.Count > 0)
                {
                    // Only the exception is thrown; the slot indices of all failures stay in
                    // m_ErrMsgData for the caller to inspect.
                    throw this.m_ErrMsgData.First().Item1;
                }
            }
            else if (var is SimpleVariable)
            {
                // A simple variable uses the single addValue, with constants permitted and
                // bValidate passed on to the device check.
                IncrementVariable(ref var, addValue, true, isRegistLabel, bValidate);
            }
        }

        /// <summary>
        /// 変数をインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        private void IncrementVariable(ref Variable var, int addValue, bool isPermitConst, bool isRegistLabel, bool bValidate = true)
        {
            // インクリメント(デフォルト設定)
            if (var is AbstractLabel)
            {
                // Every AbstractLabel goes here, but IncrementLabel changes only DefinedLabel and
                // UndefinedLabel; other label kinds come back untouched.
                IncrementLabel(ref var, addValue, isRegistLabel);
            }

            else if (var is AbstractDevice)
            {
                // 定数自動認識を許可しない時は、定数デバイスはインクリメント対象外
                if (var is Device)
                {
                    // A Device is incremented whatever isPermitConst says.
                    IncrementDevice(ref var, addValue, bValidate);
                }
                else
                {
                    // Other AbstractDevice kinds (the constants) are incremented only when
                    // isPermitConst is true. Every call to this method in this class passes true.
                    if (isPermitConst)
                    {
                        IncrementDevice(ref var, addValue, bValidate);
                    }

                }
            }
        }

        /// <summary>
        /// 複合変数をインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        private void IncrementVariableForCompositeVariable(ref Variable var, ref int index, List<int?> childList, bool isPermitConst, bool isRegistLabel, Variable parentVar = null)
        {
            // An array member consumes slots first for its base, then for each index, in that
            // order.
            if (var is ArrayMember)
            {
                ArrayMember member = var as ArrayMember;
                // Holds the base as it was before the walk. IncrementVariable replaces
                // member.Array with a new object through ref, so the index range checks below are
                // made against this original base.
                Variable baseVariable = member.Array;

                if (member.Array is CompoundVariable)
                {
                    // A compound base is walked recursively with the same shared index, so its
                    // leaves consume the next slots.
                    IncrementVariableForCompositeVariable(ref member.Array, ref index, childList, isPermitConst, isRegistLabel);
                }
                else
                {
                    try
                    {
                        // A null slot means the caller gave no valid increment for this leaf; the
                        // exception is caught just below and recorded against this slot.
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }
                        
                        int incrementValue = childList.ElementAt(index).Value;

                        // An increment of 0 leaves the leaf exactly as it is, without any
                        // validation.
                        if (incrementValue != 0)
                        {
                            // Validation stays on, so an out-of-range result is recorded as this
                            // slot's error.
                            IncrementVariable(ref member.Array, incrementValue, isPermitConst, isRegistLabel, true);
                        }
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);
                    }

                    // インデックスが最後でなくインクリメント対象であればインデックスを1つ進める
                    if ((childList.Count - 1 > index) && (!m_platformAdapter.IsNotIncrementableLabel(member.Array)))
                    {
                        // The index stops at the last slot, so extra leaves reuse the last value.
                        // For example, list [1, 2] over leaves A, B, C gives A +1, B +2, C +2. A
                        // label that IsNotIncrementableLabel reports consumes no slot, so the next
                        // leaf reads the same slot.
                        index++;
                    }
                }

                // Indices are processed left to right after the base, each consuming its own slot.
                for (int i = 0; i < member.Indices.Length; i++)
                {
                    if (member.Indices[i] is CompoundVariable)
                    {
                        // A compound index, such as an index expression that is itself an array
                        // member, is walked recursively with the shared index.
                        IncrementVariableForCompositeVariable(ref member.Indices[i], ref index, childList, isPermitConst, isRegistLabel);
                    }
                    else
                    {
                        try
                        {
                            if (!childList.ElementAt(index).HasValue)
                            {
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                            }

                            int incrementValue = childList.ElementAt(index).Value;

                            if (incrementValue != 0)
                            {
                                IncrementVariable(ref member.Indices[i], incrementValue, isPermitConst, isRegistLabel, true);
                            }
                        }
                        catch (LDApplicationException exception)
                        {
                            // エラー理由を記録
                            SetIncrementErrMsg(exception, index);
                        }

                        // Only an index that is not a non-incrementable label gets the member
                        // range check and consumes a slot.
                        if (!m_platformAdapter.IsNotIncrementableLabel(member.Indices[i]))
                        {
                            // The exception is created up front but recorded only when the range
                            // check below fails.
                            LDApplicationException exceptionMemberExpansionNum = new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER);

                            // CheckArrayMember gets the original base, the position of this index
                            // and the index count. A failure is recorded, but the incremented
                            // index is kept in the variable.
                            if (!m_platformAdapter.CheckArrayMember(baseVariable, member.Indices[i], i, member.Indices.Count()))
                            {
                                // エラー理由を記録
                                SetIncrementErrMsg(exceptionMemberExpansionNum, index);
                            }
                            // インデックスが最後でなければインデックスを1つ進める
                            if ((childList.Count - 1) > index)
                            {
                                // As for the base, the index stops at the last slot so trailing
                                // indices reuse its value.
                                index++;
                            }
                        }
                    }
                }
                // Returns here so none of the other branches run for an array member.
                return;
            }
            else if (var is InstanceMember)
            {
                // For an instance member only the block part consumes a slot; the member part is
                // never changed.
                InstanceMember member = var as InstanceMember;

                if (member.Block is CompoundVariable)
                {
                    IncrementVariableForCompositeVariable(ref member.Block, ref index, childList, isPermitConst, isRegistLabel);
                }
                else
                {
                    try
                    {
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }

                        int incrementValue = childList.ElementAt(index).Value;

                        if (incrementValue != 0)
                        {
                            // Constants are permitted here no matter what isPermitConst the caller
                            // passed.
                            IncrementVariable(ref member.Block, incrementValue, true, isRegistLabel, true);
                        }
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);
                    }

                    // インデックスが最後でなくインクリメント対象であればインデックスを1つ進める
                    if ((childList.Count - 1 > index) && (!m_platformAdapter.IsNotIncrementableLabel(member.Block)))
                    {
                        index++;
                    }
                }

                // Returns here so no other branch runs for an instance member.
                return;
            }
            // 修飾変数である場合
            else if (var is ModifiedVariable)
            {
                // A modified variable consumes slots for its base first, then for its modifier
                // when the modifier is a DotsConst or a Device.
                ModifiedVariable member = var as ModifiedVariable;

                // Snapshots of both parts, used to put back the originals when that part's
                // increment or validation fails.
                Variable modifer = member.Modifier;
                Variable baseVariable = member.Base;

                // Shared by the base and block steps of this branch; a failure leaves the leaf's
                // previous state in place.
                int value = 0;

                // 親を設定
                Variable salfVariable = var;
                if (parentVar != null)
                {
                    // Inside a BlockVariable, validation covers the whole parent expression,
                    // because the modified part is only meaningful as part of it.
                    salfVariable = parentVar;
                }

                if (member.Base is CompoundVariable)
                {
                    // parentVar is passed through, so a nested modified base still validates
                    // against the outer block.
                    IncrementVariableForCompositeVariable(ref member.Base, ref index, childList, isPermitConst, isRegistLabel, parentVar);
                }
                else
                {
                    try
                    {
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }

                        value = childList.ElementAt(index).Value;

                        if (value != 0)
                        {
                            // At top level the device check runs inside IncrementDevice. When
                            // nested, that check is turned off, and the whole parent string is
                            // validated instead on the next lines.
                            bool isHead = (parentVar == null);
                            IncrementVariable(ref member.Base, value, true, isRegistLabel, isHead);

                            if (!isHead)
                            {
                                // Converts the parent (or this variable) to text so ValidateDevice
                                // checks the combination as written.
                                string checkString = m_platformAdapter.VariableToUserString(salfVariable, false);
                                ValidateDevice(checkString);
                            }
                        }
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);
                        // When the base was already replaced before the failure, for example by
                        // the parent validation, the original base is put back so a failed slot
                        // leaves no partial change.
                        if (baseVariable != member.Base)
                        {
                            member.Base = baseVariable;
                        }
                    }

                    // インデックスが最後でなくインクリメント対象であればインデックスを1つ進める
                    if ((childList.Count - 1 > index) && (!m_platformAdapter.IsNotIncrementableLabel(member.Base)))
                    {
                        // Same slot rule as the other bases: it stops at the last slot and is
                        // skipped for non-incrementable labels.
                        index++;
                    }
                }

                // 修飾変数の修飾子が定数ドットビット、デバイスの場合
                if (member.Modifier is DotsConst || member.Modifier is Device)
                {
                    // Modifiers of any other kind consume no slot.
                    try
                    {
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }

                        int incrementValue = childList.ElementAt(index).Value;
                        if (member.Modifier is DotsConst)
                        {
                            if (incrementValue != 0)
                            {
                                // Replaces the whole modified variable held by var, not just its
                                // modifier, because the bit step can also move the base.
                                IncrementModifiedVariableDotsConst(ref var, incrementValue, isRegistLabel);
                            }
                        }
                        else
                        {
                            // The increment can rebuild the device under a different symbol, for
                            // example T as TR or ZR as D in IncrementDevice, so the original
                            // symbol is saved here and put back on the new object.
                            DeviceSymbol copyDeviceSymbol = (member.Modifier as Device).Symbol;

                            if (incrementValue != 0)
                            {
                                IncrementVariable(ref member.Modifier, incrementValue, true, isRegistLabel, true);
                            }
                            
                            // シンボルが変化していた場合に戻す
                            if (!(member.Modifier as Device).Symbol.Equals(copyDeviceSymbol))
                            {
                                (member.Modifier as Device).Symbol = copyDeviceSymbol;
                            }

                            // This validation runs even when the increment is 0, so an invalid
                            // combination of base and modifier is still recorded.
                            string validateString = m_platformAdapter.VariableToUserString(salfVariable, false);
                            ValidateDevice(validateString);
                        }
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);

                        // Restores the original modifier object when it was replaced before the
                        // failure.
                        if (member.Modifier != modifer)
                        {
                            member.Modifier = modifer;
                        }
                    }

                    // インデックスが最後でなければインデックスを1つ進める
                    if ((childList.Count - 1) > index)
                    {
                        // The modifier always consumes a slot, stopping at the last one.
                        index++;
                    }
                }
            }

            // ブロック変数の場合
            else if (var is BlockVariable)
            {
                // A block variable consumes a slot for its block, then one for its entry. Nested
                // compound parts get this block as parentVar, so their validation covers the whole
                // block variable.
                BlockVariable member = var as BlockVariable;

                // Only the entry is snapshotted; a block that was incremented stays changed when a
                // later step fails.
                Variable entry = member.Entry;

                int value = 0;

                if (member.Block is CompoundVariable)
                {
                    IncrementVariableForCompositeVariable(ref member.Block, ref index, childList, isPermitConst, isRegistLabel, member);
                }
                else
                {
                    try
                    {
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }

                        value = childList.ElementAt(index).Value;

                        if (value != 0)
                        {
                            // The block is incremented with validation on, so its own range is
                            // checked here.
                            IncrementDevice(ref member.Block, value, true);
                        }
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);
                    }
                    // インデックスが最後でなければインデックスを1つ進める
                    if ((childList.Count - 1) > index)
                    {
                        // Unlike the array, instance and modified bases, this advance does not
                        // depend on IsNotIncrementableLabel.
                        index++;
                    }
                }

                if (member.Entry is CompoundVariable)
                {
                    IncrementVariableForCompositeVariable(ref member.Entry, ref index, childList, isPermitConst, isRegistLabel, member);
                }
                else
                {
                    try
                    {
                        if (!childList.ElementAt(index).HasValue)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_INCREMENTNUM);
                        }

                        value = childList.ElementAt(index).Value;

                        if (value != 0)
                        {
                            // The entry is not checked alone; the next lines validate the whole
                            // block variable as text.
                            IncrementDevice(ref member.Entry, value, false);
                        }

                        // Runs even when the value is 0, so the combination of block and entry is
                        // always checked.
                        string temp = m_platformAdapter.VariableToUserString(var, false);

                        ValidateDevice(temp);
                    }
                    catch (LDApplicationException exception)
                    {
                        // エラー理由を記録
                        SetIncrementErrMsg(exception, index);

                        // A failed entry step leaves the previous entry in place.
                        if (entry != member.Entry)
                        {
                            // 処理前の値に戻す
                            member.Entry = entry;
                        }
                    }

                    // インデックスが最後でなければインデックスを1つ進める
                    if ((childList.Count - 1) > index)
                    {
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// インクリメントのエラー情報をメンバ変数に格納する
        /// </summary>
        /// <param name="exce">インクリメントのエラー理由</param>
        /// <param name="errIndex">問題が発生した文字列のインデックス</param>
        private void SetIncrementErrMsg(LDApplicationException exce, int errIndex)
        {
            // The index is the slot position in m_incrementNumList, so the caller can tie each
            // error to the increment value it gave.
            m_ErrMsgData.Add(Tuple.Create(exce, errIndex));
        }
        
        /// <summary>
        /// 複合変数をインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        internal Variable IncrementCompoundVariable(Variable variable, int addValue, bool isNeedTotalCheck= true)
        {
            // When the adapter finds a base modified by a DotsConst, addValue moves the bit number
            // (with carry into the base), and the method returns before the compound check below.
            if (m_platformAdapter.GetDotsConstModifiedBase(variable) != null)
            {
                IncrementModifiedVariableDotsConst(ref variable, addValue, false);
                return variable;
            }

            if (!(variable is CompoundVariable))
            {
                // Any other non-compound input is a caller error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The ladder option decides which part changes: indices or base label, and device or
            // modifier.
            Option.INCREMENT_TARGET incrementTarget = m_platformAdapter.LadderOptionAccessor.SelectIncrementTarget;

            // 添字付変数の場合
            if (variable is ArrayMember)
            {
                // インクリメント対象が添字を含む場合
                if (incrementTarget == (Option.INCREMENT_TARGET.DEVICE_AND_INDICES) || Option.INCREMENT_TARGET.MODIFIER_AND_INDICES == incrementTarget)
                {
                    // Only the last index is incremented; the others are copied unchanged. A new
                    // ArrayMember is then built from the original base and the new index array,
                    // and that new object is returned in place of the input.
                    int target = 0;
                    List<Variable> newIndexes = new List<Variable>();

                    foreach(Variable item in (variable as ArrayMember).Indices)
                    {
                        Variable var = item;
                        if (target == (variable as ArrayMember).Indices.Count() - 1)
                        {
                            if (item is CompoundVariable)
                            {
                                // A compound last index is incremented recursively with the same
                                // addValue.
                                var = IncrementCompoundVariable(item, addValue);
                            }
                            else
                            {
                                // isRegistLabel is false on this whole path, so no label is ever
                                // created. A simple index does not touch m_incrementNumList. This
                                // call also resets RegistLabelList.
                                Increment(ref var, addValue, false);
                            }

                            // When the incremented index falls outside the array's members, the
                            // original index is kept silently, without an exception.
                            if (!m_platformAdapter.CheckArrayMember((variable as ArrayMember).Array, var, target, (variable as ArrayMember).Indices.Count()))
                            {
                                var = item;
                            }
                        }
                        newIndexes.Add(var);
                        target++;
                    }
                    
                    //変数をコピーした時点ですでに参照型が何か変化してしまう   
                    variable = new ArrayMember((variable as ArrayMember).Array, newIndexes.ToArray());
                }
                else if (Option.INCREMENT_TARGET.DEVICE_AND_BASELABEL == incrementTarget || Option.INCREMENT_TARGET.MODIFIER_AND_BASELABEL == incrementTarget)
                {

                    // For base-label targets the array base is replaced in place on the input
                    // object.
                    if ((variable as ArrayMember).Array is CompoundVariable)
                    {
                        (variable as ArrayMember).Array = IncrementCompoundVariable((variable as ArrayMember).Array, addValue);

                        
                    }
                    else
                    {
                        // Errors from this Increment propagate directly to the caller of
                        // IncrementCompoundVariable.
                        Increment(ref (variable as ArrayMember).Array, addValue, false);
                    }
                }
            }
            // 修飾変数の場合
            else if (variable is ModifiedVariable)
            {
                // 修飾子がデバイスかつ定数ドットbitでない場合
                if (((variable as ModifiedVariable).Modifier is AbstractDevice) && !((variable as ModifiedVariable).Modifier is Device))
                {
                    // A modifier that is an AbstractDevice but not a Device is a constant. Its
                    // base is incremented whatever the target option says.
                    if ((variable as ModifiedVariable).Base is CompoundVariable)
                    {
                        (variable as ModifiedVariable).Base = IncrementCompoundVariable((variable as ModifiedVariable).Base, addValue, isNeedTotalCheck);

                        // Once the base is an instance member, the final whole-variable validation
                        // below is skipped.
                        if((variable as ModifiedVariable).Base is InstanceMember)
                        {
                            isNeedTotalCheck = false;
                        }
                    }
                    else
                    {
                        // isNeedTotalCheck is passed as bValidate, so the base's own device check
                        // follows the same switch.
                        Increment(ref (variable as ModifiedVariable).Base, addValue, false, isNeedTotalCheck);

                        // A base that is not a Device, such as a label or a constant, also turns
                        // the final validation off.
                        if(!((variable as ModifiedVariable).Base is Device))
                        {
                            isNeedTotalCheck = false;
                        }
                    }
                   
                }
                // 修飾子がデバイスではない場合
                else if ((incrementTarget == Option.INCREMENT_TARGET.DEVICE_AND_BASELABEL) || (incrementTarget == Option.INCREMENT_TARGET.DEVICE_AND_INDICES))
                {
                    // Device targets move the base and leave the modifier as it is.
                    if ((variable as ModifiedVariable).Base is CompoundVariable)
                    {
                    // 分解した複合変数を結合できないため
                        (variable as ModifiedVariable).Base = IncrementCompoundVariable((variable as ModifiedVariable).Base, addValue, isNeedTotalCheck);
                        
                    }
                    else
                    {
                        // 変数が定数の場合はインクリメントしない
                       Increment(ref (variable as ModifiedVariable).Base, addValue, false, isNeedTotalCheck);

                    }
                }
                else if ((incrementTarget == Option.INCREMENT_TARGET.MODIFIER_AND_BASELABEL) || (incrementTarget == Option.INCREMENT_TARGET.MODIFIER_AND_INDICES))
                {
                    // Modifier targets move the modifier device. Its symbol is saved first because
                    // the incremented device may come back under a different symbol, and it is
                    // then put back.
                    DeviceSymbol prev = ((variable as ModifiedVariable).Modifier as Mileria.GXW3.Domain.Managed.Lang.Device).Symbol;
                    // 変数が定数の場合はインクリメントしない
                    Increment(ref (variable as ModifiedVariable).Modifier, addValue, false);
                    // シンボルが変化していた場合に戻す
                    if (!((variable as ModifiedVariable).Modifier as Device).Symbol.Equals(prev))
                    {
                        ((variable as ModifiedVariable).Modifier as Device).Symbol = prev;
                    }
                }
                // Validates the whole modified variable as text, so a base and modifier that are
                // each valid alone but invalid together still raise.
                if (isNeedTotalCheck)
                {
                    string validateString = m_platformAdapter.VariableToUserString(variable, false);
                    ValidateDevice(validateString);
                }

            }
            // インスタンス変数の場合
            else if (variable is InstanceMember)
            {

                // An instance member always moves its block, whatever the target option.
                if ((variable as InstanceMember).Block is CompoundVariable)
                {
                    (variable as InstanceMember).Block = IncrementCompoundVariable((variable as InstanceMember).Block, addValue);
                }
                else
                {
                    Increment(ref (variable as InstanceMember).Block, addValue, false);
                }
                

            }
            else if (variable is BlockVariable)
            {
                // Entryの複合変数展開をしないためにif文を新規に記載
                // 行い場合、Increment(.....)では置き換えられなかったEntryがIncrementCompoundVariableの引数に渡されis CompoundVariable
                //の部分に入ってしまい、置き換えられないため。。
                if ((variable as BlockVariable).Entry is CompoundVariable)
                {
                    (variable as BlockVariable).Entry = IncrementCompoundVariable((variable as BlockVariable).Entry, addValue, false);
                    // The entry was incremented with its total check off, so the whole block
                    // variable is validated once here.
                    string validateString = m_platformAdapter.VariableToUserString(variable, false);
                    ValidateDevice(validateString);
                    //ここに飛んだ後は更新されているためここで更新を止める。
                }
                else
                {
                    // Device以外は変更されない
                    IncrementDevice(ref variable, addValue, true);
                }
                // Returns early so that the final return is not reached with a block variable.
                return variable;
            }
            
          
            // Variables changed in place, as well as kinds that no branch handles, come back as
            // the same object.
            return variable;
        }


        #endregion

        #region プライベート メソッド

        /// <summary>
        /// 修飾変数をインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        private void IncrementModifiedVariableDotsConst(ref Variable var, int addValue, bool isRegistLabel)
        {
            // Anything but a modified variable is returned unchanged.
            if (!(var is ModifiedVariable))
            {
                return;
            }

            // 修飾子がデバイスの場合はデバイスを通常のインクリメント
            if (m_platformAdapter.IsDevice(var))
            {
                // When the adapter treats the whole modified variable as a device, it takes the
                // ordinary device increment instead of bit arithmetic.
                IncrementDevice(ref var, addValue, true);
                return;
            }

            ModifiedVariable modifiedVariable = var as ModifiedVariable;

            Variable modifier = modifiedVariable.Modifier;

            // The modifier text has the form period plus a hexadecimal bit number, such as ".A".
            string beforeNumStr = m_platformAdapter.VariableToUserString( modifier, false);

            int bitNo = 0;
            // A modifier whose text does not start with the period leaves var unchanged.
            if (beforeNumStr.StartsWith(this.m_Period))
            {
                beforeNumStr = beforeNumStr.Substring(1, beforeNumStr.Length - 1);

                // A bit number that does not parse as hexadecimal also leaves var unchanged.
                if (Int32.TryParse(beforeNumStr, NumberStyles.HexNumber, null, out bitNo))
                {
                    // Example: ".A" (10) with addValue 3 gives 13, which stays within the word.
                    int bit = bitNo + addValue;
                    // Bit numbers run from 0 to 15; anything outside carries into the base by
                    // whole words.
                    if (bit < 0 || bit > 15)
                    {
                        // ラベルの場合はエラーにする（publicはダメ）
                        // それ以外（定数、デバイス）は回帰に回す
                        if (modifiedVariable.Base is Label || modifiedVariable.Base is UndefinedLabel || modifiedVariable.Base is ArrayMember || modifiedVariable.Base is InstanceMember)
                        {
                            // Label, array member and instance member bases cannot take a carry,
                            // so an out-of-range bit is an error for them.
                            throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_MEMBER);
                        }

                        //コピーはダメ、メンバを更新する必要がある
                        string beforeBaseStr = m_platformAdapter.VariableToUserString(modifiedVariable.Base, false);

                        // プラスの場合
                        if (0 < bit)
                        {
                            // Example: bit 2 plus 16 gives 18, and 18 / 16 = 1 moves the base up
                            // one word.
                            int quotient = bit / 16; // 商

                            addValue = quotient;
                        }
                        // マイナス
                        else
                        {
                            // Rounds toward minus infinity. Example: -3 gives (-2) / 16 - 1 = -1,
                            // and -17 gives (-16) / 16 - 1 = -2, moving the base down one and two
                            // words.
                            int decrement =  (bit + 1) / 16 - 1;

                            addValue = decrement;
                        }

                        // The base is moved by the carry count through the normal increment, with
                        // validation on.
                        IncrementVariable(ref modifiedVariable.Base, addValue, true, isRegistLabel, true);

                        string incrementedStr = m_platformAdapter.VariableToUserString(modifiedVariable.Base, false);

                        // 名称が同じであればもとに戻す
                        if (beforeBaseStr.Equals(incrementedStr))
                        {
                            // When the base text did not change (for example an R or N device,
                            // which IncrementDevice leaves alone), the original bit number is kept
                            // so that no wrap is applied.
                            bit = bitNo;
                        }
                        // そうでなければループ回数を正として計算
                        else if (bit < 0)
                        {
                            // Wraps a negative bit into 0 to 15. Example: -3 gives (16 - 3) % 16 =
                            // 13, and -16 gives 16 % 16 = 0.
                            bit = (16 - Math.Abs(bit) % 16) % 16;
                        }
                        // プラスのループ回数が正であれば
                        else
                        {
                            // Example: 18 % 16 = 2, so bit 2 of the next word.
                            bit = bit % 16;
                        }
                    }
                    // The bit is written in hexadecimal upper case, as it was read.
                    string incrementedBitNoStr = Convert.ToString(bit, 16);
                    incrementedBitNoStr = incrementedBitNoStr.ToUpper(GXW3CultureInfo.CurrentCulture);
                    string incrementedNumString = m_platformAdapter.VariableToUserString(modifiedVariable.Base, false) + this.m_Period + incrementedBitNoStr;
                    // The variable is rebuilt from text, so var now refers to a new object for
                    // base plus bit.
                    var = m_platformAdapter.UserStringToVariable(incrementedNumString, VariableType.UnknownVariable);
                }
            }
            return;
        }

        /// <summary>
        /// デバイスをインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        private void IncrementDevice(ref Variable var, int addValue, bool bValidate = true)
        {
            // Devices whose symbol is R or N are returned unchanged with no error, whatever
            // addValue is.
            if (var is AbstractDevice)
            {
                DeviceSymbol symbol = (var as AbstractDevice).Symbol;

                if (m_denyDeviceSymbol.Exists(p => p == symbol))
                {
                    return;
                }
            }

            // デバイスと定数
            string afterName = m_platformAdapter.VariableToUserString(var, false);
            // Every branch below produces the new text, which is parsed back into a variable at
            // the end.
            string incrementedNumString = "";

            //定数の場合はこちらで処理する
            if (var is AbstractDevice && !(var is Device))
            {
                // Constants are handled as text by IncrementConstDeviceNum, without the address
                // arithmetic below.
                incrementedNumString = IncrementConstDeviceNum(var, afterName, addValue);
            }
            else if (var is Device &&
                ((var as Device).Symbol == DeviceSymbol.Z ||
                 (var as Device).Symbol == DeviceSymbol.Y ||
                 (var as Device).Symbol == DeviceSymbol.T))
            {
                // Z, Y and T are computed from the address directly. These branches do not call
                // ValidateDevice, so bValidate has no effect on them; only a negative result
                // raises.
                long incrementValue = (var  as Device).Address + addValue;
                if (0 > incrementValue)
                {
                    // x<0の場合はエラー（低下させようとした）
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }

                // Tにはリング属性がないため、TRで結果を返す
                if ((var  as Device).Symbol == DeviceSymbol.T)
                {
                    // The T result is written as TR plus a decimal number; for example, address 3
                    // plus 2 gives "TR5".
                    incrementedNumString = "TR" + incrementValue.ToString();
                }
                else
                {
                    // The number is written in the device's own radix: hexadecimal for Y, decimal for Z.
                    incrementedNumString = (var  as Device).Symbol.ToString() + incrementValue.ToString(UserString.IsHexDisplayDevice((var  as Device).Symbol) ? "X" : "D");
                }
            }
            else if (var is Device &&
                ((var as Device).Symbol == DeviceSymbol.D ||
                 (var as Device).Symbol == DeviceSymbol.ZR))
            {
                // D and ZR are both written as D plus a decimal number; for example, ZR at address
                // 10 plus 5 gives "D15".
                long incrementValue = (var  as Device).Address + addValue;

                if (0 > incrementValue)
                {
                    // x<0の場合はエラー（低下させようとした）
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }

                // ZRにはリング属性がないため、Dで結果を返す
                incrementedNumString = DeviceSymbol.D.ToString() + incrementValue.ToString();
            }
            else
            {
                // All other devices are incremented by the adapter, working on the text.
                if (var is Device)
                {
                    if ((var as Device).Symbol == DeviceSymbol.SW ||
                        (var as Device).Symbol == DeviceSymbol.SM)
                    {
                        // SW and SM stop at 995. For example, address 990 plus 5 passes, while 990
                        // plus 6 gives 996 and raises.
                        if ((var as Device).Address + addValue > m_MaxUsDeviceAdress)
                        {
                            throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                        }
                    }
                }

                // The adapter returns the text unchanged when it cannot increment.
                incrementedNumString = m_platformAdapter.IncrementDeviceNo(afterName, addValue);

                // インクリメント不可の場合
                if ((afterName == incrementedNumString) && (addValue != 0))
                {
                    // Unchanged text with a nonzero addValue means the device could not move,
                    // which is reported as out of range.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }
                // 最大値チェックなどを行う。
                if (bValidate)
                {
                    // Validation for this branch only runs when bValidate is true, which lets
                    // composite callers check the whole expression instead.
                    ValidateDevice(incrementedNumString);
                }
            }

            // The caller's reference is replaced by the parsed result; the original object is not
            // edited.
            var = m_platformAdapter.UserStringToVariable(incrementedNumString, VariableType.UnknownVariable);
        }

        /// <summary>
        /// 定数デバイスのインクリメント処理
        /// </summary>
        /// <param name="beforeName">インクリメント前のデバイス番号文字列</param>
        private string IncrementConstDeviceNum(Variable var,string beforeName,int addValue)
        {
            // Returned unchanged for kinds the branches below do not recognise.
            string afterName=string.Empty;
            long deviceNo = 0;

            // Digit-group underscores are removed, so "1_000" becomes "1000" before parsing.
            string[] beforeNameList = beforeName.Split('_');
            beforeName = string.Empty;

            foreach (string str in beforeNameList)
            {
                beforeName += str;
            }

            // A leading plus sign is dropped, so "+7" parses as 7.
            if(beforeName.StartsWith("+"))
            {
                beforeName = beforeName.Substring(1);
            }

            // A plain decimal constant is summed without validation; for example, "1_000" plus 5
            // gives "1005".
            if (long.TryParse(beforeName, out deviceNo))
            {
                long add = deviceNo + addValue;
                afterName = add.ToString();
            }
            else if (DeviceSymbol.T == ((var as AbstractDevice).Symbol) || DeviceSymbol.ST == ((var as AbstractDevice).Symbol) ||
   DeviceSymbol.C == ((var as AbstractDevice).Symbol) || DeviceSymbol.SfcTR == ((var as AbstractDevice).Symbol) ||
   DeviceSymbol.CR == ((var as AbstractDevice).Symbol) || DeviceSymbol.E == ((var as AbstractDevice).Symbol))
            {
                // The prefixed forms are handled only when the owning symbol is T, ST, C, SfcTR,
                // CR or E. A K prefix is decimal; for example, "K10" plus 2 gives "K12".
                if (beforeName.StartsWith("K"))
                {
                    char kName = beforeName[0];
                    beforeName = beforeName.Substring(1);
                    long.TryParse(beforeName, out deviceNo);
                    long add = deviceNo + addValue;
                    afterName = kName.ToString() + add.ToString();
                }
                else if (beforeName.StartsWith("H"))
                {
                    // The H form is incremented by the adapter.
                    afterName = m_platformAdapter.IncrementDeviceNo(beforeName, addValue);
                }
                else if (beforeName.StartsWith("2#"))
                {
                    // Binary example: "2#101" is 5, and adding 1 gives 6, written "2#110".
                    string prefix = "2#";
                    beforeName = beforeName.Substring(2);
                    deviceNo = Convert.ToInt32(beforeName, 2);
                    long add = deviceNo + addValue;
                    // 2進数へ変換
                    afterName = prefix + Convert.ToString(add, 2);
                }
                else if (beforeName.StartsWith("8#"))
                {
                    // 8進数へ変換
                    string prefix = "8#";
                    // Octal example: "8#17" is 15, and adding 1 gives 16, written "8#20".
                    beforeName = beforeName.Substring(2);
                    deviceNo = Convert.ToInt32(beforeName, 8);
                    long add = deviceNo + addValue;
                    afterName = prefix + Convert.ToString(add, 8);
                }
                else if (beforeName.StartsWith("16#"))
                {
                    // Hexadecimal example: "16#FF" plus 1 gives "16#100", in upper case.
                    string prefix = "16#";
                    beforeName = beforeName.Substring(3);
                    deviceNo = Convert.ToInt64(beforeName, 16);
                    long add = deviceNo + addValue;
                    afterName = prefix + Convert.ToString(add, 16).ToUpper(
                        GXW3CultureInfo.CurrentCulture);
                }
                else
                {
                    // Text with none of these prefixes stays unchanged, so the check below raises
                    // when addValue is nonzero.
                    afterName = beforeName;
                }

                if ((beforeName == afterName) && (addValue != 0))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }

                // Every prefixed result is range-checked as device text.
                ValidateDevice(afterName);
            }
            else
            {
                // For other symbols, the normalised text (underscores and any plus sign removed)
                // is returned without change or error.
                afterName = beforeName;
            }

            return afterName;
        }

        /// <summary>
        /// ラベルをインクリメント
        /// </summary>
        /// <param name="var">aの変数の引数が指しているオブジェクトの値が変更されます</param>
        /// <param name="addValue">加算値</param>
        private void IncrementLabel(ref Variable var, int addValue, bool isRegistLabel)
        {
            // A defined label takes its current name from the adapter's LabelInfo.
            if (var is DefinedLabel)
            {
                // インクリメント対象外
                if (m_platformAdapter.IsNotIncrementableLabel(var))
                {
                    // Labels that the adapter excludes are left as they are, with no error.
                    return;
                }

                LabelInfo labelInfo = m_platformAdapter.GetLabelInfo((var as DefinedLabel).Id);
                string beforeName = labelInfo.Name;
                
                string afterName = IncrementLabel(beforeName, addValue);

                // Registration happens before var is replaced, so when it throws, the caller's
                // variable is still the old label.
                if (isRegistLabel)
                {
                    RegistIncrementLabel(labelInfo, afterName);
                }

                // The new name is parsed back into a variable, whether it names a label that
                // already exists or one just created.
                var = m_platformAdapter.UserStringToVariable(afterName, VariableType.UnknownVariable);
            }
            // 入力変数
            else if (var is UndefinedLabel)
            {
                // An undefined label is renamed by its own name only; no label is ever registered
                // for it.
                string beforeName = (var as UndefinedLabel).Name;
                string afterName = IncrementLabel(beforeName, addValue);
                var = m_platformAdapter.UserStringToVariable(afterName, VariableType.UnknownVariable);
            }
        }

        /// <summary>
        /// アドレス範囲のバリデーション
        /// </summary>
        /// <param name="afterName">変更後のデバイス名</param>
        private void ValidateDevice(string afterName)
        {
            // The checks run in this order and the first failure decides the error code:
            // auto-mapping area, then device number range, then bit range.
            if (m_platformAdapter.IsDeviceInAutoMappingRange(afterName))
            {
                // オートマッピングエリア侵入エラー
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_INVASION_AUTOAREA);
            }
            if (!m_platformAdapter.IsDeviceInRange(afterName, false))
            {
                // 局番範囲外
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
            }
            if (!m_platformAdapter.IsDeviceBitInRange(afterName))
            {
                // 局番範囲外
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_BITNO);
            }
        }

        /// <summary>
        /// ラベル移動
        /// </summary>
        /// <param name="labelInfo">変更前のラベル</param>
        /// <param name="afterName">変更後のラベル名</param>
        private void RegistIncrementLabel(LabelInfo labelInfo, string afterName)
        {
            // 変更後のラベルにユーザー文字列があるか調べる。
            if (m_platformAdapter.IsLabelAsUserString(afterName))
            {
                // The new name already resolves to something, so nothing is created; only a
                // defined label is compared further.
                Variable afterNameVariable = m_platformAdapter.UserStringToVariable(afterName, VariableType.UnknownVariable);

                // 変更後ラベルの場合、
                if (afterNameVariable is DefinedLabel)
                {
                    // When the existing label has the same label type, it is reused as it is and
                    // nothing is added to RegistLabelList.
                    LabelInfo afterLabelInfo = m_platformAdapter.GetLabelInfo((afterNameVariable as DefinedLabel).Id);

                    // LabelTypeが異なっていた場合、失敗
                    if (labelInfo.LabelType.Type != afterLabelInfo.LabelType.Type)
                    {
                        LDApplicationException exceptionAlreadyExist = new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_MISMATCH_DATATYPE);

                        throw exceptionAlreadyExist;
                    }
                }
            }
            else
            {
                // メンバーの場合 (添字部の文字列しかインクリメントしないので多分通らない)
                if (labelInfo is MemberLabelInfo)
                {
                    // A member label is created in the same scope, with the same type, access
                    // modifier and persistence, in the POU element given by the old label's domain
                    // id.
                    MemberLabelInfo member = (labelInfo as MemberLabelInfo);

                    ulong elementId = (member.DomainInfo.DomainId as PouId).ElementId;
                    Label label = m_platformAdapter.AddMemberLabel(member.DomainInfo.GetScope(), afterName, m_platformAdapter.GetIsAddedToLastRow(), member.LabelType, member.AccessModifier, elementId, true, member.Persistence);

                    // Only labels created here and just below end up in RegistLabelList.
                    RegistLabelList.Add(label);
                    return;
                }
                // 引数ラベルの場合
                else if (labelInfo is ArgLabelInfo)
                {
                    ArgLabelInfo argLabelInfo = (labelInfo as ArgLabelInfo);

                    // 引数TableviewPanelのラベル
                    if (argLabelInfo.DomainInfo.GetScope() == LabelScope.Local)
                    {
                        // A local argument label is created with the same type, I/O mode and
                        // persistence.
                        Label labelResult = m_platformAdapter.AddLocalArgLabel(afterName, argLabelInfo.LabelType, argLabelInfo.IoMode, argLabelInfo.Persistence);

                        RegistLabelList.Add(labelResult);

                        return;
                    }
                    else
                    {
                        // A non-local argument label cannot be created here, so this is reported
                        // as an error.
                        LDApplicationException exception = new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);

                        throw exception;
                    }
                }
                else
                {
                    // Any other label kind is reported with the same error code.
                    LDApplicationException exception = new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);

                    throw exception;
                }
            }
        }

        /// <summary>
        /// ラベルのインクリメント
        /// </summary>
        /// <param name="label">インクリメント前のラベル</param>
        /// <param name="value">インクリメントする値</param>
        /// <returns>ラベルをインクリメントした文字列</returns>
        private string IncrementLabel(string label, long value)
        {
            // Dispatches on the position setting; a setting that matches none of the three modes
            // returns the name unchanged.
            if (m_IncrementPositionSetting == ContinuePasteInformation.IncrementType.EndWithUnderlineNumber)
            {
                return IncrementLabelNameEndWithUnderlineNumber(label, value);
            }
            else if (m_IncrementPositionSetting == ContinuePasteInformation.IncrementType.NumberAtFrontPartMode)
            {
                return IncrementLabelNameFirstNum(label, value);
            }
            else if (m_IncrementPositionSetting == ContinuePasteInformation.IncrementType.NumberAtBackPartMode)
            {
                return IncrementLabelNameLastNum(label, value);
            }
            return label;
        }

        /// <summary>
        /// ラベルの末尾の"_数値"に対しインクリメント
        /// </summary>
        /// <param name="label">変換前のラベル</param>
        /// <param name="value">数値</param>
        /// <returns>変換後のラベル</returns>
        private string IncrementLabelNameEndWithUnderlineNumber(string label, long value)
        {
            // A zero increment returns the name as it is, so it is not even checked for length.
            if (0 == value)
            {
                return label;
            }
            string str = string.Empty;
            // ラベルを出現位置"_"で分割
            string[] tmpStr = label.Split('_');

            long l;
            // The segment after the last underscore is the candidate number; a name without any
            // underscore is treated as a whole, so "12" plus 1 gives "13".
            string num = tmpStr[tmpStr.Length - 1];
            // AutoNaminRule decides whether the segment is read as decimal or as hexadecimal.
            bool isstrNum = false;
            // 装置設定が10進数の場合
            if (Option.Increment_Rule_Value.IncrementRuleDec == m_platformAdapter.LabelOptionAccessor.AutoNaminRule)
            {
                // ラベルの末尾を10進数に変換できるかチェック
                if (long.TryParse(num, out l))
                {
                    isstrNum = true;
                }
            }
            else
            {
                // ラベルの末尾を16進数に変換できるかチェック
                if (long.TryParse(num, NumberStyles.HexNumber, null, out l))
                {
                    // In hexadecimal mode a segment containing a lower-case letter is not a
                    // number, so "X_ab" plus 1 takes the non-numeric branch and gives "X_ab_1".
                    isstrNum = true;
                    // 英小文字はだめ(16進数の小文字は数値に変換できてしまうので)
                    char[] chars = num.ToCharArray();
                    foreach (char i in chars)
                    {
                        // 小文字はだめ
                        if (Char.IsLower(i))
                        {
                            isstrNum = false;
                        }
                    }
                }
            }

            // 変数が10進数でも16進数でも取れる場合
            if (isstrNum)
            {
                // The new number must stay below uint.MaxValue (4294967295).
                if ((0 < value) && (uint.MaxValue <= (l + value)))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }
                // 計算する
                long numIncrement = l + value;
                // 計算結果がデバイスの番号下限値より小さい場合エラー
                if (!(0 <= numIncrement))
                {
                    // A result below zero is an error; for example, "A_2" with -3 gives -1 and
                    // raises.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
                }
                else
                {
                    // "_"を除いた部分のラベル文字列をコピーする
                    for (int i = 0; i < tmpStr.Length - 1; i++)
                    {
                        // Rebuilds the prefix with its underscores, so "A_B_9" keeps "A_B_".
                        str = str + tmpStr[i] + "_";
                    }

                    bool zeroflag = false;
                    // A segment that starts with 0 keeps its width. For example, "ABC_007" plus 1
                    // gives "ABC_008", and "ABC_099" plus 1 gives "ABC_100".
                    if (0 == num.IndexOf('0'))
                    {
                        zeroflag = true;
                    }

                    // In hexadecimal mode the number is rewritten next; for example, "X_0F" plus 1
                    // gives 16, written "10", so the result is "X_10".
                    string stringNumIncrement = numIncrement.ToString();

                    // 装置設定が16進数の場合
                    if (Option.Increment_Rule_Value.IncrementRuleHex == m_platformAdapter.LabelOptionAccessor.AutoNaminRule)
                    {
                        // 16進数へ変換
                        stringNumIncrement = Convert.ToString(numIncrement, 16);
                        // 英大文字で表す
                        stringNumIncrement = stringNumIncrement.ToUpper(
                            GXW3CultureInfo.CurrentCulture);
                    }

                    // 番号付け変数が0から始まる場合
                    if (zeroflag)
                    {
                        // Padding only adds zeros on the left; a longer result keeps its full
                        // length.
                        int lengthNum = num.Length;
                        // 変数に対して"0"を加える
                        stringNumIncrement = PaddingZero(stringNumIncrement, lengthNum); 
                    }
                    // 番号付け変数が"0"以外で始まる場合は、中間処理のままを加える
                    str += stringNumIncrement;
                }
            }
            // 変数が10進数でも16進数でも取れない場合
            else
            {
                // ラベルがNullの場合
                if (string.IsNullOrEmpty(num))
                {
                    // An empty segment (a name that ends in an underscore, or an empty name) gets
                    // the value appended, with a negative value replaced by 1. For example, "ABC_"
                    // plus 2 gives "ABC_2", and with -3 gives "ABC_1".
                    if (value < 0)
                    {
                        value = 1;
                    }

                    // ラベルにインクリメントする値を加える
                    str = label + value.ToString();
                }
                //value>0
                else if (0 < value)
                {
                    // A non-numeric segment gets a new "_n" suffix; for example, "ABC" plus 10
                    // gives "ABC_10" in decimal mode and "ABC_A" in hexadecimal mode.
                    string stringNumIncrement = "";
                    // 装置設定が16進数の場合
                    if (Option.Increment_Rule_Value.IncrementRuleHex == m_platformAdapter.LabelOptionAccessor.AutoNaminRule)
                    {
                        // 16進数へ変換
                        stringNumIncrement = Convert.ToString(value, 16);

                        // 英大文字で表す
                        stringNumIncrement = stringNumIncrement.ToUpper(
                            GXW3CultureInfo.CurrentCulture);
                        str = label + "_" + stringNumIncrement;
                    }
                    else
                    {
                        // ラベルにインクリメントする値を加える
                        str = label + "_" + value.ToString();
                    }
                }
                //value<0
                else if (value < 0)
                {
                    // A negative increment on a name without a number starts the numbering at "_1"
                    // instead of raising.
                    str = label + "_1";
                }
                //value=0
                else
                {
                    return label;
                }
            }
            
            // Only this mode checks the result against the maximum label length.
            if (str.Length > this.m_label_Max_Length)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
            }
            return str;
        }

        /// <summary>
        /// ラベルの頭文字に"数値"に対しインクリメント
        /// </summary>
        /// <param name="label">文字列</param>
        /// <param name="value">インクリメント値</param>
        /// <returns>変換後のラベル</returns>
        private string IncrementLabelNameFirstNum(string label, long value)
        {
            // Changes the first run of digits in the name; for example, "AB12C34" plus 1 gives
            // "AB13C34". A name with no digits is returned unchanged.
            Regex rx = new Regex(@"(?<=^[^0-9]*)[0-9]+");
            if (rx.IsMatch(label))
            {
                Group g = rx.Match(label).Groups[0];
                string preStr = label.Substring(0, g.Index);
                string numStr = IncrementStringNum(g.Value, value);
                string lastStr = label.Substring(g.Index + g.Length);
                return preStr + numStr + lastStr;
            }
            return label;
        }

        /// <summary>
        /// ラベルの一番後に現れる"数値"に対してインクリメント
        /// </summary>
        /// <param name="label">変換前のラベル</param>
        /// <param name="value">数値</param>
        /// <returns>変換後のラベル</returns>
        private string IncrementLabelNameLastNum(string label, long value)
        {
            // Changes the last run of digits; for example, "AB12C34" plus 1 gives "AB12C35". A
            // name with no digits is returned unchanged.
            Regex rx2 = new Regex(@"[0-9]+(?=[^0-9]*$)");
            if (rx2.IsMatch(label))
            {
                Group g = rx2.Match(label).Groups[0];
                string preStr = label.Substring(0, g.Index);
                string numStr = IncrementStringNum(g.Value, value);
                string lastStr = label.Substring(g.Index + g.Length);
                return preStr + numStr + lastStr;
            }
            return label;
        }

        /// <summary>
        /// 数値部分のインクリメント
        /// </summary>
        /// <param name="num">数値</param>
        /// <param name="value">インクリメント値</param>
        /// <returns>インクリメント後の数値</returns>
        private string IncrementStringNum(string num, long value)
        {
            long l = 0;
            // The digit run is read as decimal, whatever AutoNaminRule says.
            Int64.TryParse(num, out l);
            l += value;

            // 現在の値がadd後の値より大きくなる場合エラー(限界値まで行ったかどうか)
            if (0 > l)
            {
                // A result below zero raises; for example, "10" with -11.
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
            }

            if ((0 < value) && (uint.MaxValue <= (l + value)))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_OUTOF_DEVICE_NO);
            }
            // 変数を文字列に変換
            string str = l.ToString();
            // A run that starts with 0 keeps its width; for example, "007" plus 5 gives "012".
            if (num.IndexOf('0') == 0)
            {
                str = PaddingZero(str, num.Length);
            }
            return str;
        }

        /// <summary>
        /// Pads on the left with zeros up to length, and leaves longer strings alone; for example,
        /// "12" with length 4 gives "0012".
        /// </summary>
        private string PaddingZero(string paddingTarget, int length)
        {
            string newString = paddingTarget;
            for (int i = paddingTarget.Length; i < length; i++)
            {
                newString = "0" + newString;
            }

            return newString;
        }

        /// <summary>
        /// 拡張貼り付けのインクリメントの位置設定
        /// </summary>
        /// <param name="setting">インクリメントの位置設定</param>
        public void SetIncrementPosition(ContinuePasteInformation.IncrementType setting)
        {
            // Replaces the setting read from the adapter at construction; only label increments
            // made after this call use it.
            m_IncrementPositionSetting = setting;
        }
        #endregion

    }
}
