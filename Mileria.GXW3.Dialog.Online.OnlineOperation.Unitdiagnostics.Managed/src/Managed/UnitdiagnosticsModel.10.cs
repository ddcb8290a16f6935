/*
 * Builds and uses the FB call tree held in m_stFbCallTreeInfoList, and reads status data from the
 * PLC for unit diagnostics. GetFbInstanceNameOfFbCallTreeInfo asks the code conversion controller
 * for the instance name of each call-tree entry and writes a name and caller path back into each
 * entry. CreateFbInstancePath later turns those stored paths into the string that SetFbInstance
 * passes to the monitor controller when a jump targets an FB file, so the name lookup must run
 * before a jump is prepared. m_WorkDeviceNo99 caches the CPU support words that decide whether FB
 * call trees are supported. The safety-unit methods read extension unit codes and their device
 * values through random device monitoring, opening and closing the monitor around each read. Other
 * helpers find POUs by name, FB number or step, extract a CRC64 from profile bytes and classify
 * D-Navi communication error codes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Platform.Managed;
using IPrgPou = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// 制御情報ﾓﾃﾞﾙｸﾗｽ
    /// </summary>
    public partial class UnitdiagnosticsModel
    {
        /// <summary>Fbｲﾝｽﾀﾝｽ取得</summary>
        /// <returns>処理結果判断</returns>
        private bool GetFbInstanceNameOfFbCallTreeInfo()
        {
            //返却値
            bool bRet = true;

            //各ｵﾌﾞｼﾞｪｸﾄｲﾝｽﾀﾝｽの初期化
            List<UInt64> listProgramNo = new List<UInt64>();
            // Despite its name, this list holds each entry's label offset, not an element id; for
            // main-program entries the offset is shifted by the device area capacity. It is passed
            // to GetFbInstanceName in step with listProgramNo, one item per entry that is not in
            // error.
            List<UInt64> listElementId = new List<UInt64>();
            // Filled by GetFbInstanceName; the rebuild below expects one name per queried entry,
            // in the same order as listProgramNo.
            List<String> listInstanceName = new List<String>();
            // Filled alongside listInstanceName; each entry's label type is later stored in
            // ulDefinedLabelType and used by CreateFbInstancePath to stop at a global label.
            List<UInt64> listDefinedLabelType = new List<ulong>();
            int iIndex = 0;
            int iSearch = 0;
            string szFbCallTreeInstancePath = "";
            // Caches program number to program file element id, so the scan over all program files
            // runs only once for each distinct number.
            Dictionary<UInt16, UInt64> dicProgramNo = new Dictionary<UInt16, UInt64>();
            // Fetched lazily, only when a main-program entry is met; 0 means both "not fetched
            // yet" and "fetch failed".
            uint uiDeviceAreaCapacity = 0;

            IRoot rootEntity = (IRoot)(new EntityProvider()).FindRoot("Project");

            //ﾌﾟﾛｸﾞﾗﾑﾌｧｲﾙ一覧取得
            IElement[] historyProgramFile = rootEntity.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile);
            // Supplies GetProgramNo, which maps a program file name to the program number compared
            // against usFbInstanceInfo below.
            IParameterCpuProgramSetting cpuSettingEntity = rootEntity.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting) as IParameterCpuProgramSetting;

            // Without the CPU program setting no program number can be resolved, so the whole
            // lookup fails.
            if (null == cpuSettingEntity)
            {
                // The entries are left unchanged when this method returns false.
                bRet = false;
            }
            else if (0 == m_stFbCallTreeInfoList.Count)
            {
                // An empty call tree has nothing to name, so it is treated as a failure rather
                // than a success.
                bRet = false;
            }
            else
            {
                //Fbﾊﾟｽ生成のためにﾌﾟﾛｸﾞﾗﾑPOU名を取得
                iIndex = m_stFbCallTreeInfoList.Count - 1;
                // The last list entry holds the position in the calling program; its POU name
                // becomes the root of every instance path built below.
                szFbCallTreeInstancePath = GetProgramPouName(m_stFbCallTreeInfoList[iIndex].stProgramPosInfo, historyProgramFile);

                // GetProgramPouName returns an empty string when the file or the POU containing
                // the step is not found.
                if (string.Empty == szFbCallTreeInstancePath)
                {
                    bRet = false;
                }
                else
                {
                    //FB-CallInfoListをもとに、問い合わせリストの作成
                    foreach (UnitdiagnosticsModel.stFbCallInfo fbCallInfo in m_stFbCallTreeInfoList)
                    {
                        //ERROR状態の場合、取得対象外
                        //（ERROR状態の場合、FB命令の見つからなかった場合）
                        if (false == fbCallInfo.bErrorCauseFlag)
                        {
                            //変数作成
                            UInt16 usFbInstanceInfo = fbCallInfo.usFbInstanceInfo;
                            // A copy of the offset is used so the shift below does not alter the
                            // stored entry.
                            uint uiInstanceOffset = fbCallInfo.uiLabelOffset;

                            //ﾌﾟﾛｸﾞﾗﾑNo
                            if (0 == usFbInstanceInfo)
                            {
                                //ﾒｲﾝﾌﾟﾛｸﾞﾗﾑはｵﾌﾞｼﾞｪｸﾄ情報なし
                                listProgramNo.Add(0);

                                // Capacity is read at most once per call; later main-program
                                // entries reuse it.
                                if (0 == uiDeviceAreaCapacity)
                                {
                                    uiDeviceAreaCapacity = GetDeviceAreaCapacity();

                                    // A zero capacity cannot shift the offset, so the loop stops
                                    // and the method fails with partly filled lists that are never
                                    // sent.
                                    if (0 == uiDeviceAreaCapacity)
                                    {
                                        bRet = false;
                                        break;
                                    }
                                }

                                // Example: a label offset of 16 with a capacity of 4096 is sent as
                                // 4112.
                                uiInstanceOffset += uiDeviceAreaCapacity;
                            }
                            else
                            {
                                UInt64 v_ProgElementId = 0;

                                // Cache hit: the program file for this number was already found
                                // for an earlier entry.
                                if (dicProgramNo.ContainsKey(usFbInstanceInfo))
                                {
                                    v_ProgElementId = dicProgramNo[usFbInstanceInfo];
                                }
                                else
                                {
                                    // First program file whose program number equals
                                    // usFbInstanceInfo wins and is cached; if none matches,
                                    // v_ProgElementId stays 0.
                                    foreach (IElement progElement in historyProgramFile)
                                    {
                                        string szPouName = progElement.Name;
                                        UInt32 uiReadStartNo = 0;
                                        cpuSettingEntity.GetProgramNo(szPouName, out uiReadStartNo);

                                        if (usFbInstanceInfo == uiReadStartNo)
                                        {
                                            v_ProgElementId = progElement.Id;
                                            dicProgramNo.Add(usFbInstanceInfo, v_ProgElementId);
                                            break;
                                        }
                                    }
                                }

                                // Zero means no program file carries this number, which stops the
                                // loop and fails the lookup.
                                if (0 != v_ProgElementId)
                                {
                                    listProgramNo.Add(v_ProgElementId);
                                }
                                else
                                {
                                    bRet = false;
                                    break;
                                }
                            }

                            // Added only for entries that are not in error, so both query lists
                            // skip error entries and keep the same order as the call tree.
                            listElementId.Add(uiInstanceOffset);
                        }
                    }

                    if (true == bRet)
                    {
                        // The number cache is only needed while the query lists are built.
                        dicProgramNo.Clear();
                        //FBｲﾝｽﾀﾝｽ名取得
                        ServiceProvider sp = new ServiceProvider();

                        if (null == sp)
                        {
                            bRet = false;
                        }
                        else
                        {
                            ICodeConvertController ctrl;
                            sp.ProvideService<ICodeConvertController>(out ctrl);
                            // Both lists are passed by ref and filled by the controller; its
                            // result decides whether the names are applied.
                            bRet = ctrl.GetFbInstanceName(listProgramNo, listElementId, ref listInstanceName, ref listDefinedLabelType);

                            if (true == bRet)
                            {
                                //処理結果、ｸﾛｽﾋﾞｭｰ
                                if (listProgramNo.Count != listInstanceName.Count)
                                {
                                    // Without one name per queried entry the names cannot be
                                    // paired with entries, so none are written.
                                    bRet = false;
                                }
                                else
                                {
                                    //Fbｲﾝｽﾀﾝｽﾊﾟｽ作成
                                    //Fbｲﾝｽﾀﾝｽ名
                                    iIndex   = m_stFbCallTreeInfoList.Count - 1;
                                    // iIndex walks the call tree from its end (the program) and
                                    // iSearch walks the results from their end in step. Because
                                    // error entries were left out of the query, the pairing holds
                                    // only up to the first error entry met from the end, where the
                                    // walk stops.
                                    iSearch  = listInstanceName.Count - 1;
                                    // Each pass names one entry and extends the path; entries at
                                    // lower indices than a stop point keep their previous name and
                                    // path.
                                    for (; 0 <= iIndex; iIndex--)
                                    {
                                        UnitdiagnosticsModel.stFbCallInfo fbCallTreeInfoList = m_stFbCallTreeInfoList[iIndex];

                                        if (true == fbCallTreeInfoList.bErrorCauseFlag)
                                        {
                                            // An error entry is named by its step number followed
                                            // by a message text and gets the path built so far;
                                            // entries below it are not visited.
                                            fbCallTreeInfoList.szInstanceName = fbCallTreeInfoList.stProgramPosInfo.iStepNo.ToString() + UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.STR_UD_00_042);
                                            fbCallTreeInfoList.szInstancePath = szFbCallTreeInstancePath;
                                            m_stFbCallTreeInfoList[iIndex] = fbCallTreeInfoList;
                                            break;
                                        }

                                        // Stops when every returned name has been used.
                                        if (0 > iSearch)
                                        {
                                            break;
                                        }

                                        //FBｲﾝｽﾀﾝｽ名取得
                                        string szFbInstanceName = listInstanceName[iSearch];

                                        //ｸﾞﾛｰﾊﾞﾙﾗﾍﾞﾙのFBｲﾝｽﾀﾝｽを呼んだ時
                                        if (string.Empty == szFbInstanceName)
                                        {
                                            // An empty returned name is replaced by the name of
                                            // the POU whose FB number matches iFBNo in the file
                                            // named by szFileName, taken up to its first dot.
                                            int index = fbCallTreeInfoList.stProgramPosInfo.szFileName.IndexOf(".");
                                            string targetFileNameNonEx = fbCallTreeInfoList.stProgramPosInfo.szFileName.Remove(index);
                                            IElement targetElement = null;
                                            // The name is replaced only when _LocalGetPouElement
                                            // succeeds and yields an element; otherwise it stays
                                            // empty.
                                            if (_LocalGetPouElement(targetFileNameNonEx, fbCallTreeInfoList.stProgramPosInfo.iFBNo, out targetElement) && targetElement != null)
                                            {
                                                szFbInstanceName = targetElement.Name;
                                            }
                                        }

                                        // szInstancePath stores the caller path without the
                                        // entry's own name; the entry's name is appended
                                        // afterwards for the next entry.
                                        fbCallTreeInfoList.szInstanceName = szFbInstanceName;
                                        fbCallTreeInfoList.szInstancePath = szFbCallTreeInstancePath;
                                        fbCallTreeInfoList.ulDefinedLabelType = listDefinedLabelType[iSearch];
                                        m_stFbCallTreeInfoList[iIndex] = fbCallTreeInfoList;
                                        // Example: starting from "POU1", the first named entry
                                        // "FB1" gets path "POU1" and the next one gets "POU1/FB1".
                                        szFbCallTreeInstancePath = szFbCallTreeInstancePath + "/" + szFbInstanceName;
                                        iSearch--;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bRet;
        }

        /// <summary>データ消去</summary>
        public void ClearFbCallTreeInfoList()
        {
            // Each slot is reset to a default struct before the list is emptied, so no entry keeps
            // its old names or positions.
            for (int i = 0; i < m_stFbCallTreeInfoList.Count; i++)
            {
                m_stFbCallTreeInfoList[i] = new stFbCallInfo();
            }

            // After this the list is empty, so GetFbInstanceNameOfFbCallTreeInfo fails until the
            // list is filled again.
            m_stFbCallTreeInfoList.Clear();
        }

        /// <summary>
        /// FBｺｰﾙﾂﾘｰのｻﾎﾟｰﾄをﾁｪｯｸ
        /// </summary>
        /// <param name="bSupport">[Return Value]PLCがFBｺｰﾙﾂﾘｰをｻﾎﾟｰﾄしているかのﾌﾗｸﾞ。true:されている</param>
        /// <param name="uiDNaviRet">[Return Value]Ｄ-Ｎａｖｉのｴﾗｰｺｰﾄﾞ</param>
        /// <returns>処理結果判断</returns>
        public bool IsCpuSupportFbCallTree(bool bMsgFlag, ref bool bSupport, ref uint uiDNaviRet)
        {
            bool bRet = true;
            // Both outputs are reset first, so a failed read leaves bSupport false and uiDNaviRet
            // holding the D-Navi error.
            bSupport = false;
            uiDNaviRet = 0;

            // An empty cache triggers a read from the CPU; a filled cache is reused on later
            // calls.
            if (0 == m_WorkDeviceNo99.Count())
            {
                // A nonzero result is the composite D-Navi error code; the message is shown only
                // when bMsgFlag is set.
                uiDNaviRet = GetCpuSupportStatusForR();
                if (uiDNaviRet != 0)
                {
                    if (true == bMsgFlag)
                    {
                        ShowNaviErrorMessageMainthread();
                    }
                    bRet = false;
                    return bRet;
                }
            }

            //ﾃﾞﾊﾞｲｽ番号99使用可能ﾃﾞﾊﾞｲｽIDの情報数が0x04文字に満たない場合、FBｺｰﾙﾂﾘｰ非ｻﾎﾟｰﾄ
            if (4 > m_WorkDeviceNo99.Count())
            {
                // Fewer than four support words means the word holding the FB call tree bit is not
                // present.
                bSupport = false;
            }
            else if (0 == (WORK_DEVICE_INFO_NO99_FBCALLTREE & m_WorkDeviceNo99[3]))
            {
                // The fourth word (index 3) is masked with WORK_DEVICE_INFO_NO99_FBCALLTREE; a
                // zero result means the feature bit is off.
                bSupport = false;
            }
            else
            {
                bSupport = true;
            }

            // True here means the check ran, not that the CPU supports FB call trees; that is
            // reported in bSupport.
            return bRet;
        }

        /// <summary>CPUｻﾎﾟｰﾄ情報(R)取得 </summary>
        /// <returns>CPUｻﾎﾟｰﾄ情報(R)取得結果</returns>
        public uint GetCpuSupportStatusForR()
        {
            int iIsaret = 0;
            uint ulastCmpErr = 0;
            ushort[] usCpuSupported = new ushort[8];
            // The cache is emptied first, so a failed read leaves it empty and the next support
            // check reads again.
            m_WorkDeviceNo99.Clear();
            // Reads eight support words into usCpuSupported; a zero return means success.
            iIsaret = GetUnitDiagnosticsDNavi().GetDNavi_PcEasyFunctionProxy().GetCpuSupportStatusForR(ref usCpuSupported);

            if (0 == iIsaret)
            {
                // On success all eight words are cached in order, so IsCpuSupportFbCallTree finds
                // its index 3.
                foreach (ushort workCpuPpupported in usCpuSupported)
                {
                    m_WorkDeviceNo99.Add(workCpuPpupported);
                }
            }
            else
            {
                // On failure the composite error code is fetched and returned; on success
                // ulastCmpErr stays 0.
                GetUnitDiagnosticsDNavi().GetLastCompositeErrorCode(ref ulastCmpErr);
            }

            // If the read fails but the composite code is 0, the caller sees success with an empty
            // cache, and the support check then reports unsupported because fewer than four words
            // exist.
            return ulastCmpErr;
        }

        /// <summary>FBｺｰﾙﾂﾘｰ情報をﾌﾚｰﾑに移動</summary>
        /// <param name="iFbCallTreeIndex">FBｺｰﾙﾂﾘｰ情報ﾘｽﾄのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="ulJumpBodyId">ｼﾞｬﾝﾌﾟ先のﾌﾟﾛｸﾞﾗﾑﾎﾞﾃﾞｨエレメントId</param>
        /// <returns>処理結果判断</returns>
        private bool PrepareJumpFromFbCallTreeInfo(int iFbCallTreeIndex, UInt64 ulJumpBodyId)
        {
            //返却値
            bool bRet = true;
            string szProjectFileName = "";

            //処理対象ﾌｧｲﾙ名取得
            szProjectFileName = m_stFbCallTreeInfoList[iFbCallTreeIndex].stProgramPosInfo.szFileName;

            //FBﾌｧｲﾙ名の場合、移動先ﾌﾟﾛｸﾞﾗﾑ内のFBｲﾝｽﾀﾝｽをｾｯﾄする
            if (true == IsFBFileName(szProjectFileName))
            {
                //Fbｲﾝｽﾀﾝｽ名
                SetFbInstance(iFbCallTreeIndex, ulJumpBodyId);
            }

            // The result is true whatever SetFbInstance reports, and also when the file is not an
            // FB file.
            return bRet;
        }

        /// <summary>FBｲﾝｽﾀﾝｽ名をｾｯﾄ</summary>
        /// <param name="iFbCallTreeIndex">FBｺｰﾙﾂﾘｰ情報ﾘｽﾄのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="ulJumpBodyId">ｼﾞｬﾝﾌﾟ先のﾌﾟﾛｸﾞﾗﾑﾎﾞﾃﾞｨエレメントId</param>
        /// <returns>処理結果判断</returns>
        private bool SetFbInstance(int iFbCallTreeIndex, UInt64 ulJumpBodyId)
        {
            //返却値
            bool bRet = false;
            IProjectAndTreeViewBridge bridge;
            UInt64 ulJumpBodyTreeViewElementId = 0;
            String szFbInstancePath = "";

            //ﾌﾟﾛｼﾞｪｸﾄ・ﾂﾘｰﾋﾞｭｰ管理ﾌﾞﾘｯｼﾞｴﾝﾃｨﾃｨ情報
            bridge = GetProjectAndTreeViewBridge();

            // Without the bridge the jump target's tree view element id cannot be found, so
            // nothing is sent to the monitor controller.
            if (null == bridge)
            {
                //ﾌﾟﾛｸﾞﾗﾑTree-InfoのEntity無し
                bRet = false;
            }
            else
            {

                //移動先ﾌﾟﾛｸﾞﾗﾑのﾂﾘｰIdを取得
                ulJumpBodyTreeViewElementId = bridge.GetTreeViewElementId(ulJumpBodyId);

                //szFbIntancePath生成
                szFbInstancePath = CreateFbInstancePath(iFbCallTreeIndex);

                // An empty path means the selected entry has no usable instance, so the monitor
                // controller is not called.
                if (String.Empty == szFbInstancePath)
                {
                    bRet = false;
                }
                else
                {

                    ServiceProvider sp = new ServiceProvider();

                    if (null == sp)
                    {
                        bRet = false;
                    }
                    else
                    {

                        IMonitorController ctrl;
                        sp.ProvideService<IMonitorController>(out ctrl);
                        // The controller receives the tree view id, the instance path and the
                        // program body id; its result becomes this method's result.
                        bRet = ctrl.SetFbInstance(ulJumpBodyTreeViewElementId, szFbInstancePath, ulJumpBodyId);
                    }
                }
            }

            return bRet;
        }

        /// <summary>TreeViewElementを取得する </summary>
        /// <returns></returns>
        internal virtual IProjectAndTreeViewBridge GetProjectAndTreeViewBridge()
        {
            IProjectAndTreeViewBridge bridge;
            IRoot root = (new EntityProvider()).FindRoot("Project");
            // Searches below the project root for bridge elements; only the first one found is
            // used.
            IElement[] array = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge);

            // Null is returned when the first element found does not implement
            // IProjectAndTreeViewBridge.
            if (array[0] is IProjectAndTreeViewBridge)
            {
                bridge = array[0] as IProjectAndTreeViewBridge;
            }
            else
            {
                bridge = null;
            }
            return bridge;
        }


        /// <summary>FBｺｰﾙﾂﾘｰ用のFBｲﾝｽﾀﾝｽﾊﾟｽ生成</summary>
        /// <param name="iFbCallTreeIndex">FBｺｰﾙﾂﾘｰﾘｽﾄのｲﾝﾃﾞｯｸｽ</param>
        /// <returns>生成したFBｲﾝｽﾀﾝｽﾊﾟｽ</returns>
        private string CreateFbInstancePath(int iFbCallTreeIndex)
        {
            string szCreateInstancePath = "";
            string szFbCallTreeInstancePath = "";

            //実行ﾌﾞﾛｯｸがFBの場合、FBｲﾝｽﾀﾝｽ生成
            //FBｺｰﾙﾂﾘｰ情報ﾘｽﾄの数が1つ目の場合、FBが未選択
            int iCallFbInfoListCount = m_stFbCallTreeInfoList.Count - 1;

            //移動先のﾌﾟﾛｸﾞﾗﾑを呼び出しているﾌﾟﾛｸﾞﾗﾑが見つからない場合は以下の
            //処理を行わない。
            int iCylinderSearchIdx = iFbCallTreeIndex + 1;

            //ﾌﾟﾛｸﾞﾗﾑPOU名取得
            string szFileName = m_stFbCallTreeInfoList[iCallFbInfoListCount].stProgramPosInfo.szFileName;
            // The program name is the last entry's file name up to its first dot.
            int index = szFileName.IndexOf(".");


            //ﾌﾟﾛｸﾞﾗﾑPOU名
            szCreateInstancePath = szFileName.Remove(index);

            //Fbｲﾝｽﾀﾝｽﾊﾟｽ
            szFbCallTreeInstancePath = m_stFbCallTreeInfoList[iFbCallTreeIndex].szInstancePath;

            //FBｺｰﾙﾂﾘｰのｲﾝｽﾀﾝｽが見つからないとき、空文字
            if ((m_stFbCallTreeInfoList.Count > iCylinderSearchIdx) &&
                (0 == m_stFbCallTreeInfoList[iCylinderSearchIdx].usFbInstanceInfo))
            {
                // When the caller entry has usFbInstanceInfo 0 (the main-program case in the name
                // lookup), the path is rebuilt from instance names instead, from the caller
                // outward joined by ".".
                szCreateInstancePath = "";
                string szInstanceSeparator = ".";
                //"."で連結し、ﾌﾟﾛｸﾞﾗﾑのﾊﾟｽを作成する。
                for (int i = iCylinderSearchIdx; i < m_stFbCallTreeInfoList.Count(); i++)
                {
                    if ("" != szCreateInstancePath)
                    {
                        // Each new name is put in front, so the outermost caller comes first.
                        szCreateInstancePath = szInstanceSeparator + szCreateInstancePath;
                    }

                    // Example: caller name "B" at index 2 and "A" at index 3 give "B" and then
                    // "A.B".
                    szCreateInstancePath = m_stFbCallTreeInfoList[i].szInstanceName + szCreateInstancePath;

                    // Building stops after the first entry whose label type is a global label, so
                    // that entry is the leftmost part of the path.
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel == m_stFbCallTreeInfoList[i].ulDefinedLabelType)
                    {
                        break;
                    }
                }
            }
            //FBｺｰﾙﾂﾘｰのFBｲﾝｽﾀﾝｽ名が無いとき、空文字
            else if (String.Empty == szFbCallTreeInstancePath)
            {
                // An empty caller path yields an empty result, which makes SetFbInstance return
                // false.
                szCreateInstancePath = "";
            }
            else
            {
                // Otherwise the result is the program name, "/", and the caller path with every
                // "/" after the first turned into ".".
                szCreateInstancePath += "/";
                //ｸﾞﾛｰﾊﾞﾙﾗﾍﾞﾙ検索
                int findIndex = szFbCallTreeInstancePath.IndexOf("/");

                // No "/" (IndexOf gives -1) or one at the very start: the caller path is appended
                // unchanged.
                if (0 >= findIndex)
                {
                    szCreateInstancePath += szFbCallTreeInstancePath;
                }
                else if (szFbCallTreeInstancePath.Length <= findIndex + 1)
                {
                    // A "/" as the last character leaves nothing to convert, so the path is
                    // appended unchanged.
                    szCreateInstancePath += szFbCallTreeInstancePath;
                }
                else
                {
                    //"/"の位置から最後までのものを保存
                    findIndex++;
                    // Keeps everything up to and including the first "/".
                    string szGroupName = szFbCallTreeInstancePath.Substring(0, findIndex);
                    //ｸﾞﾙｰﾌﾟ名以降のﾊﾟｽ
                    string szAfterGlobalLabelPath = szFbCallTreeInstancePath.Substring(findIndex, szFbCallTreeInstancePath.Length - findIndex);
                    // Example: caller path "POU1/FB1/FB2" with file "FILE1.x" gives
                    // "FILE1/POU1/FB1.FB2".
                    szAfterGlobalLabelPath = szAfterGlobalLabelPath.Replace("/", ".");
                    szCreateInstancePath += szGroupName;
                    szCreateInstancePath += szAfterGlobalLabelPath;
                }
            }

            return szCreateInstancePath;
        }

        /// <summary>
        /// FBｺｰﾙﾂﾘｰ情報からﾌﾟﾛｸﾞﾗﾑPOU名抽出
        /// </summary>
        /// <param name="stProgPosInfo">ﾌﾟﾛﾌｧｲﾙﾌﾟﾛｸﾞﾗﾑ位置情報構造体ﾃﾞｰﾀ</param>
        /// <param name="progElemList">ﾌﾟﾛｸﾞﾗﾑ一覧ｴﾚﾒﾝﾄ</param>
        /// <returns>結果</returns>
        private string GetProgramPouName(UnitdiagnosticsModel.stProfileJumpInfo stProgPosInfo, IElement[] progElemList)
        {
            // Stays empty when no program list is given, the file is not found, or no POU contains
            // the step.
            string szPouName = "";
            IElement targetProgElem = null;
            int iPouStepNo = 0;
            string szProgPosFileName = "";
            

            if (null != progElemList)
            {
                //処理対象ﾌｧｲﾙ名加工
                //※FBｺｰﾙﾂﾘｰﾌｧｲﾙ名から拡張子を取り除いたものとする
                int index = stProgPosInfo.szFileName.IndexOf(".");
                // The file name is cut at its first dot, so only the part before any extension is
                // compared.
                szProgPosFileName = stProgPosInfo.szFileName.Remove(index);

                //処理対象ﾌｧｲﾙ検索
                IElement stFindTargetProgEle = progElemList.FirstOrDefault(name => name.Name.ToUpper(GXW3CultureInfo.CurrentCulture) == szProgPosFileName.ToUpper(GXW3CultureInfo.CurrentCulture));

                if (null != stFindTargetProgEle)
                {
                    //順番1で自POUﾌﾟﾛｸﾞﾗﾑの情報を取得するため、順番1以外のﾌﾟﾛｸﾞﾗﾑは
                    //iPouStepNoをStepNoから引いていかないといけない。
                    targetProgElem = GetProgramPouElement(stProgPosInfo, stFindTargetProgEle, ref iPouStepNo);

                    if (null != targetProgElem)
                    {
                        szPouName = targetProgElem.Name;
                    }
                }
            }

            return szPouName;
        }

        /// <summary>
        /// FB命令があるStepのPouﾌﾟﾛｸﾞﾗﾑ、実行順を返す
        /// </summary>
        /// <param name="stProgPosInfo">ﾌﾟﾛﾌｧｲﾙﾌﾟﾛｸﾞﾗﾑ位置情報構造体ﾃﾞｰﾀ</param>
        /// <param name="progElement">ｴﾚﾒﾝﾄ情報</param>
        /// <param name="iPouStepNo">PouﾌﾟﾛｸﾞﾗﾑのStep</param>
        /// <returns>結果</returns>
        private IElement GetProgramPouElement(UnitdiagnosticsModel.stProfileJumpInfo stProgPosInfo, IElement progElement, ref int iPouStepNo)
        {
            IElement targetProgElem = null;
            IElement[] pouElemArry;
            List<UInt64> elementIdList;
            ICodeConvertController codeConvertCtrl;
            IStepInfoController stepInfoCtrl;

            if (null != progElement)
            {
                ServiceProvider sp = new ServiceProvider();

                if (null != sp)
                {
                    // The POUs of the program file; their order is set below before steps are
                    // counted.
                    pouElemArry = progElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);

                    IPou stPOU = null;
                    if (1 <= pouElemArry.Count())
                    {
                        // The first POU decides which way the target is found.
                        stPOU = pouElemArry[0] as IPou;
                    }

                    if (null != stPOU && POU_LANG_TYPE.SCL == stPOU.LangType)
                    {
                        //CMのﾌﾟﾛｸﾞﾗﾑはsort不要
                        targetProgElem = pouElemArry.FirstOrDefault(elem => elem.Id == stProgPosInfo.ulJumpBodyProgramElementId);

                    }
                    else if (0 < pouElemArry.Count())
                    {
                        IPrgPou stPouPrg = pouElemArry[0] as IPrgPou;

                        // Execute order 0 means the POUs are ordered by the link order the code
                        // conversion controller reports.
                        if (0 == stPouPrg.ProgramExecuteOrder)
                        {
                            elementIdList = new List<UInt64>();

                            sp.ProvideService<ICodeConvertController>(out codeConvertCtrl);
                            codeConvertCtrl.GetLinkOrderPouArray(progElement.Id, ref elementIdList);

                            var indexableList = elementIdList;
                            // POUs are sorted by their position in the link order list; an id
                            // missing from that list gets index -1 and sorts first.
                            pouElemArry = pouElemArry.OrderBy(pou => indexableList.IndexOf(pou.Id)).ToArray();
                        }
                        else
                        {
                            //Pouをｿｰﾄ
                            //ｺﾝﾊﾟﾚｰﾀの設定：sortTypeから「上」or 「下」を判定
                            ComparerPouElement comparer = new UnitdiagnosticsModel.ComparerPouElement(null == stPouPrg || 0 == stPouPrg.ProgramExecuteOrder ? 
                                                                                    ComparerPouElement.SortType.ElmName : ComparerPouElement.SortType.ExeOrder);

                            //ｿｰﾄ
                            Array.Sort(pouElemArry, comparer);
                        }

                        //順番1のﾌﾟﾛｸﾞﾗﾑ(※ﾒｲﾝ・ｻﾌﾞ)とFBﾌﾟﾛｸﾞﾗﾑ（順番2以上）のﾌﾟﾛｸﾞﾗﾑの判定
                        iPouStepNo = stProgPosInfo.iStepNo;
                        // Running total of step sizes over the POUs visited so far.
                        int iPouStepSize = 0;

                        sp.ProvideService<IStepInfoController>(out stepInfoCtrl);
                        foreach (IElement pouElem in pouElemArry)
                        {
                            int iStepSize = 0;

                            stepInfoCtrl.GetPouStepSize(pouElem.Id, ref iStepSize);

                            iPouStepSize += iStepSize;

                            // The first POU whose running total exceeds the step contains it.
                            // Example: sizes 100 and 50 with step 120: the first total 100 is not
                            // greater, the step becomes 20, the second total 150 is, so the second
                            // POU is chosen with step 20.
                            if (iPouStepSize > stProgPosInfo.iStepNo)
                            {
                                targetProgElem = pouElem;
                                break;
                            }

                            //Pou内のStep番号を求める
                            iPouStepNo = iPouStepNo - iStepSize;
                        }
                    }
                }
            }

            // Null when the step lies beyond the last POU's total; iPouStepNo is then reduced by
            // all sizes.
            return targetProgElem;
        }

        /// <summary>指定されたﾌｧｲﾙ名がFBﾌｧｲﾙ名か判定</summary>
        /// <param name="targetFileName">検索対象ﾌｧｲﾙ名</param>
        /// <returns>判定結果[true:FBﾌｧｲﾙ名/false:FBﾌｧｲﾙ名(PFB or SFB)以外]</returns>
        private bool IsFBFileName(string targetFileName)
        {

            //FBであるかの判定
            bool bRet = false;

            //処理対象ﾌｧｲﾙ名にﾌｧｲﾙ拡張子「PFB」or 「SFB」の値を含んでいる場合のみ、true
            if ((true == targetFileName.Contains(FB_FILE_EXTENSION)) || (true == targetFileName.Contains(SAFETY_FB_FILE_EXTENSION)))
            {
                // The extension constants are matched as substrings anywhere in the name, not only
                // at its end.
                bRet = true;
            }

            return bRet;
        }

        /// <summary>決められた名前のIElemtを探す</summary>
        /// <param name="targetFileNameNonEx">拡張子なしのﾌｧｲﾙ名</param>
        /// <param name="FileElements">ﾌｧｲﾙ一覧ｴﾚﾒﾝﾄ配列</param>
        /// <returns>指定されたPouｴﾚﾒﾝﾄ</returns>
        private IElement SearchTargetFileElementAtName(string targetFileNameNonEx, IElement[] FileElements)
        {

            // Null when no list is given or no name matches.
            IElement target = null;

            //初期化完了の判定
            if (null != FileElements)
            {
                //探しているﾌｧｲﾙが見つかったら、Pou一覧ｴﾚﾒﾝﾄを取得す
                target = FileElements.FirstOrDefault(file => file.Name.ToUpper(GXW3CultureInfo.CurrentCulture) == targetFileNameNonEx.ToUpper(GXW3CultureInfo.CurrentCulture));
            }

            return target;
        }

        /// <summary>IPouﾌﾟﾛｸﾞﾗﾑをｴﾚﾒﾝﾄ一覧から取得</summary>
        /// <param name="targetFileNameNonEx">拡張子なしのﾌｧｲﾙ名</param>
        /// <param name="targetPouName">POU名</param>
        /// <param name="FileElements">ﾌｧｲﾙ一覧ｴﾚﾒﾝﾄ配列</param>
        /// <returns>指定されたPouｴﾚﾒﾝﾄ</returns>
        private IPou SearchTargetPouElementAtName(string targetFileNameNonEx, string targetPouName, IElement[] FileElements)
        {
            IPou target = null;
            // The file is found by name first; with no file the result is null.
            IElement findFileElement = SearchTargetFileElementAtName(targetFileNameNonEx, FileElements);

            if (null != findFileElement)
            {
                //Pou一覧を取得
                IElement[] PouElements = findFileElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);

                //見つかった場合、Pou一覧ｴﾚﾒﾝﾄが空の場合もある
                if (null != PouElements)
                {
                    //Pou一覧から対象Pouを検索
                    IElement findPouElement = PouElements.FirstOrDefault(pou => ((IPou)pou).Name.ToUpper(GXW3CultureInfo.CurrentCulture) == targetPouName.ToUpper(GXW3CultureInfo.CurrentCulture));

                    //※見つからないかもしれない。(ｵﾌﾞｼﾞｪｸﾄﾌﾞﾛｯｸの特殊ｹｰｽのため）
                    if (null != findPouElement)
                    {
                        //見つかった場合、対象Pouをｷｬｽﾄして返す
                        target = findPouElement as IPou;
                    }
                }
            }

            return target;
        }

        /// <summary>IPouﾌﾟﾛｸﾞﾗﾑをｴﾚﾒﾝﾄ一覧から取得</summary>
        /// <param name="targetFileNameNonEx">拡張子なしのﾌｧｲﾙ名</param>
        /// <param name="FileElements">ﾌｧｲﾙ一覧ｴﾚﾒﾝﾄ配列</param>
        /// <returns>指定されたPouｴﾚﾒﾝﾄ</returns>
        private IPou SearchTargetPouElementAtFBNo(string targetFileNameNonEx, int iFbNo, IElement[] FileElements)
        {
            IPou target = null;
            // Same file lookup as the name search, but the POU is chosen by FB number.
            IElement findFileElement = SearchTargetFileElementAtName(targetFileNameNonEx, FileElements);

            if (null != findFileElement)
            {
                //Pou一覧を取得
                IElement[] PouElements = findFileElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);

                //見つかった場合、Pou一覧ｴﾚﾒﾝﾄが空の場合もある
                if (null != PouElements)
                {
                    //Pou一覧から対象Pouを検索
                    IElement findPouElement = PouElements.FirstOrDefault(pou => ((IPou)pou).FbFunNumber == iFbNo);

                    //※見つからないかもしれない。(ｵﾌﾞｼﾞｪｸﾄﾌﾞﾛｯｸの特殊ｹｰｽのため）
                    if (null != findPouElement)
                    {
                        //見つかった場合、対象Pouをｷｬｽﾄして返す
                        target = findPouElement as IPou;
                    }
                }
            }

            return target;
        }

        /// <summary>CRC64抽出</summary>
        /// <param name="ucBinaryData">ｸﾞﾛｰﾊﾞﾙﾗﾍﾞﾙプロファイルバイナリデータ</param>
        /// <returns>CRC64値</returns>
        ulong ExtractionCRC64AtFileData(List<Byte> ucBinaryData)
        {
            ServiceProvider sp = new ServiceProvider();
            IPLCFormatController plcFormatCtrl = null;
            // The PLC format controller prepares the byte list before the size is read.
            sp.ProvideService<IPLCFormatController>(out plcFormatCtrl);

            // The reads below expect the list to start with a four-byte body size; the list is
            // passed in and used in place.
            plcFormatCtrl.TrimHeaderData(ucBinaryData);

            // The size is little-endian: byte 0 is least significant. Example: bytes 0x20, 0x01,
            // 0x00, 0x00 give 288.
            UInt64 ulBodySize = (UInt64)ucBinaryData[3] << 24;
            ulBodySize += (UInt64)(ucBinaryData[2] << 16);
            ulBodySize += (UInt64)ucBinaryData[1] << 8;
            ulBodySize += (UInt64)ucBinaryData[0];

            // The CRC64 is the eight bytes that end at index size - 1, also little-endian.
            // Example: size 288 reads bytes 280 to 287, with byte 287 most significant.
            UInt64 ulCRC64 = ((UInt64)ucBinaryData[(int)(ulBodySize - 1)] << 56);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 2)] << 48);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 3)] << 40);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 4)] << 32);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 5)] << 24);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 6)] << 16);
            ulCRC64 += ((UInt64)ucBinaryData[(int)(ulBodySize - 7)] << 8);
            ulCRC64 += (UInt64)ucBinaryData[(int)(ulBodySize - 8)];
            return ulCRC64;
        }

        /// <summary>
        /// 自局CPU番号取得
        /// </summary>
        public bool IsOwnCPUNo(int iCpuNo)
        {
            bool bRet = false;

            // The result stays false when system monitor data cannot be read.
            STSYSMONITORDATA stSysMonitorData = new STSYSMONITORDATA();

            if (GetSystemMoniterData(out stSysMonitorData))
            {
                // With at most one CPU on the first base, any CPU number counts as the own CPU.
                if (1 >= stSysMonitorData.BaseDetailArray[0].usCpuCnt)
                {
                    bRet = true;
                    return bRet;
                }
                // In a multi-CPU system only the number matching usMuttiCpuConct counts as the own
                // CPU.
                if (iCpuNo == stSysMonitorData.usMuttiCpuConct)
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>ﾕﾆｯﾄ診断通信成功判定
        /// </summary> 
        /// <param name="uiDNaviErrCord"> D-Naviの戻り値</param>
        /// <param name="iRet">ﾕﾆｯﾄ診断の戻り値</param>
        /// <returns>判定結果</returns>
        /// ・true:通信エラー判定OK
        /// ・false:通信エラー判定NG（通信成功）
        internal bool CheckCommunicationErrorForFbCallTree(uint uiDNaviErrCord, ref UnitdiagnosticsModel.FbCallTreeInfoRetrun iRet)
        {
            // Codes not listed below leave iRet unchanged and return false.
            bool bRet = false;  
            // USB open and send errors are reported as ConenctionError.
            if (UnitdiagnosticsModel.DNAVI_USBD_OPEN_ERR == uiDNaviErrCord || UnitdiagnosticsModel.DNAVI_USBD_SEND_ERR == uiDNaviErrCord)
            {
                //通信ｺｰﾊﾟﾆ接続が切断されている時
                iRet = UnitdiagnosticsModel.FbCallTreeInfoRetrun.ConenctionError;
                //通信エラー判定OK
                bRet = true;
            }
            else if (UnitdiagnosticsModel.DNAVI_SOCKET_CONNECT_ERR == uiDNaviErrCord || UnitdiagnosticsModel.DNAVI_RECEIVE_ERR == uiDNaviErrCord
                             || UnitdiagnosticsModel.DNAVI_TIMEOUT_ERR == uiDNaviErrCord)
            {
                //USB以外で通信ｺｰﾊﾟﾆ接続が切断されている時
                iRet = UnitdiagnosticsModel.FbCallTreeInfoRetrun.ConenctionNotUSBError;
                //通信エラー判定OK
                bRet = true;
            }
            return bRet;
        }

        /// <summary>安全ﾕﾆｯﾄデータ解析</summary>
        /// <param name="iSlotNo">No.</param>
        /// <param name="stUnitInfoList">ﾕﾆｯﾄ情報</param>
        /// <param name="usData">データ列</param>
        /// <param name="uiOffset">fオフセット値</param>
        private void GetSafetyUnitDataArea(int iSlotNo, ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList, UInt16[] usData, ref UInt32 uiOffset)
        {
            //プロファイル取得結果
            bool bRet = true;

            //拡張ﾕﾆｯﾄ情報
            List<UInt16> usExUnitCodeList = new List<UInt16>();
            // Device offset for the first extension unit; each later code position adds 40, so the
            // third unit uses 120.
            int iOffsetAddress = 40;
            int iUnitCnt = 0;

            //拡張ﾕﾆｯﾄのﾌﾟﾛﾌｧｲﾙ情報
            Dictionary<UInt16, List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>> exUnitProfileList = new Dictionary<UInt16, List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>>();

            //ﾃﾞﾊﾞｲｽﾘｰﾄﾞ用ﾃﾞﾊﾞｲｽ数
            UInt32 uiDeviceNum = 0;
            UInt32 uiDeviceCharNum = 0;
            UInt32 uiU32DeviceNum = 0;
            UInt32 uiU64DeviceNum = 0;
            string szAddress = "";
            string szAddressChar = "";
            string szAddressU32 = "";
            string szAddressU64 = "";
            // Filled by GetDeviceReadInfo and passed on to AnalysisDeviceData with the values
            // read.
            List<string> szAddressU64_2 = new List<string>();

            //ﾃﾞﾊﾞｲｽ値
            UInt32 uiU32Value = 0;
            UInt32 uiCharU32Value = 0;
            UInt32 uiU64Value = 0;
            UInt32 uiU64Value2 = 0;
            int iAnalysisIndex = 0;

            //拡張ﾕﾆｯﾄｺｰﾄﾞﾘｽﾄを取得
            GetSafetyExUnitCodeList(iSlotNo, ref usExUnitCodeList);

            //拡張ﾕﾆｯﾄｺｰﾄﾞﾘｽﾄの数が0の場合、
            //ﾌﾟﾛﾌｧｲﾙ情報作成処理を行わず、ﾕﾆｯﾄ診断コントロールのﾌﾟﾛﾌｧｲﾙ情報リスト
            //を空のままにする。
            if (0 == usExUnitCodeList.Count)
            {
                // With no extension units, stUnitInfoList and uiOffset are left unchanged.
                return;
            }

            foreach (UInt16 usExUnitCode in usExUnitCodeList)
            {
                if (false == exUnitProfileList.ContainsKey(usExUnitCode))
                {
                    List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> exUnitProflie = new List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>();

                    // Only profiles built successfully are stored; a failed code has no key, and
                    // its unit gets a placeholder row later.
                    bRet = GetCommonInfoList(usExUnitCode, ref exUnitProflie);

                    if (true == bRet)
                    {
                        exUnitProfileList[usExUnitCode] = exUnitProflie;
                    }
                }
            }
            foreach (UInt16 usExUnitCode in usExUnitCodeList)
            {
                List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> exUnitProfile;
                if (exUnitProfileList.TryGetValue(usExUnitCode, out exUnitProfile))
                {
                    //拡張ﾕﾆｯﾄのﾌﾟﾛﾌｧｲﾙ情報からﾃﾞﾊﾞｲｽ情報を取得
                    GetDeviceReadInfo(ref uiDeviceNum, ref uiDeviceCharNum, ref uiU32DeviceNum, ref uiU64DeviceNum, ref szAddress, ref szAddressChar, ref szAddressU32, ref szAddressU64, ref szAddressU64_2, exUnitProfile, iOffsetAddress);
                }
                // Advanced for every code, including units without a profile, so each unit keeps
                // its slot-based offset.
                iOffsetAddress += 40;
            }

            //D-Naviに渡す用ﾃﾞﾊﾞｲｽ配列
            UInt16[] usDeviceValue    = new UInt16[uiDeviceNum];
            UInt16[] usDeviceCharValue = new UInt16[uiDeviceCharNum];
            UInt32[] uiDeviceU32Value = new UInt32[uiU32DeviceNum];
            UInt64[] uiDeviceU64Value = new UInt64[uiU64DeviceNum];
            //拡張ﾕﾆｯﾄのﾃﾞｰﾀ情報取得開始
            bRet = MonitorOpen(false);

            if (true == bRet)
            {
                bRet = MMRandomDeviceMonitorStart(uiDeviceNum, uiDeviceCharNum, uiU32DeviceNum, uiU64DeviceNum, szAddress, szAddressChar, szAddressU32, szAddressU64, false);
                if (false == bRet)
                {
                    MonitorClose();
                }
            }
            //取得したﾃﾞｰﾀ情報から解析
            if (true == bRet)
            {
                // Counts are passed by ref together with the arrays that receive the values.
                bRet = MonitorGetValue(ref uiDeviceNum, ref uiDeviceCharNum, ref uiU32DeviceNum, ref uiU64DeviceNum, ref usDeviceValue, ref usDeviceCharValue, ref uiDeviceU32Value, ref uiDeviceU64Value, false);
                if (false == bRet)
                {
                    MonitorClose();
                }
            }

            if (true == bRet)
            {
                MonitorClose();
            }

            //ﾕﾆｯﾄ毎にﾃﾞｰﾀを解析
            foreach (UInt16 usExUnitCode in usExUnitCodeList)
            {
                // One-based unit number used by the analysis and in the placeholder name.
                iUnitCnt++;
                List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> exUnitProfile;
                if (exUnitProfileList.TryGetValue(usExUnitCode, out exUnitProfile))
                {
                    //ﾃﾞﾊﾞｲｽ情報を解析する
                    AnalysisDeviceData(exUnitProfile, usData, ref uiOffset, usDeviceValue, usDeviceCharValue, uiDeviceU32Value, uiDeviceU64Value, szAddressU64_2, ref uiU32Value, ref uiCharU32Value, ref uiU64Value, ref uiU64Value2, ref iAnalysisIndex, ref stUnitInfoList, iUnitCnt);
                }
                else
                {
                    //拡張ﾕﾆｯﾄのﾌﾟﾛﾌｧｲﾙ取得に失敗の場合、解析処理を行わず次ﾕﾆｯﾄの解析開始へ
                    UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stUnitInfo;
                    // Placeholder row for a unit whose profile could not be built: empty device,
                    // level 0 and colour 255, 255, 255.
                    stUnitInfo = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();
                    stUnitInfo.szDevice = "";
                    // The name is a unit-number message formatted with iUnitCnt followed by a
                    // second message text.
                    stUnitInfo.szName = String.Format(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.STR_UD_00_088), iUnitCnt) + UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.STR_UD_00_086);
                    stUnitInfo.iLevel = 0;
                    stUnitInfo.iFontR = 255;
                    stUnitInfo.iFontG = 255;
                    stUnitInfo.iFontB = 255;
                    stUnitInfoList.Add(stUnitInfo);
                }
            }
        }

        /// <summary>安全ﾕﾆｯﾄの拡張ﾕﾆｯﾄコードリスト取得</summary>
        /// <param name="iSlotNo">No</param>
        /// <param name="usExUnitCodeList">拡張ﾕﾆｯﾄコードリスト</param>
        private void GetSafetyExUnitCodeList(int iSlotNo, ref List<UInt16> usExUnitCodeList)
        {
            //[Local Value]
            bool bRet = true;

            //Dﾅﾋﾞの引数
            UInt32 uiDeviceNum = 0;	            // デバイス編集数(ﾊﾞｲﾄごと) ※元 nTelegramCnt
            UInt32 uiDeviceCharNum = 0;			// デバイス編集数
            UInt32 uiU32DeviceNum = 0;
            UInt32 uiU64DeviceNum = 0;
            string szDeviceName = "";
            string szDeviceNameChar = "";
            string szDeviceAddressU32 = "";
            string szDeviceAddressU64 = "";
            UInt16[] usDeviceValue;        // デバイスデータ
            UInt16[] usCharDeviceValue;	// 文字列変換用デバイス値
            UInt32[] uiDeviceU32Value;	// デバイスデータ(4バイト値)
            UInt64[] uiDeviceU64Value;	// デバイスデータ(8バイト値)

            // Prefix for buffer memory of the unit at iSlotNo, with the slot in hex: slot 10 gives
            // "UA\G".
            string szUnitInfoTargetSlot = ("U" + iSlotNo.ToString("X") + @"\" + 'G');

            //拡張数
            szDeviceNameChar = szDeviceNameChar + szUnitInfoTargetSlot + 71.ToString("D");
            uiDeviceCharNum++;

            //拡張ﾕﾆｯﾄｺｰﾄﾞ
            for (ushort i = 0; i < 16; i++)
            {
                int iUnitCode = 72 + i;
                // Addresses 72 to 87 hold up to 16 unit codes; each address is added after a "\0"
                // separator, making 17 character devices in all.
                szDeviceNameChar = szDeviceNameChar + "\0" + szUnitInfoTargetSlot + iUnitCode.ToString("D");
                uiDeviceCharNum++;
            }


            //戻り値の作成
            usDeviceValue    = new UInt16[uiDeviceNum];
            usCharDeviceValue = new UInt16[uiDeviceCharNum];
            uiDeviceU32Value = new UInt32[uiU32DeviceNum];
            uiDeviceU64Value = new UInt64[uiU64DeviceNum];

            // Same open, start, read and close order as the data read in GetSafetyExUnitCodeList's
            // caller; a failure anywhere leaves the code list unchanged.
            bRet = MonitorOpen(false);
            if (true == bRet)
            {
                bRet = MMRandomDeviceMonitorStart(uiDeviceNum, uiDeviceCharNum, uiU32DeviceNum, uiU64DeviceNum, szDeviceName, szDeviceNameChar, szDeviceAddressU32, szDeviceAddressU64, false);
                if (false == bRet)
                {
                    MonitorClose();
                }
            }
            if (true == bRet)
            {
                bRet = MonitorGetValue(ref uiDeviceNum, ref uiDeviceCharNum, ref uiU32DeviceNum, ref uiU64DeviceNum, ref usDeviceValue, ref usCharDeviceValue, ref uiDeviceU32Value, ref uiDeviceU64Value, false);
                if (false == bRet)
                {
                    MonitorClose();
                }
            }

            if (true == bRet)
            {
                MonitorClose();
            }

            //拡張ﾕﾆｯﾄｺｰﾄﾞﾘｽﾄを作成
            if (true == bRet)
            {
                // 拡張数が最大値を超える場合は、最大値に補正
                if (16 < usCharDeviceValue[0])
                {
                    // Only 16 code addresses were read, so a larger count would index past the
                    // read values.
                    usCharDeviceValue[0] = 16;
                }
                // Codes are taken from position 1 on, one per unit up to the clamped count. A
                // count of 0 gives an empty list, and the caller then builds no profile rows.
                for (ushort i = 0; i < usCharDeviceValue[0]; i++)
                {
                    usExUnitCodeList.Add(usCharDeviceValue[i + 1]);
                }
            }
        }

        /// <summary>共通情報を取得</summary>
        /// <param name="usExUnitCode">拡張ﾕﾆｯﾄｺｰﾄﾞ</param>
        /// <param name="stCommonInfoList">ﾕﾆｯﾄ情報</param>
        /// <returns>正常・異常判定</returns>
        private bool GetCommonInfoList(UInt16 usExUnitCode, ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stCommonInfoList)
        {
            bool bRet = false;

            //PLCから取得したﾕﾆｯﾄのﾌﾟﾛﾌｧｲﾙ情報を作成
            foreach (ST_PROFILE_UNIT_INFO profileUnitInfo in m_ProfileUnitInfoArray)
            {
                //拡張ﾕﾆｯﾄｺｰﾄﾞの比較
                UInt16 UnitCode = 0;
                // szUnitCode is parsed as a decimal number; text that does not parse gives 0 and
                // so matches unit code 0.
                UInt16.TryParse(profileUnitInfo.szUnitCode , out UnitCode);

                if (usExUnitCode == UnitCode)
                {
                    try
                    {
                        // The profile XML of the matching unit is analysed for its common basic
                        // information rows.
                        UnitdiagnosticsProfileDataAnalysis profileDataAnalysis = new UnitdiagnosticsProfileDataAnalysis(profileUnitInfo.szProfileXml);
                        //共通 - 基本情報取得
                        profileDataAnalysis.GetAllCommonInfoListFromProfile(ref stCommonInfoList);
                        profileDataAnalysis.DeleteNativeProfileAnalysis();
                    }
                    catch
                    {
                        // Any exception in building or reading the analysis ends the search and
                        // returns false.
                        break;
                    }
                    bRet = true;
                    // Only the first unit with a matching code is used.
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 機種判定
        /// </summary>
        public bool IsSafetyMainUnit()
        {

            //ｺﾈｸﾀ種別ﾃﾞｰﾊﾞｲｽﾃﾞｰﾀ＝0x40（安全ﾒｲﾝﾕﾆｯﾄ）のとき追加P/L表示
            if (0 == m_szConnectorTypeData.CompareTo("0x40"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ｼｽﾃﾑ情報ﾃﾞｰﾀ 固有ﾕﾆｯﾄ識別情報関連ﾃﾞｰﾀからﾃﾞｰﾀ実装情報を取得
        /// </summary> 
        /// <param name="bEquip">ﾃﾞｰﾀ実装情報 true:ﾃﾞｰﾀ実装有 false:ﾃﾞｰﾀ実装無</param>
        public bool GetSystemDataAreaUnitEquip(ref bool bEquip )
        {
            // Zero means success; -1 marks a missing proxy and leads to the error message below.
            int iRet = 0;
            int iDataLen = 0;
            ushort[] usUnitEquipData = null;

            IDNavi_PcHighSpeedOperationLiteProxy PdnaviCtrl = null;
            PdnaviCtrl = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();
            if (PdnaviCtrl == null) {
                iRet = -1;
            }
            else {
                //　ｼｽﾃﾑ情報ﾃﾞｰﾀの取得(ﾃﾞｰﾀ実装情報)
                iRet = PdnaviCtrl.GetSystemInformationData(SYSTEM_INFORMATION_DATA_SLOT_IDENTIFICATION, ref iDataLen, ref usUnitEquipData);
                if (iRet == 0)
                {
                    // No data: the proxy is released and false is returned without an error
                    // message.
                    if (0 >= iDataLen)
                    {
                        PdnaviCtrl.ReleasePCHighSpeedOperation();
                        return false;
                    }
                    if ((iDataLen % 2) == 1)
                    {
                        // An odd byte count is rounded up so the word buffer covers it: 5 bytes
                        // become 6, giving 3 words.
                        iDataLen++;
                    }

                    usUnitEquipData = new ushort[iDataLen / 2];
                    // Second call with a buffer of the reported size fills the data.
                    iRet = PdnaviCtrl.GetSystemInformationData(SYSTEM_INFORMATION_DATA_SLOT_IDENTIFICATION, ref iDataLen, ref usUnitEquipData);
                }

                // Released whether the reads succeeded or not.
                PdnaviCtrl.ReleasePCHighSpeedOperation();
            }

            if (iRet == 0)
            {
                // bEquip is set only here; on failure it keeps the caller's value.
                AnalysisUnitEquip(usUnitEquipData, ref bEquip);
            }
            else
            {
                // Any read failure, including a missing proxy, shows the D-Navi error message and
                // returns false.
                ShowNaviErrorMessageMainthread();
                return false;
            }
            return true;

        }

    }
}
