/*
 * Provides ladder-editor helpers that look up assigned comments for labels, array elements, bits
 * and instance members, decide whether two operand variables differ as labels, expand one device
 * into a run of consecutive device names, and query project elements such as LD bodies, IST blocks
 * and read-only state. GetEditComment and GetDataLengthForStringLabel resolve a variable through
 * GetLabelInfo, then query label reference data by the label's element id and a name string.
 * CheckLabelCompare and CheckLabelChangeConst walk two variable trees in parallel through array,
 * instance-member and bit/word parts, and stop at the first part that decides the answer.
 * GetIncrementedDeviceNames keeps a per-device list in m_IncrementedDeviceNames that grows across
 * calls, and uses IncreaseAddress, which opens and disposes a device analyzer on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using System.Diagnostics;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using System.Text.RegularExpressions;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Standard.Managed.Globalization;


using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter: IDisposable
    {
        /// <summary>
        /// Builds the text key the label controller expects for a variable and returns that key's
        /// assigned comment. The key is the label name, with an index list and/or a hex bit suffix
        /// as the variable shape requires. Returns null when no controller is available or the
        /// shape is not handled.
        /// </summary>
        public string GetEditComment(CompoundVariable variable)
        {
            Mileria.GXW3.Controller.ReferenceData.Managed.Label.ILabelReferenceDataController ldLabelController = null;
            // A new service provider is created on every call, so the controller is fetched again
            // each time.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            provider.ProvideService(out ldLabelController);
            if (ldLabelController == null)
            {
                return null;
            }
            // This array-member-with-bit case must be tested before the general bit case below,
            // which would also match it but would then use the ArrayMember itself as the label.
            if (variable is ModifiedVariable && (variable as ModifiedVariable).Modifier is DotsConst && (variable as ModifiedVariable).Base is ArrayMember)
            {
                Variable labelTmp = ((variable as ModifiedVariable).Base as ArrayMember).Array;
                LabelInfo info = GetLabelInfo(labelTmp);
                // Each index is rendered as user text and the results are joined with commas, so
                // indices 1 and J give "1,J".
                string subscription = string.Join(",", (((variable as ModifiedVariable).Base as ArrayMember).Indices).Select(indice => { return VariableToUserString(indice, false); }));
                int bitPosition = ((variable as ModifiedVariable).Modifier as DotsConst).Value;
                var labelId = (info.LabelId as LabelId);
                // The bit position is written as uppercase hex with no padding, so label Arr,
                // indices 1,2 and bit 10 give the key "Arr[1,2].A".
                var param = info.Name + "[" + subscription + "]." + bitPosition.ToString("X");
                return ldLabelController.SeeAssignedComment(labelId.ElementId, param);
            }
            else if (variable is ModifiedVariable && (variable as ModifiedVariable).Modifier is DotsConst)
            {
                Variable labelTmp = (variable as ModifiedVariable).Base;
                LabelInfo info = GetLabelInfo(labelTmp);
                int bitPosition = ((variable as ModifiedVariable).Modifier as DotsConst).Value;
              
                // When no label info is found, this branch falls through to the final return null.
                if (info != null)
                {
                    var labelId = (info.LabelId as LabelId);
                    // For a plain label with a bit, e.g. Flags and bit 15, the key is "Flags.F".
                    var param = info.Name + "." + bitPosition.ToString("X");
                    return ldLabelController.SeeAssignedComment(labelId.ElementId, param);
                }
            }
            else if (variable is ArrayMember)
            {
                Variable labelTmp = (variable as ArrayMember).Array;
                LabelInfo info = GetLabelInfo(labelTmp);
                string subscription = string.Join(",", (((variable as ArrayMember).Indices).Select(indice => { return VariableToUserString(indice, false); })));
                var labelId = (info.LabelId as LabelId);
                var param = info.Name + "[" + subscription + "]";
                return ldLabelController.SeeAssignedComment(labelId.ElementId, param);
            }
            else if (variable is InstanceMember){
                  // The whole instance member goes to GetLabelInfo, and only the resolved label
                  // name is used as the key, with no member path added.
                  LabelInfo info = GetLabelInfo(variable); 
                  var labelId = (info.LabelId as LabelId);
                  var param = info.Name;
                return ldLabelController.SeeAssignedComment(labelId.ElementId, param);
            }
            return null;
        }


        /// <summary>
        /// Looks up the comment assigned to the user text of var under the given label element.
        /// Returns null when the controller is unavailable, and an empty string when the variable
        /// cannot be rendered as text.
        /// </summary>
        public string GetlabelCommnetForFB(LabelId labelId, Variable var)
        {
            Mileria.GXW3.Controller.ReferenceData.Managed.Label.ILabelReferenceDataController ldLabelController = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            provider.ProvideService(out ldLabelController);
            if (ldLabelController == null)
            {
                return null;
            }
            String LabelStr = VariableToUserString(var, false);
            String CommentStr = "";
     
            if (LabelStr != null)
            {
                // The key here is the full user text of the variable, not a name built from label
                // info as in GetEditComment.
                CommentStr = ldLabelController.SeeAssignedComment(labelId.ElementId, LabelStr);
            }
            return CommentStr;
        }

        /// <summary>
        /// Finds the user-functions mainframe under the User root. Returns null when the root is
        /// missing or its first Mainframe-type descendant does not implement IMainframe.
        /// </summary>
        public IMainframe GetUserFunctionsMainframe()
        {
            IRoot root = m_provider.FindRoot(User);
            if (root == null)
            {
                return null;
            }

            IElement mineElement = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe);
            if (!(mineElement is IMainframe))
            {
                return null;
            }

            return mineElement as IMainframe;
        }

        /// <summary>
        /// Posts the message named WM_USER_DEFINED_FBFUN to the current process's main window.
        /// Failures are shown to the user through LDEditorErrorMessage and not passed to the
        /// caller.
        /// </summary>
        public void RequestUndefinedFbFunMsgToMainFrame()
        {          
      　    int WM_USER_DEFINED_FBFUN = 0x8515;
            try
            {
                try
                {
                    // SendMessage blocks until the main window has handled the message.
                    int iRet = SendMessage(Process.GetCurrentProcess().MainWindowHandle, WM_USER_DEFINED_FBFUN, 0, 0);
                }
                catch
                {
                    // Any exception from getting the window handle or sending the message is
                    // replaced by a programming-error LDSystemException, which the outer handler
                    // below shows.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
            catch (OutOfMemoryException error)
            {
                // Exceptions of the three types caught here end as an on-screen error message, and
                // the method still returns normally.
                LDEditorErrorMessage.ShowErrorMessage(error);
            }
            catch (LDSystemException error)
            {
                LDEditorErrorMessage.ShowErrorMessage(error);
            }
            catch (LDApplicationException error)
            {
                LDEditorErrorMessage.ShowErrorMessage(error);
            }
            return;
        }

        /// <summary>
        /// Reads the docking flag of the tree-view item that matches this editor's element. Returns
        /// false when the translated id does not resolve to an ITreeViewItem.
        /// </summary>
        internal bool GetDockingFlag()
        {
            bool rtn = false; 
           
            // m_elementID is a project element id, so it must be translated into the tree-view id
            // space before the lookup.
            ulong tmpId = this.TranslateProjectToTreeViewId(m_elementID);
            ITreeViewItem treeVItem = m_provider.FindElement(tmpId) as ITreeViewItem;
            if (treeVItem != null)
            {
                rtn = treeVItem.GetDockingFlag();
            }
            return rtn;
        }

        /// <summary>
        /// Returns true when the two variables differ as labels and false when they match or are
        /// exempt. iCount is the nesting depth inside instance members, and 0 means top level. The
        /// recursive calls return true as soon as any part differs.
        /// </summary>
        public bool CheckLabelCompare(Variable variableSrc, Variable variableDst , int iCount)
        {
     	   // -1 means the scope check has not run; checkVariableScope sets 1 when both labels are
     	   // local and 2 otherwise.
     	   int iCheckResult = -1; 

           if (variableSrc is DefinedLabel && variableDst is DefinedLabel)
           { 
                LabelId srcLdlabelId = (variableSrc as DefinedLabel).Id as LabelId;
                LabelId DstLdlabelId = (variableDst as DefinedLabel).Id as LabelId;
                // The scope check runs only at depth 0, so member names inside an instance member
                // never reach it.
                if (iCount == 0)
                {
                   iCheckResult = checkVariableScope(variableSrc, variableDst);
                }
                // ローカルラベルとグローバルラベルの名称が同じでエラーにならないようにする
                if (srcLdlabelId.ElementId == DstLdlabelId.ElementId)
               {
                   return false;
               }
                else if (1 == iCheckResult)
               {
                return false;
            }
            else
            {
                   return true;
               }
            }
            else if (variableSrc is UndefinedLabel && variableDst is UndefinedLabel)
            {
                 return false; 
            }
            else if (variableSrc is AbstractLabel && variableDst is AbstractLabel)
            {
                if (variableSrc is UndefinedLabel && !(variableDst is UndefinedLabel))
                {
                    return true;
                }
                else if (!(variableSrc is UndefinedLabel) && variableDst is UndefinedLabel)
                {
                return true;
            }
             return false;
         }
            // ブロック変数は、ラベルの判定を行わない
            else if (variableSrc is BlockVariable && variableDst is BlockVariable)
            {
                return false;
            }
        // デバイスは、ラベルの判定を行わない
            else if (variableSrc is AbstractDevice && variableDst is AbstractDevice)
            {
                return false;
            }
            // 配列メンバ
            else if(variableSrc is ArrayMember && variableDst is ArrayMember)
            {
                // 変数
                Variable tmpArraySrc = (variableSrc as ArrayMember).Array;
                // 添え字
                Variable[] tmpIndecesSrc = (variableSrc as ArrayMember).Indices;
                int iIndecesLengthSrc = tmpIndecesSrc.Length;
                // 変数
                Variable tmpArrayDst = (variableDst as ArrayMember).Array;
                // 添え字
                Variable[] tmpIndecesDst = (variableDst as ArrayMember).Indices;
                int iIndecesLengthDst = tmpIndecesDst.Length;
                // 変数のラベル名を取得
                if(CheckLabelCompare(tmpArraySrc,tmpArrayDst,iCount))
                {
                    return true;
                }
                // 添え字の数が異なる場合は、配列メンバ判定が異なるため、ラベルの判定しなくてよい
                if(iIndecesLengthSrc != iIndecesLengthDst)
                {
                     // A different number of indices is a difference even when the arrays match.
                     return true;
                }

                // 添え字が定義されていない場合は変数のラベル判定項で判定しているのでラベル判定しなくてよい
                if(iIndecesLengthSrc==0)
                {
                     return false;
                }

                // Only the lengths are known to be equal here, and each index pair is compared as
                // a new top-level variable with depth 0.
                for(int i=0;i<iIndecesLengthSrc;i++)
                {
                    // 添え字のラベル名を取得
                    if(CheckLabelCompare(tmpIndecesSrc[i],tmpIndecesDst[i], 0))
                    {
                        return true;
                    }
                }
            }
            // インスタンスメンバ
            else if(variableSrc is InstanceMember && variableDst is InstanceMember)
            {   
				// ブロック名
                 Variable tmpBlockSrc = (variableSrc as InstanceMember).Block;
                // メンバ名
                 Variable tmpMemberSrc = (variableSrc as InstanceMember).Member;
                // ブロック名
                 Variable tmpBlockDst = (variableDst as InstanceMember).Block;
                // メンバ名
                 Variable tmpMemberDst = (variableDst as InstanceMember).Member;


                 // The depth goes up before the member is compared, so for a.b member b is checked
                 // at depth 1 and skips the scope test.
                 iCount++;
                if(CheckLabelCompare(tmpMemberSrc,tmpMemberDst,iCount))
                {
                    return true;
                }
                // When neither side's block is itself an instance member, the block is the
                // outermost label and goes back to depth 0. For a.b.c the recursion on a.b raises
                // depth to 2 for b and then resets it to 0 for a.
                if (!((tmpBlockSrc is InstanceMember) || (tmpBlockDst is InstanceMember)))
                {
                    iCount = 0;
                }
				// ブロック名
                if (CheckLabelCompare(tmpBlockSrc, tmpBlockDst, iCount))
                {
                    return true;
                }
            }
			// ビット変数、ワード変数
            else if(variableSrc is ModifiedVariable && variableDst is ModifiedVariable)
            {
				// 変数
                Variable tmpDefinedLabelSrc = (variableSrc as ModifiedVariable).Base;
                // ビット位置／ワード位置
                Variable tmpDotsConstSrc = (variableSrc as ModifiedVariable).Modifier;
                // 変数
                Variable tmpDefinedLabelDst = (variableDst as ModifiedVariable).Base;
                // ビット位置／ワード位置
                Variable tmpDotsConstDst = (variableDst as ModifiedVariable).Modifier;

                // 変数のラベル
                if (CheckLabelCompare(tmpDefinedLabelSrc, tmpDefinedLabelDst, iCount))
                {
                    return true;
                }
                // ビット位置／ワード位置のラベル
                if (CheckLabelCompare(tmpDotsConstSrc, tmpDotsConstDst, iCheckResult))
                {
                    return true;
                }
            }
            else
            {
                // Variables of different kinds, or kinds not listed above, always count as
                // different.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns 1 when both variables resolve to local labels and 2 in every other case. It
        /// relies on GetLabelInfo returning info for both.
        /// </summary>
        private int checkVariableScope(Variable variableSrc, Variable variableDst)
        {
            int iCheck = -1;
            LabelInfo tmpLabelInfoSrc;
            LabelInfo tmpLabelInfoDst;

            tmpLabelInfoSrc = GetLabelInfo(variableSrc);
            tmpLabelInfoDst = GetLabelInfo(variableDst);

            LabelScope tmpLabelScopeSrc = tmpLabelInfoSrc.DomainInfo.GetScope();
            LabelScope tmpLabelScopeDst = tmpLabelInfoDst.DomainInfo.GetScope();

            if (tmpLabelScopeSrc == LabelScope.Local && tmpLabelScopeDst == LabelScope.Local)
            {
                iCheck = 1;
            }
            else
            {
                iCheck = 2;
            }
            return iCheck;
        }

        /// <summary>
        /// Returns true when, somewhere in the parallel structure of the two variables, a bit/word
        /// variable is replaced by a K constant or by an instance member. It returns false for all
        /// other pairs and for unlisted kind pairs.
        /// </summary>
        public bool CheckLabelChangeConst(Variable variableBefore, Variable variableAfter)
        {
            if (variableBefore is ModifiedVariable && variableAfter is SimpleVariable)
            {

                // Only the six signed and unsigned 16/32/64-bit K constants count. Any other
                // simple variable replacing a bit/word variable gives false.
                if (variableAfter is KConst16S ||
                    variableAfter is KConst32S ||
                    variableAfter is KConst64S ||
                    variableAfter is KConst16U ||
                    variableAfter is KConst32U ||
                    variableAfter is KConst64U)
                {
                    return true;
                }
                 return false;
            }
            else if (variableBefore is ModifiedVariable && variableAfter is InstanceMember)
            { 
                // Replacing a bit/word variable with an instance member always counts as such a
                // change.
                return true;
            }
            else if (variableBefore is DefinedLabel && variableAfter is DefinedLabel)
            {
                return false;
            }
            // 未定義ラベルは、ラベルの判定を行わない
            else if (variableBefore is UndefinedLabel && variableAfter is UndefinedLabel)
            {
                return false;
            }
            else if (variableBefore is AbstractLabel && variableAfter is AbstractLabel)
            {
                return false;
            }
            // ブロック変数は、ラベルの判定を行わない
            else if (variableBefore is BlockVariable && variableAfter is BlockVariable)
            {
                return false;
            }
            // デバイスは、ラベルの判定を行わない
            else if (variableBefore is AbstractDevice && variableAfter is AbstractDevice)
            {
                return false;
            }
            // 配列メンバ
            else if (variableBefore is ArrayMember && variableAfter is ArrayMember)
            {
                // 変数
                Variable tmpArraySrc = (variableBefore as ArrayMember).Array;
                // 添え字
                Variable[] tmpIndecesSrc = (variableBefore as ArrayMember).Indices;
                int iIndecesLengthSrc = tmpIndecesSrc.Length;
                // 変数
                Variable tmpArrayDst = (variableAfter as ArrayMember).Array;
                // 添え字
                Variable[] tmpIndecesDst = (variableAfter as ArrayMember).Indices;
                int iIndecesLengthDst = tmpIndecesDst.Length;
                // 変数のラベル名を取得
                if (CheckLabelChangeConst(tmpArraySrc, tmpArrayDst))
                {
                    return true;
                }

                // 添え字が定義されていない場合は変数のラベル判定項で判定しているのでラベル判定しなくてよい
                if (iIndecesLengthSrc == 0)
                {
                    return false;
                }

                // Walks the before-variable's index count and compares each index pair
                // recursively.
                for (int i = 0; i < iIndecesLengthSrc; i++)
                {
                    // 添え字のラベル名を取得
                    if (CheckLabelChangeConst(tmpIndecesSrc[i], tmpIndecesDst[i]))
                    {
                        return true;
                    }
                }
            }
            // インスタンスメンバ
            else if (variableBefore is InstanceMember && variableAfter is InstanceMember)
            {
                // ブロック名
                Variable tmpBlockSrc = (variableBefore as InstanceMember).Block;
                // メンバ名
                Variable tmpMemberSrc = (variableBefore as InstanceMember).Member;
                // ブロック名
                Variable tmpBlockDst = (variableAfter as InstanceMember).Block;
                // メンバ名
                Variable tmpMemberDst = (variableAfter as InstanceMember).Member;
                // Member is checked before block, but the order does not change the result because
                // either one being true returns true.
                if (CheckLabelChangeConst(tmpMemberSrc, tmpMemberDst))
                {
                    return true;
                }
                // ブロック名
                if (CheckLabelChangeConst(tmpBlockSrc, tmpBlockDst))
                {
                    return true;
                }
            }
            // ビット変数、ワード変数
            else if (variableBefore is ModifiedVariable && variableAfter is ModifiedVariable)
            {
                // 変数
                Variable tmpDefinedLabelSrc = (variableBefore as ModifiedVariable).Base;
                // ビット位置／ワード位置
                Variable tmpDotsConstSrc = (variableBefore as ModifiedVariable).Modifier;
                // 変数
                Variable tmpDefinedLabelDst = (variableAfter as ModifiedVariable).Base;
                // ビット位置／ワード位置
                Variable tmpDotsConstDst = (variableAfter as ModifiedVariable).Modifier;

                // 変数のラベル
                if (CheckLabelChangeConst(tmpDefinedLabelSrc, tmpDefinedLabelDst))
                {
                    return true;
                }
                // ビット位置／ワード位置のラベル
                if (CheckLabelChangeConst(tmpDotsConstSrc, tmpDotsConstDst))
                {
                    return true;
                }
            }
            else
            {
                // Pairs of unrelated kinds are not treated as a change, unlike CheckLabelCompare,
                // which treats them as a difference.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns assignedDevice followed by up to uiAddressLength-1 consecutive device names. The
        /// list is cached per assignedDevice and extended on later calls that ask for more. It
        /// stops early when the analyzer cannot advance the address. The cached list object is
        /// returned and grown in place.
        /// </summary>
        protected List<string> GetIncrementedDeviceNames(uint uiAddressLength ,string assignedDevice)
        {
            List<string> rtnList;
            uint unTempLoopTime = 0;
            string unTempLoopAssignment = assignedDevice;
            string unTempGetAddress = string.Empty;

            // A cached list long enough is returned unchanged. A shorter one is extended, e.g. 3
            // cached and 5 requested loops twice more, starting from the third entry.
            if (m_IncrementedDeviceNames.TryGetValue(assignedDevice, out rtnList))
            {
                //Max値なら終了
                if (rtnList.Count >= uiAddressLength)
                {
                    return rtnList;
                }
                //残りループ回数
                unTempLoopTime = uiAddressLength - (uint)rtnList.Count;
                // The last entry still carries any local-program and K-digit wrappers, so it is
                // parsed again below in the same way as a fresh device.
                unTempLoopAssignment = rtnList.Last<string>();
            }
            else //初回
            {
                rtnList = new List<string>();
                //ループ回数
                unTempLoopTime = 0 < uiAddressLength ? uiAddressLength - 1 : 0;
                rtnList.Add(unTempLoopAssignment);
            }

            string tempDeviceNameStr = string.Empty;
            bool bLocalProgramFlg = false;  // 変数が定義されているかのフラグで定義されている場合はtrueに設定する
            // Text up to and including the local-program marker is removed for incrementing and
            // added back to each generated name.
            if (unTempLoopAssignment.Contains(m_localProgramtab))
            {
                int ilocalProgramtab = unTempLoopAssignment.IndexOf(m_localProgramtab);
                tempDeviceNameStr = unTempLoopAssignment.Substring(0, ilocalProgramtab + m_localProgramtab.Length);
                unTempLoopAssignment = unTempLoopAssignment.Substring(ilocalProgramtab + m_localProgramtab.Length, unTempLoopAssignment.Length - ilocalProgramtab - m_localProgramtab.Length);
                bLocalProgramFlg = true;
            }
             string unPrefixStr = string.Empty;
             bool bIndex = false;
            // 2進数指定デバイスの判定処理を追加する
            if ((0 <= unTempLoopAssignment.Substring(0, 1).IndexOfAny(new Char[] { 'K', 'k' })) && (0 <= unTempLoopAssignment.Substring(1, 1).IndexOfAny(new Char[] {'1','2','3','4','5','6','7','8'})))
            {
                //接頭語検索
                unPrefixStr += unTempLoopAssignment.Substring(0, 2);
                bIndex = true;
            }
            if (bIndex)
            {
                unTempLoopAssignment = unTempLoopAssignment.Substring(unPrefixStr.Length, unTempLoopAssignment.Length - unPrefixStr.Length);
                // After the prefix is removed, parentheses are dropped, so "K4(M0)" leaves "M0" to
                // increment.
                unTempLoopAssignment = unTempLoopAssignment.Replace("(", string.Empty).Replace(")", string.Empty);
            }

            unTempGetAddress = unTempLoopAssignment;
            for (uint roopCnt = 0; roopCnt < unTempLoopTime; roopCnt++)                 
            {
                // Each step advances the previous raw address by one, not the original by the loop
                // count.
                unTempGetAddress = IncreaseAddress(unTempLoopAssignment, 1);

                // An address the analyzer leaves unchanged ends the list early instead of
                // repeating the same name.
                if (!(unTempLoopAssignment != unTempGetAddress)) { break; }        //変更されていない場合は切る
                string tmpAddress = unTempGetAddress;
                if (bIndex)
                {
                    // The K-digit prefix and its parentheses are restored around each new address,
                    // e.g. "K4(" + next + ")".
                    tmpAddress = unPrefixStr + "(" + tmpAddress + ")";
                }
                if (bLocalProgramFlg)
                {
                    tmpAddress = tempDeviceNameStr + tmpAddress;    
                }
                rtnList.Add(tmpAddress);
                unTempLoopAssignment = unTempGetAddress;
            }

            // Writing back under the original key means the next call resumes from the end of this
            // list.
            m_IncrementedDeviceNames[assignedDevice] = rtnList;

            return rtnList;
        }

        /// <summary>
        /// Advances a device address by increase using the device analyzer. When the address has an
        /// index suffix and no bit spec, only the part before the suffix is advanced. Returns an
        /// empty string when the analyzer does not accept the address as a device.
        /// </summary>
        private string IncreaseAddress(string address , uint increase)
        {
            string getAddress = string.Empty;

            using (CDeviceAnalyzerProxy device_analyzer = new CDeviceAnalyzerProxy())
            {
                if (device_analyzer.IsDeviceString(address))
                {
                    bool bitComp = device_analyzer.IsBitSpecified(address);
                    bool indexComp = device_analyzer.HasIndexForDevice(address);
                    if (!bitComp && indexComp)
                    {
                        // The lazy first group stops where an index suffix running to the end can
                        // start: optional '#', optional L or Z, then Z, digits and an optional ':'
                        // tail. So "D100Z1" splits into "D100" and "Z1", and "D100LZ2" into "D100"
                        // and "LZ2".
                        Match indexMatch = new Regex(@"(^.*?)(#?[LZ]?Z[0-9]*(:.*)?$)")
                                                        .Match(address);
                        if (indexMatch.Success)
                        {
                            string deviceMatch = indexMatch.Groups[1].Value;
                            string indexString = indexMatch.Groups[2].Value;
                            deviceMatch = device_analyzer.IncreaseDeviceNo(deviceMatch, increase);
                            // The index suffix is re-attached unchanged, so only the device number
                            // moves.
                            return deviceMatch + indexString;
                        }
                    }
                    // Also reached when the index pattern does not match, in which case the whole
                    // address, suffix included, is passed to the analyzer.
                    getAddress = (device_analyzer.IncreaseDeviceNo(address, increase));
                }
            }
            return getAddress;
        }

        /// <summary>
        /// Returns the string length stored for the label in label reference data. Returns 0 when
        /// the label or its row is not found, or when the value cannot be read.
        /// </summary>
        public uint GetDataLengthForStringLabel(Variable variable)
        {
            uint datalength = 0;
            LabelInfo info = GetLabelInfo(variable);
            if (info != null)
            {
                IRowData rowData = null;
                ulong elementId = (info.LabelId as LabelId).ElementId;
                // The name is upper-cased with the current culture before the lookup.
                m_labelReferenceDataCtrl.SeeLabelInfoByLabelName(elementId, info.Name.ToUpper(GXW3CultureInfo.CurrentCulture), ref rowData, Project);
                if (rowData != null)
                {
                    string strDataLength = GetColumnData(rowData, COLUMNID_LIST.COLUMN_STRING_LENGTH).ColumnStringValue;
                    // "-1" stands for the option-wide default length. If reading that option
                    // throws, the result stays 0.
                    if (strDataLength == "-1") {
                        try
                        {
                            datalength = (uint)LabelOptionAccessor.DataLengthOfString;
                        }
                        catch { }
                    } else {
                        // A value that fails to parse as a uint leaves datalength at 0.
                        uint.TryParse(strDataLength, out datalength);
                    }
                }
            }
            return datalength;
        }

        /// <summary>
        /// Requests one column from the row and returns the first column given back, or null when
        /// none is returned.
        /// </summary>
        private IColumnData GetColumnData(IRowData rowData, COLUMNID_LIST columnId)
        {
            var idList = new List<COLUMNID_LIST>() { columnId };
            var columns = new List<IColumnData>();
            rowData.GetColumnDataByColumnID(idList, columns);
            return columns.FirstOrDefault<IColumnData>();
        }

        /// <summary>
        /// Asks a device analyzer, which is disposed afterwards, whether keyword is an indirect
        /// device reference.
        /// </summary>
        public bool HasDeviceIndirect(string keyword)
        {
            bool isIndirect= false;
            using (CDeviceAnalyzerProxy device_analyzer = new CDeviceAnalyzerProxy())
            {
                isIndirect = device_analyzer.IsIndirect(keyword);
            }
            return isIndirect;
        }

        /// <summary>
        /// Sets the only-rebuild-all flag on the first ConvertData element under this adapter's
        /// root name. Does nothing when there is none.
        /// </summary>
        public void SetOnlyRebuildAll()
        {
            using (EntityProvider entity = new EntityProvider())
            {
                IConvertData convertData = entity.FindFirstElement(Types.ConvertData, this.RootName) as IConvertData;
                if (convertData != null)
                {
                    convertData.SetOnlyRebuildAll(true);
                }
            }
        }

        /// <summary>
        /// Returns the child named storage of the LD body with the given id, or null when that body
        /// is not found.
        /// </summary>
        internal IElement GetIstBlockElement(ulong bodyId, string storage)
        {
            IElement istBlock = null;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = GetLdBodyElement(bodyId);
            if (ldBody != null)
            {
                istBlock = ldBody.FindChild(storage);
            }
            return istBlock;
        }

        public List<IElement> GetISTBlockElements(ulong bodyId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = GetLdBodyElement(bodyId);
            return GetISTBlockElements(ldBody);
        }

        /// <summary>
        /// Collects the Body-type children of the LD body that are IST blocks and not marked
        /// deleted. A null body gives an empty list, not null.
        /// </summary>
        public List<IElement> GetISTBlockElements(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody)
        {
            List<IElement> elements = new List<IElement>();
            if (ldBody != null)
            {
                foreach(var element in ldBody.FindChildren(Types.Body))
                {
                    if (element is IIstBlock && !(element as IIstBlock).Deleted)
                    {
                        elements.Add(element);
                    }
                }
            }
            return elements;
        }
        /// <summary>
        /// Returns every LdBody descendant of the project root, or null when the project root is
        /// not found. The array is read before the provider is disposed.
        /// </summary>
        public IElement[] GetLdBodyElements()
        {
            IElement[] elements = null;
            
            using (var provider  = new EntityProvider())
            {
                IRoot root = provider.FindRoot(Project);
                if (root == null)
                {
                    return null;
                }
              elements = root.FindDescendants(Types.LdBody);
            }
            return elements;
        }
        /// <summary>
        /// True as soon as any LD body in the project is in WRITE mode, and false when there are no
        /// bodies or the project root is missing.
        /// </summary>
        public bool IsMonitorWriteMode()
        {
            bool bRet = false;

            IElement[] Elements = GetLdBodyElements();
            if (Elements == null)
            {
                return bRet;
            }
            for (int i = 0; i < Elements.Length; i++)
            {

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody lDBody = Elements[i] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                if (LD_MODE_TYPE.WRITE == lDBody.Mode)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// Resolves the element's parent POU, then that POU's local label element. The element is
        /// read-only when that data's access type is read-only, and false when no local label
        /// element exists.
        /// </summary>
        public bool IsReadOnly(IElement elem)
        {
            bool isReadOnly = false;

            ulong pouId = GetParentPouId(elem.ElemId);
            ILocalLabel local = GetLocalLabelElementByPouId(pouId);
            if (local != null)
            {
                isReadOnly = (PrjAccessPermission.DataAccessReadOnly == (local as IProjectData).GetDataAccessType());
            }

            return isReadOnly;
        }

        /// <summary>
        /// Reports the user-functions mainframe's read-only state, and false when the mainframe
        /// cannot be found.
        /// </summary>
        public bool IsReadOnlyAll()
        {
            bool isReadOnly = false;
            IMainframe mainframe = GetUserFunctionsMainframe();
            if (mainframe != null)
            {
                isReadOnly = mainframe.IsReadonly();
           }

            return isReadOnly;
        }
    }
}
