/*
 * Rebuilds ladder variable expressions so that array subscripts become constant top indices, and
 * fills the dynamic label lists used to monitor DWORD and QWORD values. The GetTopIndicesOfArray
 * overloads recurse through member, array and modifier nodes. They take the outermost array's top
 * indices from the label info itself and the top indices of arrays inside member chains from its
 * nest elements. Each of the two list builders first resolves a monitor value into a label info.
 * It then turns the rewritten variable into a user string, optionally prefixed with the monitored
 * FB instance path, and looks up per-level data offsets. Values that cannot be resolved become
 * name-only placeholder entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

//パターン
using DeviceDefType = System.UInt32;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
	/// <summary>
	/// プラットフォームコントローラへのインターフェースをまとめたクラス
	/// </summary>
	public partial class PlatformAdapter : IDisposable
	{
        /// <summary>
        /// 配列部分に定数表現ではない場合インデックスをSTDEVICESTRUCTURE_INFO構造体から取得する。
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="stDynamicLabelInfo"></param>
        /// <returns></returns>
        private Variable GetTopIndicesOfArray(Variable variable, STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo)
        {
            Variable ret;

            // A top-level InstanceMember starts the nest walk at count 0 against stNestElement. A
            // top-level ArrayMember takes its top indices from the label info's own lArrayTop
            // fields instead.
            if (variable is InstanceMember)
            {
                ret = GetTopIndicesOfArray(variable as InstanceMember, stDynamicLabelInfo.stNestElement, 0);
            }
            else if (variable is ArrayMember)
            {
                ret = GetTopIndicesOfArray(variable as ArrayMember, stDynamicLabelInfo, 0);
            }
            else if (variable is ModifiedVariable)
            {
                // The base is rewritten first and then wrapped again with the same Modifier, so
                // the modifier is kept around the rebuilt expression.
                ModifiedVariable div = variable as ModifiedVariable;
                ret = GetTopIndicesOfArray(div.Base, stDynamicLabelInfo);
                ret = new ModifiedVariable(ret, div.Modifier);
            }
            else
            {
                // Variables with no member, array or modifier node are returned as the same
                // instance, with nothing to rewrite.
                ret = variable;
            }

            return ret;
        }

        /// <summary>
        /// ネスト部分に定数表現ではない場合インデックスをSTDEVICESTRUCTURE_INFO構造体から取得する。
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="stNestElement"></param>
        /// <param name="nestCount"></param>
        /// <returns></returns>
        private Variable GetTopIndicesOfArray(InstanceMember variable, List<STDEVICESTRUCTURE_INFO> stNestElement, int nestCount)
        {
            // Each step down the Block chain adds 1 to nestCount. In a.b.c, for example, the call
            // for .c runs at count 0, the node a.b at count 1 and a at count 2. Blocks further
            // from the leaf therefore get larger counts.
            Variable block = variable.Block;
            Variable newBlock;

            if (block is InstanceMember)
            {
                newBlock = GetTopIndicesOfArray(block as InstanceMember, stNestElement, nestCount + 1);
            }
            else if (block is ArrayMember)
            {
                newBlock = GetTopIndicesOfArray(block as ArrayMember, stNestElement, nestCount + 1);
            }
            else if (block is ModifiedVariable)
            {
                newBlock = GetTopIndicesOfArray(block as ModifiedVariable, stNestElement, nestCount + 1);
            }
            else
            {
                newBlock = block;
            }

            // Only the block is rebuilt and the member is reused, so a new InstanceMember is
            // returned and the input object is left untouched.
            return new InstanceMember(newBlock, variable.Member);
        }

        /// <summary>
        /// 配列部分に定数表現ではない場合インデックスをSTDEVICESTRUCTURE_INFO構造体から取得する。
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="stDynamicLabelInfo"></param>
        /// <param name="nestCount"></param>
        /// <returns></returns>
        private Variable GetTopIndicesOfArray(ArrayMember variable, STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo, int nestCount)
        {
            Variable array = variable.Array;
            Variable newArray;
            // The new index array has the same length as the original. orgIndexs and newIndexs
            // refer to this one array.
            Variable[] orgIndexs = new Domain.Managed.Lang.KConst32S[variable.Indices.Length], newIndexs = orgIndexs;

            if (array is InstanceMember)
            {
                // nestCount is passed on unchanged, because the InstanceMember overload adds 1
                // itself when it descends into its block.
                newArray = GetTopIndicesOfArray(array as InstanceMember, stDynamicLabelInfo.stNestElement, nestCount);
            }
            else
            {
                newArray = array;
            }
            
            // A dimension is replaced only when its array count is nonzero and the expression has
            // that many subscripts. For example, with ulArrayCount1 = 5, lArrayTop1 = 2 and two
            // subscripts, index 0 becomes the constant 2 with Text "2", and index 1 is set only if
            // ulArrayCount2 is nonzero.
            if (stDynamicLabelInfo.ulArrayCount1 != 0 && 1 <= newIndexs.Length)
            {
                newIndexs[0] = new Domain.Managed.Lang.KConst32S((short)stDynamicLabelInfo.lArrayTop1)
                { Text = stDynamicLabelInfo.lArrayTop1.ToString() };
            }
            if (stDynamicLabelInfo.ulArrayCount2 != 0 && 2 <= newIndexs.Length)
            {
                newIndexs[1] = new Domain.Managed.Lang.KConst32S((short)stDynamicLabelInfo.lArrayTop2)
                { Text = stDynamicLabelInfo.lArrayTop2.ToString() };
            }
            if (stDynamicLabelInfo.ulArrayCount3 != 0 && 3 <= newIndexs.Length)
            {
                newIndexs[2] = new Domain.Managed.Lang.KConst32S((short)stDynamicLabelInfo.lArrayTop3)
                { Text = stDynamicLabelInfo.lArrayTop3.ToString() };
            }

            // The result is a new ArrayMember built over the rewritten base with the constant
            // indices.
            return new ArrayMember(newArray, newIndexs);
        }

        /// <summary>
        /// Handles arrays reached inside a member chain. Their top indices come from the nest
        /// element that nestCount selects, not from the label info's own array fields.
        /// </summary>
        private Variable GetTopIndicesOfArray(ArrayMember variable, List<STDEVICESTRUCTURE_INFO> stNestElement, int nestCount)
        {
            Variable array = variable.Array;
            Variable newArray;
            Variable[] orgIndexs = new Domain.Managed.Lang.KConst32S[variable.Indices.Length], newIndexs = orgIndexs;

            if (array is InstanceMember)
            {
                newArray = GetTopIndicesOfArray(array as InstanceMember, stNestElement, nestCount);
            }
            else
            {
                newArray = array;
            }

            // A count larger than the number of nest elements cannot be mapped to any element and
            // raises PROGRAMMING_ERROR.
            if (stNestElement.Count < nestCount)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Elements are counted from the end of the list. With Count = 3, nestCount 1 selects
            // index 2 and nestCount 3 selects index 0. Prepending instance elements at the front
            // therefore does not shift which element a given depth reads.
            STDEVICESTRUCTURE_INFO stDeviceStructureInfo = stNestElement[stNestElement.Count - nestCount];

            // Applies the same per-dimension rule as the label-info overload, using this nest
            // element's counts and top indices.
            if (stDeviceStructureInfo.ulArrayCount1 != 0 && 1 <= newIndexs.Length)
            {
                newIndexs[0] = new Domain.Managed.Lang.KConst32S((short)stDeviceStructureInfo.lArrayTop1)
                { Text = stDeviceStructureInfo.lArrayTop1.ToString() };
            }
            if (stDeviceStructureInfo.ulArrayCount2 != 0 && 2 <= newIndexs.Length)
            {
                newIndexs[1] = new Domain.Managed.Lang.KConst32S((short)stDeviceStructureInfo.lArrayTop2)
                { Text = stDeviceStructureInfo.lArrayTop2.ToString() };
            }
            if (stDeviceStructureInfo.ulArrayCount3 != 0 && 3 <= newIndexs.Length)
            {
                newIndexs[2] = new Domain.Managed.Lang.KConst32S((short)stDeviceStructureInfo.lArrayTop3)
                { Text = stDeviceStructureInfo.lArrayTop3.ToString() };
            }

            return new ArrayMember(newArray, newIndexs);
        }

        /// <summary>
        /// A modifier adds no nest level, so the base is rewritten with the same nestCount.
        /// </summary>
        private Variable GetTopIndicesOfArray(ModifiedVariable variable, List<STDEVICESTRUCTURE_INFO> stNestElement, int nestCount)
        {
            Variable block = variable.Base;
            Variable newBlock;

            if (block is InstanceMember)
            {
                newBlock = GetTopIndicesOfArray(block as InstanceMember, stNestElement, nestCount);
            }
            else if (block is ArrayMember)
            {
                newBlock = GetTopIndicesOfArray(block as ArrayMember, stNestElement, nestCount);
            }
            else if (block is ModifiedVariable)
            {
                newBlock = GetTopIndicesOfArray(block as ModifiedVariable, stNestElement, nestCount);
            }
            else
            {
                newBlock = block;
            }

            // The original Modifier is wrapped around the rewritten base.
            return new ModifiedVariable(newBlock, variable.Modifier);
        }

        /// <summary>
        /// For each DWORD monitor value, appends at most one entry to dwordLabelList: a full
        /// dynamic label entry, or a name-only placeholder. The caller's list is extended, never
        /// cleared.
        /// </summary>
        private void GetMonitorDwordDynamicLabelDeviceList(IEnumerable<MonitorValue> registTragets, ref List<STDYNAMIC_LABEL_INFOEX> dwordLabelList)
        {
            foreach (MonitorValue monitorValue in registTragets.Where(e => DeviceDataType.DWORD == e.DeviceDataType))
            {
                //ラベルがFBか確認が可能かどうか
                bool isMonitorFBStatus = false;
                //LabelMonitorかどうか
                bool isSelfMonitor = false;
                //FBのときのModuleIDが配列になる
                List<STDEVICESTRUCTURE_INFO> stInstanceElements = new List<STDEVICESTRUCTURE_INFO>();
                // Runs once per value with the same m_elementID. It fills stInstanceElements and
                // isMonitorFBStatus, and a false result sends the value straight to the
                // placeholder path.
                bool ret = GetMonitorFBInfoForDynamicLabel(m_elementID, ref stInstanceElements, ref isMonitorFBStatus);

                //モニタしようとしているラベルが登録済みかどうか確認する
                List<string> assignedVariableNameList = new List<string>();
                // Collects the names of plain entries, those with no first-dimension array count
                // and no nest elements. The list is rebuilt on every iteration, so placeholders
                // added for earlier values stop the same AssignedDevice from being added twice.
                foreach (STDYNAMIC_LABEL_INFOEX monitoredDynamicLabel in dwordLabelList)
                {
                    if (1 > monitoredDynamicLabel.ulArrayCount1 && 0 >= monitoredDynamicLabel.stNestElement.Count)
                    {
                        assignedVariableNameList.Add(monitoredDynamicLabel.szName);
                    }
                }

                if (ret)
                {
                    STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                    InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);

                    // Fills stDynamicLabelInfo0 and isSelfMonitor from the variable. A false
                    // result also leads to a placeholder.
                    if (GetDynamicLabelInfoEX(monitorValue.Variable, monitorValue.Variable, ref stDynamicLabelInfo0, ref isSelfMonitor))
                    {
                        //Monitor状態確認 or 自局ラベル確認
                        if (isSelfMonitor || isMonitorFBStatus)
                        {
                            // Inside a monitored FB instance, the instance levels are put in front
                            // of the label's own nest elements, and lNest grows by the same number
                            // so it still matches the list.
                            if (0 < stInstanceElements.Count && IsFBPouLocalLabel(monitorValue.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                stDynamicLabelInfo0.stNestElement.InsertRange(0, stInstanceElements);
                                stDynamicLabelInfo0.lNest += stInstanceElements.Count;
                            }

                            // The modify code is taken from the original variable, not from the
                            // rewritten copy.
                            stDynamicLabelInfo0.ucModify = GetUcModifyFromVariable(monitorValue.Variable);

                            //パターン
                            Variable variable = (Variable)monitorValue.Variable.Clone();

                            //配列内部のオフセット値を求めるためのList
                            //indexで渡せば配列サイズ取得もできるのでどれでも。
                            List<DeviceDefType> labelOffsetList = new List<uint>(1);

                            //自局だった場合はその局のIDを渡すのは他局と一緒
                            UInt64 moduleID = (GetHeaderId(m_elementID) as PouId).ElementId;

                            // The rewrite uses stDynamicLabelInfo0 after the instance levels were
                            // prepended. The resulting user string names the array's top element,
                            // for example arr[i] becoming arr[lArrayTop1], and serves as the
                            // lookup key for GetInstanceDataOffset.
                            Variable tgt = GetTopIndicesOfArray(variable, stDynamicLabelInfo0);
                            string userString = VariableToUserString(tgt, false);

                            // The type is read from the original variable. It decides both the
                            // shift here and the offset scaling further down.
                            VariableType vt = GetVariableTypeWithSystemStruct(monitorValue.Variable);
                            if (VariableType.cDoubleWord == vt
                                || VariableType.cLReal == vt
                                || VariableType.cLWord == vt)
                            {
                                //パターン（他局モニタラベルもパターン：LabelMonitor用）
                                GetShiftedStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                                // For double-word, LReal and LWord labels, the entry is shifted
                                // and then reported with the word label type.
                                stDynamicLabelInfo0.ulDataType = VariableTypeToEasysocketDefLabelType(VariableType.cWord);
                            }

                            //LabelMonitorの場合は別途で指定した情報から必要な情報を算出する
                            if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                // When an instance name is being monitored, offsets are looked up
                                // under the body given by m_monitoringBodyId instead of the
                                // current element.
                                moduleID = (GetHeaderId(m_monitoringBodyId) as PouId).ElementId;
                            }
                            // Builds a dotted instance prefix for FB-local labels so that the
                            // lookup key is the label's full path from the monitored instance.
                            if (IsFBPouLocalLabel(monitorValue.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                string[] monitoringInstanceList = m_monitoringInstanceName.Split(new[] { '.' });
                                string monitoringInstanceName = "";
                                // The prefix is built only when the number of dot-separated
                                // segments equals the number of instance elements. Otherwise it
                                // stays empty and userString is used unchanged.
                                if (monitoringInstanceList.Length == stInstanceElements.Count)
                                {
                                    for (int i = 0; i < monitoringInstanceList.Length; ++i)
                                    {
                                        string nestValue = "";
                                        // Each segment is parsed into a variable and converted
                                        // back to its nest string before array subscripts are
                                        // added.
                                        GetNestStringFromVariable(UserStringToVariable(monitoringInstanceList[i], VariableType.cBool), ref nestValue);
                                        
                                        // Subscripts are appended in nested order: the second only
                                        // if the first count is nonzero, the third only if the
                                        // second is too. For example, a segment whose element has
                                        // ulArrayCount1 nonzero, lArrayTop1 = 1 and ulArrayCount2
                                        // = 0 gets "[1]" appended.
                                        if (0 != stInstanceElements[i].ulArrayCount1)
                                        {
                                            nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop1.ToString() + "]";
                                            if (0 != stInstanceElements[i].ulArrayCount2)
                                            {
                                                nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop2.ToString() + "]";
                                                if (0 != stInstanceElements[i].ulArrayCount3)
                                                {
                                                    nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop3.ToString() + "]";
                                                }
                                            }
                                        }

                                        // Every segment is followed by a dot, so the prefix joins
                                        // directly onto userString.
                                        monitoringInstanceName = monitoringInstanceName + nestValue + ".";
                                    }
                                }

                                userString = monitoringInstanceName + userString;
                            }

                            //複数オフセットが必要なものは -1
                            if (m_labelReferenceDataCtrl.GetInstanceDataOffset(moduleID, userString, out labelOffsetList))
                            {
                                // infoList is the same list object as the entry's stNestElement,
                                // so the writes below change the entry that is added to
                                // dwordLabelList.
                                List<STDEVICESTRUCTURE_INFO> infoList = stDynamicLabelInfo0.stNestElement;
                                // The loop stops at the shorter of the two lists. Extra offsets
                                // are ignored, and extra nest elements keep the offset they
                                // already had.
                                for (int i = 0; (i < labelOffsetList.Count) && (i < infoList.Count); ++i)
                                {
                                    // The raw offset for this nest level, before the type-based
                                    // scaling below.
                                    uint dataOffset = (uint)labelOffsetList[i];
									// Scaling applies only when the label name does not contain
									// AutoAssingedChar. In that case the raw offset is multiplied
									// by 4 for LReal and LWord, and by 2 for DoubleWord. For
									// example, a DoubleWord offset of 3 becomes 6 and an LReal
									// offset of 3 becomes 12.
									if (-1 == stDynamicLabelInfo0.szName.IndexOf(AutoAssingedChar))
									{
                                        //int配列のオフセット加算
                                        if (VariableType.cLReal == vt || VariableType.cLWord == vt)
                                        {
                                            dataOffset = (uint)(dataOffset * 4);
                                        }
                                        else if (VariableType.cDoubleWord == vt)
                                        {
                                            dataOffset = (uint)(dataOffset * 2);
                                        }
									}
                                    // The element is taken out, changed and stored back, so the
                                    // new offset reaches the list even when the indexer returns a
                                    // copy.
                                    STDEVICESTRUCTURE_INFO work = infoList[i];
                                    work.ulDataOffset = dataOffset;
                                    infoList[i] = work;
                                }
                            }
                            
                            // Only this path marks the value as dynamically monitored.
                            dwordLabelList.Add(stDynamicLabelInfo0);
                            monitorValue.IsDynamicMonitor = true;
                        }
                        else
                        {
                            //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                            if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                            {
                                // A fresh initialized info that carries only the display name. Any
                                // data from the failed resolution is discarded.
                                stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                                InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                                //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                                stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                                dwordLabelList.Add(stDynamicLabelInfo0);
                            }
                        }
                    }
                    else
                    {
                        //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                        if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                        {
                            // Same placeholder as above, used when GetDynamicLabelInfoEX fails.
                            stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                            InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                            //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                            stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                            dwordLabelList.Add(stDynamicLabelInfo0);
                        }
                    }
                }
                else
                {
                    //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                    if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                    {
                        // Same placeholder, used when the FB information could not be obtained.
                        STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                        InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                        //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                        stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                        dwordLabelList.Add(stDynamicLabelInfo0);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the DWORD flow for QWORD values, except that there is no shift to the word type
        /// and no scaling. Offsets are stored exactly as the lookup returns them.
        /// </summary>
        private void GetMonitorQwordDynamicLabelDeviceList(IEnumerable<MonitorValue> registTragets, ref List<STDYNAMIC_LABEL_INFOEX> qwordLabelList)
        {
            foreach (MonitorValue monitorValue in registTragets.Where(e => DeviceDataType.QWORD == e.DeviceDataType))
            {
                //ラベルがFBか確認が可能かどうか
                bool isMonitorFBStatus = false;
                //LabelMonitorかどうか
                bool isSelfMonitor = false;
                //FBのときのModuleIDが配列になる
                List<STDEVICESTRUCTURE_INFO> stInstanceElements = new List<STDEVICESTRUCTURE_INFO>();
                // As in the DWORD flow, a false result leaves only the placeholder path.
                bool ret = GetMonitorFBInfoForDynamicLabel(m_elementID, ref stInstanceElements, ref isMonitorFBStatus);

                //モニタしようとしているラベルが登録済みかどうか確認する
                List<string> assignedVariableNameList = new List<string>();
                // Names of plain entries already in qwordLabelList, checked so the same
                // AssignedDevice gets only one placeholder.
                foreach (STDYNAMIC_LABEL_INFOEX monitoredDynamicLabel in qwordLabelList)
                {
                    if (1 > monitoredDynamicLabel.ulArrayCount1 && 0 >= monitoredDynamicLabel.stNestElement.Count)
                    {
                        assignedVariableNameList.Add(monitoredDynamicLabel.szName);
                    }
                }

                if (ret)
                {
                    STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                    InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);

                    if (GetDynamicLabelInfoEX(monitorValue.Variable, monitorValue.Variable, ref stDynamicLabelInfo0, ref isSelfMonitor))
                    {
                        //Monitor状態確認 or 自局ラベル確認
                        if (isSelfMonitor || isMonitorFBStatus)
                        {
                            // Prepends the instance levels and keeps lNest in step with the nest
                            // list, as in the DWORD flow.
                            if (0 < stInstanceElements.Count && IsFBPouLocalLabel(monitorValue.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                stDynamicLabelInfo0.stNestElement.InsertRange(0, stInstanceElements);
                                stDynamicLabelInfo0.lNest += stInstanceElements.Count;
                            }

                            stDynamicLabelInfo0.ucModify = GetUcModifyFromVariable(monitorValue.Variable);

                            //パターン
                            Variable variable = (Variable)monitorValue.Variable.Clone();

                            //配列内部のオフセット値を求めるためのList
                            //indexで渡せば配列サイズ取得もできるのでどれでも。
                            List<DeviceDefType> labelOffsetList = new List<uint>(1);

                            //自局だった場合はその局のIDを渡すのは他局と一緒
                            UInt64 moduleID = (GetHeaderId(m_elementID) as PouId).ElementId;

                            // The offset lookup key is the expression rewritten with top indices,
                            // taken after the instance levels were prepended.
                            Variable tgt = GetTopIndicesOfArray(variable, stDynamicLabelInfo0);
                            string userString = VariableToUserString(tgt, false);

                            //LabelMonitorの場合は別途で指定した情報から必要な情報を算出する
                            if (!string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                // The offset lookup switches to the monitored body when an
                                // instance name is set.
                                moduleID = (GetHeaderId(m_monitoringBodyId) as PouId).ElementId;
                            }
                            if (IsFBPouLocalLabel(monitorValue.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
                            {
                                string[] monitoringInstanceList = m_monitoringInstanceName.Split(new[] { '.' });
                                string monitoringInstanceName = "";
                                // The prefix is added only when the segment count matches the
                                // instance elements. Otherwise the key has no prefix.
                                if (monitoringInstanceList.Length == stInstanceElements.Count)
                                {
                                    for (int i = 0; i < monitoringInstanceList.Length; ++i)
                                    {
                                        string nestValue = "";
                                        GetNestStringFromVariable(UserStringToVariable(monitoringInstanceList[i], VariableType.cBool), ref nestValue);

                                        // Subscripts are nested: a later dimension is written only
                                        // if every earlier count is nonzero.
                                        if (0 != stInstanceElements[i].ulArrayCount1)
                                        {
                                            nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop1.ToString() + "]";
                                            if (0 != stInstanceElements[i].ulArrayCount2)
                                            {
                                                nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop2.ToString() + "]";
                                                if (0 != stInstanceElements[i].ulArrayCount3)
                                                {
                                                    nestValue = nestValue + "[" + stInstanceElements[i].lArrayTop3.ToString() + "]";
                                                }
                                            }
                                        }

                                        // The trailing dot lets the prefix join directly onto
                                        // userString.
                                        monitoringInstanceName = monitoringInstanceName + nestValue + ".";
                                    }
                                }

                                userString = monitoringInstanceName + userString;
                            }

                            //複数オフセットが必要なものは -1
                            if (m_labelReferenceDataCtrl.GetInstanceDataOffset(moduleID, userString, out labelOffsetList))
                            {
                                // Writes go into the entry's own nest list, which is shared by
                                // reference.
                                List<STDEVICESTRUCTURE_INFO> infoList = stDynamicLabelInfo0.stNestElement;
                                for (int i = 0; (i < labelOffsetList.Count) && (i < infoList.Count); ++i)
                                {
                                    // No type-based scaling happens here, unlike in the DWORD
                                    // flow.
                                    uint dataOffset = (uint)labelOffsetList[i];
                                    // Taken out, updated and stored back so the offset is kept in
                                    // the list.
                                    STDEVICESTRUCTURE_INFO work = infoList[i];
                                    work.ulDataOffset = dataOffset;
                                    infoList[i] = work;
                                }
                            }

                            // Only fully resolved values are flagged as dynamically monitored.
                            qwordLabelList.Add(stDynamicLabelInfo0);
                            monitorValue.IsDynamicMonitor = true;
                        }
                        else
                        {
                            //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                            if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                            {
                                // Name-only placeholder, skipped when the name is already
                                // registered.
                                stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                                InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                                //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                                stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                                qwordLabelList.Add(stDynamicLabelInfo0);
                            }
                        }
                    }
                    else
                    {
                        //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                        if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                        {
                            // Placeholder for a value whose label info could not be resolved.
                            stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                            InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                            //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                            stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                            qwordLabelList.Add(stDynamicLabelInfo0);
                        }
                    }
                }
                else
                {
                    //Monitor対象ではなかったものを現在変数名で登録がないか検査して初期化したものをリストに入れる
                    if (!assignedVariableNameList.Contains(monitorValue.AssignedDevice))
                    {
                        // Placeholder for a value whose FB information was unavailable.
                        STDYNAMIC_LABEL_INFOEX stDynamicLabelInfo0 = new STDYNAMIC_LABEL_INFOEX();
                        InitializeStDynamicLabelInfoEX(ref stDynamicLabelInfo0);
                        //表示デバイス名を登録する。（現在登録されているものがあればそれについて初期化できないので新規に作成して登録）
                        stDynamicLabelInfo0.szName = monitorValue.AssignedDevice;
                        qwordLabelList.Add(stDynamicLabelInfo0);
                    }
                }
            }
        }
	}
}
