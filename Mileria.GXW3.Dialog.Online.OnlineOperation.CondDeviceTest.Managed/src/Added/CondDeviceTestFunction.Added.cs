/*
 * Turns a parsed variable expression into a flat list of label restore records, and checks a step
 * number against the block rule. AddLabelInfo walks the expression recursively. An instance member
 * adds its block and then its member. A modifier passes a digit count or bit number down to its
 * base. An array access writes its indices into the record its array just added. A plain label
 * adds one record with its traceability id and row. Any unsupported shape returns
 * CDE_ERROR_CODE_FAILED, and records added before that point stay in the list.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    public partial class CondDeviceTestFunction
    {
        /// <summary>
        /// The block rule of a step: the step must be the first step of its instruction
        /// (CheckStepNoCommand keeps that first step for the OVER_BRANCH message).
        /// </summary>
        private int CheckStepNoBlock(RegisterDisplayData stDisplayData, IPrgPou prgPou, ILdBody ldBody, int iStepNo, SourcePosInfo stSourcePosInfo)
        {
            // Only the command check decides the result: a false becomes OVER_BRANCH, and anything
            // else lets the step pass.
            if (!CheckStepNoCommand(prgPou, ldBody, iStepNo, stSourcePosInfo))
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_OVER_BRANCH;
            }
            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        /// <summary>
        /// The label information list of a label expression, outermost label first, one entry a
        /// label (its traceability id and row, indices, digit and bit number): the inverse of
        /// GetLabelNameByInfoList. A member written as a name (S, N) gets its row as
        /// ChangeLabelInfoListSystemStructMember sets it afterwards.
        /// </summary>
        private int MakeLabelInfoData(string strPouName, Variable cVar, out List<ST_LABEL_RESTORE_INFO_MNG> stLabelInfoList)
        {
            // The list is created before the null check, so the out parameter is assigned on every
            // path, failure included.
            stLabelInfoList = new List<ST_LABEL_RESTORE_INFO_MNG>();
            if (null == cVar)
            {
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            // The walk starts with a digit count of 0 and a bit number of -1, which are the values
            // a record keeps when no modifier sets them.
            return AddLabelInfo(cVar, stLabelInfoList, 0, -1);
        }

        private int AddLabelInfo(Variable cVar, List<ST_LABEL_RESTORE_INFO_MNG> stLabelInfoList, byte ucBitDigit, sbyte cBitSpecific)
        {
            if (cVar is InstanceMember)
            {
                InstanceMember member = (InstanceMember)cVar;
                // The block gets the digit count but no bit number, and the member gets the bit
                // number with a digit count of 0. For example, a DotsConst of 3 around
                // block.member arrives here with cBitSpecific 3, so the block record gets -1 and
                // the member record gets 3.
                int iErr = AddLabelInfo(member.Block, stLabelInfoList, ucBitDigit, -1);
                if (0 != iErr)
                {
                    // An error from the block stops the walk before the member is added.
                    return iErr;
                }
                return AddLabelInfo(member.Member, stLabelInfoList, 0, cBitSpecific);
            }
            if (cVar is ModifiedVariable)
            {
                ModifiedVariable modified = (ModifiedVariable)cVar;
                // A KsConst replaces the digit count and a DotsConst replaces the bit number. Each
                // is cast to byte or sbyte and passed down, so it lands on the record that the
                // base adds.
                if (modified.Modifier is KsConst)
                {
                    return AddLabelInfo(modified.Base, stLabelInfoList, (byte)((KsConst)modified.Modifier).Value, cBitSpecific);
                }
                if (modified.Modifier is DotsConst)
                {
                    return AddLabelInfo(modified.Base, stLabelInfoList, ucBitDigit, (sbyte)((DotsConst)modified.Modifier).Value);
                }
                // Any other modifier kind fails.
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            if (cVar is ArrayMember)
            {
                ArrayMember array = (ArrayMember)cVar;
                // The array variable is added first so that its record is the last list entry when
                // the indices are written below.
                int iErr = AddLabelInfo(array.Array, stLabelInfoList, ucBitDigit, cBitSpecific);
                if (0 != iErr)
                {
                    return iErr;
                }
                // One to three indices are accepted. Null, none or more than three return failure
                // after the array's record is already in the list.
                if (null == array.Indices || 0 == array.Indices.Length || 3 < array.Indices.Length)
                {
                    return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                }
                // There are always three slots, so unused dimensions stay 0. For example, an
                // access with indices 4 and 7 gives a count of 2 and indices 4, 7 and 0.
                long[] indices = new long[3];
                for (int i = 0; i < array.Indices.Length; i++)
                {
                    if (!GetConstIndex(array.Indices[i], out indices[i]))
                    {
                        return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
                    }
                }
                // The fields are written on the element read from the list, and it is not stored
                // back, so this depends on the record type being a class.
                ST_LABEL_RESTORE_INFO_MNG last = stLabelInfoList[stLabelInfoList.Count - 1];
                last.ucArrayIndexCount = (byte)array.Indices.Length;
                last.llFirstArrayIndex = indices[0];
                last.llSecondArrayIndex = indices[1];
                last.llThirdArrayIndex = indices[2];
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
            }

            // A leaf variable: the record is reset by InitLabelRestoreInfo and then takes the
            // digit count and bit number that reached this call.
            ST_LABEL_RESTORE_INFO_MNG stLabelInfo = new ST_LABEL_RESTORE_INFO_MNG();
            InitLabelRestoreInfo(stLabelInfo);
            stLabelInfo.ucBitDigit = ucBitDigit;
            stLabelInfo.cBitSpecific = cBitSpecific;
            DefinedLabel label = cVar as DefinedLabel;
            // A traceability id is copied as it is. An element id, in the next branch, is
            // converted through a translator context created for that label.
            if (null != label && label.Id is LabelTraceabilityId)
            {
                LabelTraceabilityId id = (LabelTraceabilityId)label.Id;
                stLabelInfo.ullTraceabilityId = id.TraceabilityID;
                stLabelInfo.lRowId = id.RowId;
            }
            else if (null != label && label.Id is LabelId)
            {
                LabelId id = (LabelId)label.Id;
                TranslatorContext transContext = new EntityTranslatorContext();
                stLabelInfo.ullTraceabilityId = transContext.ElementIdToTraceabilityId(id.ElementId);
                stLabelInfo.lRowId = id.RowId;
            }
            else if ("S" == cVar.ToString() || "N" == cVar.ToString())
            {
                // A system structure member; its id and row are set by
                // ChangeLabelInfoListSystemStructMember from the name.
                stLabelInfo.lRowId = ("S" == cVar.ToString()) ? 1 : 3;
            }
            else
            {
                // A leaf that is neither a known label kind nor S or N fails, and no record is
                // added for it.
                return (int)CondDeviceErrorCode.CDE_ERROR_CODE_FAILED;
            }
            stLabelInfoList.Add(stLabelInfo);
            return (int)CondDeviceErrorCode.CDE_ERROR_CODE_SUCCESS;
        }

        private static bool GetConstIndex(Variable index, out long lValue)
        {
            lValue = 0;
            // The index is read through reflection from a field named Value, and only when the
            // index is an AbstractDevice; any other index fails.
            System.Reflection.FieldInfo field = (null == index) ? null : index.GetType().GetField("Value");
            if (null == field || !(index is AbstractDevice))
            {
                return false;
            }
            try
            {
                // Only these three exception types are caught. Each one makes the method return
                // false with lValue left at 0.
                lValue = Convert.ToInt64(field.GetValue(index));
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
}
