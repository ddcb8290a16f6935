/*
 * Gathers memory-capacity figures, file sizes and memory-card status for the memory capacity
 * dialog, mostly by asking controllers that a new ServiceProvider supplies on each call. The
 * capacity methods fill a list of three-element ulong arrays laid out as {total, remaining, 0}.
 * The Ex variants wrap that list and its result code in a MemoryDataContainer, setting the list to
 * null when the code is nonzero. Reading .cab data first reads the call-tree info and reads the
 * source info only if that succeeds, keeping the outcome in the shared field m_bSourceDataSame.
 * The m_bMemCardReadWrite field moves NeoWhoAreYou and GetErrorString onto memory-card behaviour,
 * and the two file-size methods build m_LabelInitialDataList once and then reuse it.
 */
using System;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// ìÆìŒÉÅÉÇÉäóeó 
    /// </summary>
    public partial class MemoryCapacityCommonCtrl : IMemoryCapacity, IDialog, IDisposable
    {
        #region  ---- OPcommunicate ----
        /// <summary>
        /// ìÆìŒÉÅÉÇÉäóeó ÇÉvÉçÉOÉâÉÄÇ©ÇÁéÊìæ
        /// </summary>
        /// <param name="listCapacity">ìÆìŒÉÅÉÇÉäóeó ä·ä«ó√ÉäÉXÉg</param>
		/// <param name="bAreaSD">ìÆìŒÉŸÅ[ÉXÉÅÉÇÉäóeó åvéZåãâ ÉtÉâÉOÅitrueÅFåâíxåvéZÅj</param>
		/// <param name="bReadySD">ìÆìŒí«â¡ÉŸÅ[ÉXÉÅÉÇÉäóeó åvéZåãâ ÉtÉâÉOÅitrueÅFåâíxåvéZÅj</param>
        /// <returns>PLCOpeRESULT</returns>
        public uint GetMemoryData(ref List<ulong[]> listCapacity, bool bAreaSD = true, bool bReadySD = true)
        {
            // É}ÉãÉ`CPU - ÉVÉXÉeÉÄÉ{ÉäÉÖÅ[ÉÄ
            IHWInfoProvider objHwInfoProvider;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out objHwInfoProvider);

            // 10/8 â∫ã@é©é•ãÔîı CPUOperationèáóp2DriveÇÕégópÇ∑ÇÈ
            int iMltiCpuFlag = objHwInfoProvider.GetSupportInfo(1, 31300);

            // Nothing below changes dw_ret, so this method returns 0, and GetMemoryDataEx and
            // GetMemoryDataExSD never take their null-list branch.
            UInt32 dw_ret = 0;            // PLCOpeResult 
            // Each array holds {total, remaining, 0} for one area. They are appended at the end in
            // the order data, upgrade, increase, auto, and callers must read the list by that
            // position.
            UInt64[] aul_data = new UInt64[3];
            UInt64[] aul_upgrade = new UInt64[3];
            UInt64[] aul_increase = new UInt64[3];
            UInt64[] aul_auto = new UInt64[3];

            // É~ÉâÅ[
            IMemoryOperationController memCon;
            // The memory operation controller is obtained and initialized once per call, before
            // the drive loop starts.
            objServiceProvider.ProvideService(out memCon);
            memCon.Initialize();

            // The loop walks drive numbers 0 to 6. Drives 1 and 2 are always skipped. Drive 6 is
            // skipped unless IsSafetyProject() returns true. Drives 5 and 6 store nothing even
            // when they are reached, so only drives 0, 3 and 4 write into an array.
            for (int driveloop = 0; driveloop < 7; driveloop++)
            {
                if (2 == driveloop || 1 == driveloop)
                {
                    continue;
                }

                // äÆëSÉvÉçÉWÉFÉNÉgÇÃèÍçáÇÕÅAäÆëSÉÅÉÇÉäÉJÅ[Éhópã@î\ÇÕè»ó™Ç∑ÇÈÅB-
                if(!IsSafetyProject() &&  6 == driveloop)
                {
                    continue;
                }

                // É}ÉãÉ`CPUÇ≈ÇÕÉJÅ[Éhópã@î\ÇÕè»ó™
                if (1 == iMltiCpuFlag)
                {
                    // When the support flag is 1, drives 3 and 4 zero their arrays and skip the
                    // rest of the loop body, so aul_increase and aul_auto are added to the list as
                    // {0, 0, 0}.
                    if (3 == driveloop)
                    {
                        aul_increase[0] = 0;
                        aul_increase[1] = 0;
                        aul_increase[2] = 0;
                        continue;
                    }
                    else if (4 == driveloop)
                    {
                        aul_auto[0] = 0;
                        aul_auto[1] = 0;
                        aul_auto[2] = 0;
                        continue;
                    }
                }

                // Both values start at 0 and nothing in the loop assigns them again, so each array
                // written below ends up as {0, 0, 0}.
                ulong lMemTotal = 0;
                ulong lMemRemain = 0;

                // Drive 0 fills aul_data, drive 3 fills aul_increase and drive 4 fills aul_auto.
                // Any other drive that reaches this point leaves every array unchanged.
                if (0 == driveloop)
                {
                    aul_data[0] = lMemTotal;
                    aul_data[1] = lMemRemain;
                    aul_data[2] = 0;
                }
                else if (3 == driveloop)
                {
                    aul_increase[0] = lMemTotal;
                    aul_increase[1] = lMemRemain;
                    aul_increase[2] = 0;
                }
                else if (4 == driveloop)
                {
                    aul_auto[0] = lMemTotal;
                    aul_auto[1] = lMemRemain;
                    aul_auto[2] = 0;
                }

            }

            // The upgrade array is filled once after the loop rather than for each drive, using
            // the same zero sizes.
            ulong lCassetteMaxSize = 0;
            ulong lCassetteRemainSize = 0;
            aul_upgrade[0] = lCassetteMaxSize;
            aul_upgrade[1] = lCassetteRemainSize;
            aul_upgrade[2] = 0;

            // The arrays are appended after any entries already in the list, so a caller should
            // pass an empty list to get exactly four entries. The list must not be null, or Add
            // throws NullReferenceException.
            listCapacity.Add(aul_data);
            listCapacity.Add(aul_upgrade);
            listCapacity.Add(aul_increase);
            listCapacity.Add(aul_auto);

            // The result code goes back to the caller, and the sizes are reported only through the
            // list.
            return dw_ret;

        }

        /// <summary>
        /// íZÉvÉçÉOÉâÉÄëŒâûã@î\
        /// </summary>
        public MemoryDataContainer GetMemoryDataEx()
        {
            // A fresh list is passed so the container holds only the four arrays that
            // GetMemoryData appends. The SD flags come from the instance fields m_bAreaSD and
            // m_bReadySD.
            List<ulong[]> listCapacity = new List<ulong[]>();
            uint dw_ret = this.GetMemoryData(ref listCapacity, this.m_bAreaSD, this.m_bReadySD);
            // A nonzero code throws away whatever was appended, and the container gets null with
            // the code. Readers must check for null or for the code before they index the list.
            if (0 != dw_ret)
            {
                listCapacity = null;
            }
            return new MemoryDataContainer(listCapacity, dw_ret);

        }

        /// <summary>
        /// SDëŒâûã@î\
        /// </summary>
        /// <returns></returns>
        public MemoryDataContainer GetMemoryDataExSD()
        {
            // Follows the same steps as GetMemoryDataEx, with the same instance flags and the same
            // null-on-failure rule.
            List<ulong[]> listCapacity = new List<ulong[]>();
            uint dw_ret = this.GetMemoryData(ref listCapacity, this.m_bAreaSD, this.m_bReadySD);
            if (0 != dw_ret)
            {
                listCapacity = null;
            }
            return new MemoryDataContainer(listCapacity, dw_ret);

        }

        /// <summary>
        /// MemoryDetailCapacityCtrl èÓïÒÅA0xúîòaÉäÅ[É`Çèú∞Ãí«â¡∏
        /// </summary>
        public MemoryDataContainer GetMemoryDataExDtl(bool bAreaSD, bool bReadySD)
        {
            // Unlike the two methods above, the SD flags are supplied by the caller instead of
            // being read from m_bAreaSD and m_bReadySD.
            List<ulong[]> listCapacity = new List<ulong[]>();
            uint iResult = GetMemoryDataDtl(ref listCapacity, bAreaSD, bReadySD);
            // A nonzero code from GetMemoryDataDtl makes the container carry null instead of the
            // eleven arrays.
            if (0 != iResult)
            {
                listCapacity = null;
            }
            return new MemoryDataContainer(listCapacity, iResult);
        }

        /// <summary>
        /// Builds the detailed capacity list with fixed sizes per memory area.
        /// </summary>
        /// <param name="listCapacityDtl"></param>
        /// <param name="bAreaSD"></param>
        /// <param name="bReadySD"></param>
        /// <returns>PLCOpeRESULT</returns>
        public uint GetMemoryDataDtl(ref List<ulong[]> listCapacityDtl, bool bAreaSD, bool bReadySD)
        {
            // Nothing below changes dw_ret, so this method returns 0 and GetMemoryDataExDtl always
            // receives a list.
            uint dw_ret = 0;

            // Eleven entries are appended, for indices 0 to 10. Indices 3 and 7 get 2097152 as
            // their total, which is 2 x 1048576, and every other index gets 1048576. Example:
            // entry 7 is {2097152, 0, 0} and entry 8 is {1048576, 0, 0}.
            for (int iIndex = 0; iIndex < 11; iIndex++)
            {
                // A new array is made on every pass, so each list entry is a separate object and
                // changing one does not affect the others.
                ulong[] aul_capacity = new ulong[3];
                ulong ulDefaultSize = 1048576;
                ulong ulLargeSize = 2097152;
                ulong ulRemainSize = 0;

                if (iIndex == 3 || iIndex == 7)
                {
                    aul_capacity[0] = ulLargeSize;
                }
                else
                {
                    aul_capacity[0] = ulDefaultSize;
                }
                aul_capacity[1] = ulRemainSize;
                aul_capacity[2] = 0;
                listCapacityDtl.Add(aul_capacity);
            }

            return dw_ret;
        }

        /// <summary>
        /// ò‚â‚∑Ç≥íËã`
        /// </summary>
        /// <param name="iMemoryIndex"></param>
        /// <returns></returns>
        private int ConvertDriveNo(int iMemoryIndex)
        {
            // The method maps an index to a drive number by a linear search over eight fixed
            // pairs. Indices 0 to 7 return their paired value, and any other index, negative ones
            // included, returns 0. Example: index 5 gives 258 and index 9 gives 0.
            int iReturnDriveNo;
            List<int[]> MemoryList = new List<int[]>();
            MemoryList.Add(new int[2] { 0, 4 });
            MemoryList.Add(new int[2] { 1, 260 });
            MemoryList.Add(new int[2] { 2, 516 });
            MemoryList.Add(new int[2] { 3, 772 });
            MemoryList.Add(new int[2] { 4, 2 });
            MemoryList.Add(new int[2] { 5, 258 });
            MemoryList.Add(new int[2] { 6, 514 });
            MemoryList.Add(new int[2] { 7, 770 });

            // 0 is the result when no pair matches the index.
            iReturnDriveNo = 0;
            foreach (var item in MemoryList)
            {
                if (item[0] == iMemoryIndex)
                {
                    iReturnDriveNo = item[1];
                    // Each index appears in only one pair, so stopping at the first match gives
                    // the same result as a full scan.
                    break;
                }
            }

            return iReturnDriveNo;
        }


        /// <summary>
        /// .cab Ç©ÇÁÇÃì«ÇslÇ›çûÇ›
        /// </summary>
        /// <returns></returns>
        public uint ReadCabFiles()
        {
            // The result starts at 1, which the inline note marks as failure, and is always
            // replaced by the ReadCallTreeInfo result below.
            uint iReadResult = 1;       // 0 : ê≥èÌèIóπÅE1 : à·èÌèIóπ

            // 10/8 â∫ã@é©é•ãÔîı CPUOperationèáóp2DriveÇÕégópÇ∑ÇÈ
            int iMltiCpuFlag = GetSupportInfo(1, 31300);

            // Support flag values 4 and 5 read from drive 0. Any other value uses
            // ReadCallTreeInfo's default drive, 4. The source read below chooses its drive by the
            // same rule, so both reads use the same drive.
            if (4 == iMltiCpuFlag || 5 == iMltiCpuFlag)
            {
                iReadResult = ReadCallTreeInfo(0);
            }
            else
            {
	            iReadResult = ReadCallTreeInfo();
            }
            // The source info is read only after the call-tree read returns 0. On failure
            // m_bSourceDataSame is set to false, so a true value left over from an earlier call
            // cannot remain.
            if (0 == iReadResult)
            {
                if (4 == iMltiCpuFlag || 5 == iMltiCpuFlag)
                {
                    m_bSourceDataSame = ReadSourceInfo(0);
                }
                else
                {
	                m_bSourceDataSame = ReadSourceInfo();
                }
            }
            else
            {
                m_bSourceDataSame = false;
            }
            // Only the call-tree result is returned, and the source comparison reaches callers
            // only through m_bSourceDataSame.
            return iReadResult;
        }

        /// <summary>
        /// CPUÉÅÉÇÉäÇ©ÇÁÉcÉäÅ[ÉçÅ[Éhä÷òAÉtÉ@ÉCÉãê∂ê¨ämîF
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <returns></returns>
        public uint ReadCallTreeInfo(int iDriveNo = 4)
        {
            // The result starts at 1, so a missing read controller is reported to ReadCabFiles as
            // a failed read.
            uint iResult = 1;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                // The drive number is passed through unchanged. With the default of 4, callers
                // that give no argument read drive 4.
                iResult = objCtrl.ReadCallTreeInfo(iDriveNo);
            }
            return iResult;
        }

        /// <summary>
        /// CPUÉÅÉÇÉäÇÃÉ\Å[ÉXî‰ärè∫ïÒíTçıà◊îOî≠îs
        /// </summary>
        /// <param name="iDriveNo">ìÆìŒÉÅÉÇÉäÅEtÉçÉÖㄨ†ÃùìÅEÅESD±¢éè¡üŸºº°¶•≥Ô•5ãì©ºº°</param>
        /// <returns>truetÅÅÉ\Å[ÉXî‰ärÅESD!=8.cab</returns>
        public bool ReadSourceInfo(int iDriveNo = 4)
        {
            // The value starts at false, so a missing controller leaves m_bSourceDataSame false
            // when ReadCabFiles stores the result.
            bool retValue = false;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null != objCtrl)
            {
                retValue = objCtrl.ReadSourceInfo(iDriveNo);
            }
            return retValue;
        }
        #endregion

        #region  ---- OfflineMemory-mode ----

        /// <summary>
        /// ÉÅÉÇÉäÉJÅ[ÉhÇ©ÇÁÇÃì«ÇslÇ›çûÇ›
        /// </summary>
        /// <param name="szMemCardDataFolderPass"></param>
        /// <returns></returns>
        public uint MemCardReadCabFiles(string szMemCardDataFolderPass)
        {
            // Follows the same sequence as ReadCabFiles, but uses the memory-card read controller
            // and a folder path in place of a drive number, with no support-flag branch.
            uint iReadResult = 1;       // 0 : ê≥èÌèIóπÅE1 : à·èÌèIóπ

            iReadResult = MemCardReadCallTreeInfo(szMemCardDataFolderPass);
            if (0 == iReadResult)
            {
                m_bSourceDataSame = MemCardReadSourceInfo(szMemCardDataFolderPass);
            }
            else
            {
                m_bSourceDataSame = false;
            }

            return iReadResult;
        }

        /// <summary>
        /// CPUÉÅÉÇÉäÇ©ÇÁÉcÉäÅ[ÉçÅ[Éhä÷òAÉtÉ@ÉCÉãê∂ê¨ämîF
        /// </summary>
        /// <param name="szMemCardDataFolderPass"></param>
        /// <returns></returns>
        public uint MemCardReadCallTreeInfo(string szMemCardDataFolderPass)
        {
            // The result starts at 1, so a missing memory-card read controller counts as failure
            // and MemCardReadCabFiles then sets m_bSourceDataSame to false.
            uint iResult = 1;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationMemCardReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                // The folder path is passed through unchanged. This method does not check it for
                // null or empty values.
                iResult = objCtrl.ReadCallTreeInfo(szMemCardDataFolderPass);
            }
            return iResult;
        }

        /// <summary>
        /// CPUÉÅÉÇÉäÇÃÉ\Å[ÉXî‰ärè∫ïÒíTçıà◊îOî≠îs
        /// </summary>
        /// <param name="szMemCardDataFolderPass"></param>
        /// <returns>truetÅÅÉ\Å[ÉXî‰ärÅESD!=8.cab</returns>
        public bool MemCardReadSourceInfo(string szMemCardDataFolderPass)
        {
            // The value starts at false, so without a controller the source data is treated as
            // different.
            bool retValue = false;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationMemCardReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null != objCtrl)
            {
                retValue = objCtrl.ReadSourceInfo(szMemCardDataFolderPass);
            }
            return retValue;
        }

        /// <summary>
        /// NEOÇÃé©શé®í”∏
        /// </summary>
        /// <returns></returns>
        public NeoWhoAreYouReturn NeoWhoAreYou(int iRmtPassFlag)
        {
            // This wrapper calls the ref overload with the CPU string set to null and the linked
            // CPU code set to 0. It returns both in a NeoWhoAreYouReturn, with the uint code cast
            // to PLCOpeResult.
            string strCpuStr = null;
            uint uiLinkCpu = 0;
            uint dw_ret = NeoWhoAreYou(ref strCpuStr, iRmtPassFlag, ref uiLinkCpu);
            return new NeoWhoAreYouReturn((PLCOpeResult)dw_ret, strCpuStr, uiLinkCpu);
        }

        # region NeoWhoAreYou
        /// <summary>
        /// NEOÇÃé©શé®í”∏
        /// </summary>
        /// <param name="szCpuStr">CPUñº</param>
        /// <param name="iRmtPassFlag">0:RmtPassämîFÇçsÇÌÇ»Ç¢ 1:RmtPassämîFÇÉyÅ[ÉXÇ∑ÇÈ</param>
        /// <returns></returns>
        public uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode)
        {
            uint dw_ret = 1;

            // In memory-card read/write mode no query is made and 0 is returned without writing
            // szCpuStr or uiExtCpuCode. Through the wrapper above, the caller therefore gets
            // success with a null CPU string and a code of 0.
            if(m_bMemCardReadWrite){
                return 0;
            }

            ServiceProvider objServiceProvider = new ServiceProvider();
            if (null == objServiceProvider)
            {
                return 1;
            }
            IPLCDataOperationReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            // When no read controller is available, the method returns 1 and leaves both ref
            // values as the caller passed them.
            if (null == objCtrl)
            {
                return 1;
            }
            // iRmtPassFlag is passed through unchanged, and the controller fills both ref values
            // together with the result code.
            dw_ret = objCtrl.NeoWhoAreYou(ref szCpuStr, iRmtPassFlag, ref uiExtCpuCode);

            return dw_ret;
        }
        #endregion

        #region ÉÅÉÇÉäÅ[égóp Ç‹ÇΩÇ≈ÉSÉ~

        /// <summary>
        /// ÉÅÉÇÉäÉJÅ[ÉhÇÃê›íËèÛë‘î€ï æÈì¸éÊìæ
        /// </summary>
        /// <param name="bReady">Å°ÅEÉtÉÉbÉNReadyê›íËè§≤ìﬂ∞π∞á</param>
        /// <param name="bProtect">Å°ÅEÉtÉÉbÉNAccessõÜÇÊº</param>
        /// <param name="bArea">Å°ÅEÉãÅ[É^ÉÅÉÇÉäêÿë÷ÇÊ®¶´¶¨°ÇÃï≥Åº</param>
        /// <returns>0:ê≥èÌÅ@1:àŸèÌ Å°ÅE´´¶¨°Ç™¢°¢ÈÇ√å¢ÉGÉâÅ[àÆ∏∑∞ı∞±°∂°≥´¶¨°Ç™¢ÈΩ°êÿÇÍ√≥è™°™</returns>
        public int CheckMemCardInstall(out bool bReady, out bool bProtect, out bool bArea, out bool bUsing)
        {
            // iRet stays 0 when no controller is found, so that case looks like a normal result
            // with all four flags false.
            int     iRet = 0;

            // All four out flags are set to false first, so they have a defined value even when no
            // controller is available.
            bReady = false;
            bProtect = false;
            bArea = false;
            bUsing = false;

            ServiceProvider objServiceProvider = new ServiceProvider();
            ICommonOperationController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null != objCtrl)
            {
                // SetInitialParameter runs before CheckMemCardInstall. Its result, and each out
                // value written into iRet, is replaced by the assignment on the next line, so only
                // CheckMemCardInstall's return value is returned.
                iRet = objCtrl.SetInitialParameter(2, 1, out iRet);
                iRet = objCtrl.CheckMemCardInstall(2, 1, 2, out bReady, out bProtect, out bArea, out bUsing, out iRet);
            }
            return iRet;
        }
        #endregion

        /// <summary>
        /// ÉÅÉÇÉäèÓïÒÇÃç\ê¨ÅEÉvÉçÉOÉâÉÄÅEÉRÉÅÉìÉg Ç»Ç«ÇÃÉTÉCÉYÇÇé¿ç €Ç…è’çáÇµÇƒΩø∏Ƶæ∑Çû
        /// </summary>
        /// <param name="szFileName">ÉtÉ@ÉCÉãñº</param>
        /// <param name="Kind">ÉtÉ@ÉCÉãÇÃéÌó 0:?, 1:ÉEÉCÉìÉhÉE, 5:ÉvÉçÉOÉâÉÄ, 7:?, 11:?, 13:ÉâÉxÉãÇ‹ÇΩÇ≈ÉvÉçÉOÉâÉÄÅÑ+ÇœÅÅ»∏ ÅI49:ÉvÉçÉOÉâÉÄíPì∆+ÅÉ,44:?, </param>
        /// <param name="ElementID">µæ∏∑Œ£ðﬂ∞ºÆÛ°³kÅÉ,49:ñﬂ◊ºﬁ—ëŒâûéûÇÕÉlÉXÉgÇ≥ÇπÇÈÇ±Ç∆</param>
        /// <param name="lFileSize">ÉtÉ@ÉCÉãÉTÉCÉY</param>
        /// <param name="lProgramMemorySize">é¿çsÉÅÉÇÉäóe—∞</param>
        /// <param name="lRunStep">ΩºÆ›óe—∞</param>
        /// <param name="iCpuVerType">PLCΩº·√±∞ÔºÝæøΩãâ∫¢îÕﬁ€Ãﬂ∏ÕﬁÇÃèÍçáÇÕê…∞∏ﬁKã)</param>
        /// <returns>true: óLå¯, false: ..</returns>
        public bool GetFileDataSize(string szFileName, int Kind, ulong ElementID, ProgramDetailSetting DetailSetting, int iCpuVerType,
                                    out ulong lFileSize, out ulong lProgramMemorySize, out ulong lRunStep)
        {
            // These locals receive the extra outputs of the full overload and are then dropped.
            // This wrapper exposes only the file size, program memory size and run step, computed
            // exactly as the full overload computes them.
            ulong lProgWriteStep;
            ulong lLabelSize;
            ulong lLatchLabelSize;
            return GetFileDataSize(szFileName, Kind, ElementID, DetailSetting, iCpuVerType, out lFileSize, out lProgramMemorySize, out lRunStep,
                    out lProgWriteStep, out lLabelSize, out lLatchLabelSize);
        }

        /// <summary>
        /// ÉÅÉÇÉäèÓïÒÇÃç\ê¨ÅEÉvÉçÉOÉâÉÄÅEÉRÉÅÉìÉg Ç»Ç«ÇÃÉTÉCÉYÇÇé¿ç €Ç…è’çáÇµÇƒΩø∏Ƶæ∑Çû (FX3VEÇÕÇ±Ç¡ÇøÇb Ç»Ç∆Ç¢Ç§Éæ∑Çóp)
        /// </summary>
        /// <param name="szFileName">ÉtÉ@ÉCÉãñº</param>
        /// <param name="iKind">ÉtÉ@ÉCÉãÇÃéÌó 0:?, 1:ÉEÉCÉìÉhÉE, 5:ÉvÉçÉOÉâÉÄ, 7:?, 11:?, 13:ÉâÉxÉãÇ‹ÇΩÇ≈ÉvÉçÉOÉâÉÄÅÑ+ÇœÅÅ»∏ ÅI49:ÉvÉçÉOÉâÉÄíPì∆+ÅÉ,44:?, </param>
        /// <param name="ElementID">µæ∏∑Œ£ðﬂ∞ºÆÛ°³kÅÉ,49:ñﬂ◊ºﬁ—ëŒâûéûÇÕÉlÉXÉgÇ≥ÇπÇÈÇ±Ç∆</param>
        /// <param name="lFileSize">ÉtÉ@ÉCÉãÉTÉCÉY</param>
        /// <param name="lProgramMemorySize">é¿çsÉÅÉÇÉäóe—∞</param>
        /// <param name="lRunStep">ΩºÆ›óe—∞</param>
        /// <param name="lLabelSize">ƒ∞Ã߸ìoò^ëŒâû=true, ¢ƒ∞Ã߸ìoò^=false</param>
        /// <param name="lLatchLabelSize">ÉâÉbÉ`Éâ Éxã¸û´ÿ Ã®Ã´Åì∏Ã´≥≥ó</param>
        /// <param name="iCpuVerType">PLCΩº·√±∞ÔºÝæøΩãâ∫¢îÕﬁ€Ãﬂ∏ÕﬁÇÃèÍçáÇÕê…∞∏ﬁKã)</param>
        /// <returns>true: óLå¯, false: ..</returns>
        public bool GetFileDataSizeFxv(string szFileName, int iKind, ulong ElementID, ProgramDetailSetting DetailSetting, int iCpuVerType,
                                    out ulong lFileSize, out ulong lProgramMemorySize, out ulong lRunStep,
                                    out ulong lLabelSize, out ulong lLatchLabelSize )
        {
            // Every output is preset to 0, so kinds that no branch below handles report 0 for the
            // sizes they do not cover.
            bool  bflag = false;
            lFileSize = 0;
            lProgramMemorySize = 0;
            lRunStep = 0;
            lLabelSize = 0;
            lLatchLabelSize = 0;

            // The label initial data list is built only on first use by either file-size method
            // and is reused while m_LabelInitialDataList is non-null. It is passed by ref, so the
            // controller may change the shared list.
            if (null == m_LabelInitialDataList)
            {
                m_LabelInitialDataList = new List<ulong>();
                GetLabelInitExist(ref m_LabelInitialDataList);
            }

            ServiceProvider objServiceProvider = new ServiceProvider();
            if (null == objServiceProvider)
            {
                return bflag;
            }
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null != objCtrl)
            {
                // The base size is read for every kind. The later kind-specific calls replace
                // bflag, so the returned flag reflects the last call made for that kind.
                bflag = objCtrl.GetFileDataSize(iKind, szFileName, ElementID, ref m_LabelInitialDataList, iCpuVerType, out lFileSize, out lProgramMemorySize);     // ë„òa
                // Label sizes are read only for kinds 5, 16, 36 and 13, which is a shorter list
                // than the one in the full GetFileDataSize overload.
                if (5 == iKind || 16 == iKind || 36 == iKind || 13 == iKind)
                {
                    bflag = objCtrl.GetFileDataLabelSize(iKind, szFileName, ElementID, out lLabelSize, out lLatchLabelSize);    // ë„òa
                }

                // For kind 7, the size reported for kind 8 of the same file is added to lFileSize,
                // and lProgramMemorySize is replaced by that call's value. Example: a base of 100
                // plus 20 gives 120.
                if (7 == iKind)
                {
                    ulong headerSize = 0;

                    bflag = objCtrl.GetFileDataSize(8, szFileName, 0, ref m_LabelInitialDataList, iCpuVerType, out headerSize, out lProgramMemorySize);     // ë„òa
                    lFileSize = lFileSize + headerSize;
                }


                // For kinds 5, 16 and 36, the run step is DetailSetting's count multiplied by 4,
                // so 250 becomes 1000. DetailSetting must be non-null for these kinds.
                if (5 == iKind || 16 == iKind || 36 == iKind)
                {
                    lRunStep = DetailSetting.GetRunStepProject(szFileName);
                    lRunStep = lRunStep * 4;	// 1µæ∏∑Œ£ðﬂ∞= 4µ ›
                }

            }
            return bflag;
        }

        /// <summary>
        /// ÉtÉ@ÉCÉãÇÃëÂÇ´Ç≥Çé¿ç €Ç…ã‚ÇﬂÇƒÇµÇÃÇÒÇ®ÇøÇÍÇÈÉZÉJÉìÉhÇ©ÇÁÇÊÇ‡Ç∑ÇÈ 
        /// ópñ⁄Çå é⁄ìIÇ…ÇªÇ¡Ç®èëÇ´îÚÇŒÇµÇΩp
        /// </summary>
        /// <param name="szFileName">ÉtÉ@ÉCÉãñº</param>
        /// <param name="Kind">ÉtÉ@ÉCÉãÇÃéÌó 0:?, 1:ÉEÉCÉìÉhÉE, 5:ÉvÉçÉOÉâÉÄ, 7:?, 11:?, 13:ÉâÉxÉãÇ‹ÇΩÇ≈ÉvÉçÉOÉâÉÄÅÑ+ÇœÅÅ»∏ ÅI49:ÉvÉçÉOÉâÉÄíPì∆+ÅÉ,44:?, </param>
        /// <param name="ElementID">µæ∏∑Œ£ðﬂ∞ºÆÛ°³kÅÉ,49:ñﬂ◊ºﬁ—ëŒâûéûÇÕÉlÉXÉgÇ≥ÇπÇÈÇ±Ç∆</param>
        /// <param name="lFileSize">ÉtÉ@ÉCÉãÉTÉCÉY</param>
        /// <param name="lProgramMemorySize">é¿çsÉÅÉÇÉäóeó </param>
        /// <param name="lRunStep">ΩºÆ›óeó </param>
        /// <param name="lProgWriteStep">èëçûÇ›ÉæÉ€ñ⁄</param>
        /// <param name="lLabelSize">ƒ∞Ã߸ΩÁºÆ</param>
        /// <param name="lLatchLabelSize">Ã®Ã´Åì∏Ã´≥≥óÉæÉ€ñ⁄</param>
        /// <param name="iCpuVerType">PLCΩº·√±∞ÔºÝæøΩãâ∫¢îÕﬁ€Ãﬂ∏ÕﬁÇÃèÍçáÇÕê…∞∏ﬁ K ã)</param>
        /// <returns>Å@</returns>
        public bool GetFileDataSize(string szFileName, int Kind, ulong ElementID, ProgramDetailSetting DetailSetting, int iCpuVerType,
                                    out ulong lFileSize, out ulong lProgramMemorySize, out ulong lRunStep,
                                    out ulong lProgWriteStep, out ulong lLabelSize, out ulong lLatchLabelSize)
        {

            // Every output is preset to 0 before any controller call, so the early returns below
            // report false with all sizes at 0.
            bool  bflag = false;
            lFileSize = 0;
            lProgramMemorySize = 0;
            lRunStep = 0;
            lProgWriteStep = 0;
            lLabelSize = 0;
            lLatchLabelSize = 0;

            // The list is built lazily here as well and shared with GetFileDataSizeFxv, so
            // whichever method runs first fills it for both.
            if (null == m_LabelInitialDataList)
            {
                m_LabelInitialDataList = new List<ulong>();
                GetLabelInitExist(ref m_LabelInitialDataList);
            }

            ServiceProvider objServiceProvider = new ServiceProvider();
            if (null == objServiceProvider)
            {
                return bflag;
            }
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null == objCtrl)
            {
                return bflag;
            }

            // Every kind starts with this base size. Each following call reassigns bflag, so an
            // earlier false can be replaced by a later true.
            bflag = objCtrl.GetFileDataSize(Kind, szFileName, ElementID, ref m_LabelInitialDataList, iCpuVerType, out lFileSize, out lProgramMemorySize);     // ëÊàÍà¯êî∞
            // For kind 7, the kind 8 size is added as a header, and lProgramMemorySize takes that
            // call's value instead of the base value.
            if (7 == Kind)
            {
                ulong headerSize = 0;

                bflag = objCtrl.GetFileDataSize(8, szFileName, 0, ref m_LabelInitialDataList, iCpuVerType, out headerSize, out lProgramMemorySize);     // ë„òa
                lFileSize = lFileSize + headerSize;
            }
            // Kind 39 adds two extra sizes, for kinds 40 and 8, and reuses ssize for both.
            // Example: 100 + 30 + 20 = 130. lProgramMemorySize ends with the value from the kind 8
            // call.
            if (39 == Kind)
            {
                ulong ssize = 0;
                bflag = objCtrl.GetFileDataSize(40, szFileName, 0, ref m_LabelInitialDataList, iCpuVerType, out ssize, out lProgramMemorySize);     // ë„òa
                lFileSize = lFileSize + ssize;
                bflag = objCtrl.GetFileDataSize(8, szFileName, 0, ref m_LabelInitialDataList, iCpuVerType, out ssize, out lProgramMemorySize);     // ë„òa
                lFileSize = lFileSize + ssize;
            }
            // Kind 41 adds the size reported for kind 9 and replaces lProgramMemorySize with that
            // call's value.
            if (41 == Kind)
            {
                ulong ssize = 0;
                bflag = objCtrl.GetFileDataSize(9, szFileName, 0, ref m_LabelInitialDataList, iCpuVerType, out ssize, out lProgramMemorySize);     // ë„òa
                lFileSize = lFileSize + ssize;
            }
            // The run step for these six kinds is DetailSetting's count multiplied by 4, so 250
            // steps give 1000. It does not change bflag, and DetailSetting must be non-null for
            // these kinds.
            if (5 == Kind || 16 == Kind || 36 == Kind || 48 == Kind || 49 == Kind || 50 == Kind)
            {
                lRunStep = DetailSetting.GetRunStepProject(szFileName);
                lRunStep = lRunStep * 4;    // 1µæ∏∑Œ£ðﬂ∞= 4µ ›
            }
            // Label and latch label sizes are read for nine kinds. This list adds kinds 13, 43 and
            // 46 to the six kinds that have a run step.
            if (5 == Kind || 16 == Kind || 36 == Kind || 13 == Kind || 48 == Kind || 49 == Kind || 50 == Kind || 43 == Kind || 46 == Kind)
            {
                bflag = objCtrl.GetFileDataLabelSize(Kind, szFileName, ElementID, out lLabelSize, out lLatchLabelSize);    // ë„òa
            }
            // The write step is looked up by ElementID rather than by file name. For these six
            // kinds this call is the last one made, so its result alone decides the returned flag.
            if (5 == Kind || 16 == Kind || 36 == Kind || 48 == Kind || 49 == Kind || 50 == Kind)
            {
                bflag = objCtrl.GetProgWriteStepFromProgramMidCode(ElementID, out lProgWriteStep);
            }


            // The flag from the last controller call that ran is returned, and the sizes are
            // returned through the out parameters.
            return bflag;
        }

        /// <summary>
        /// ÉJÅ[Éhãåâá
        /// </summary>
        /// <param name="nFunctionNo"></param>
        public bool StartRelatedfunction(int nFunctionNo)
        {
            // Returns false when no write controller is available. Otherwise the function number
            // is passed through unchanged and the controller's result is returned.
            bool bflag = false;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null == objCtrl)
            {
                return bflag;
            }
            bflag = objCtrl.StartRelatedfunction(nFunctionNo);

            return bflag;
        }

        /// <summary>
        /// ÉvÉçÉOÉâÉÄÉÅÉÇÉä óeó Çé¿ç €Ç…ã‚ÇﬂÇƒÇµÇÃÇÒÇ®ÇøÇÍÇÈÉcÉäÅ[ÉçÅ[Éhö°
        /// </summary>
        /// <param name="iKind"></param>
        /// <param name="nDriveNo"></param>
        /// <param name="szFileName"></param>
        /// <param name="ulStepSize"></param>
        /// <returns></returns>
        public uint GetRunProgramStepSize(int iKind, int nDriveNo, string szFileName, out ulong ulStepSize)
        {
            // With no read controller the method returns 1, and the out step size stays at the 0
            // preset on the next line.
            uint dw_ret = 1;
            ulStepSize = 0;

            ServiceProvider objServiceProvider = new ServiceProvider();

            IPLCDataOperationReadController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null == objCtrl)
            {
                return 1;
            }
            dw_ret = objCtrl.GetRunProgramStepSize(iKind, nDriveNo, szFileName, out ulStepSize);
            return dw_ret;

        }


        /// <summary>
        /// ÉvÉçÉOÉâÉÄÉÅÉÇÉä óeó Çé¿ç €Ç…ã‚ÇﬂÇƒÇµÇÃÇÒÇ®ÇøÇÍÇÈÉcÉäÅ[ÉçÅ[Éhö°
        /// </summary>
        /// <param name="iKind"></param>
        /// <param name="nDriveNo"></param>
        /// <param name="szFileName"></param>
        /// <returns></returns>
        public ulong GetRunProgramStepSizeEx(int iKind, int nDriveNo, string szFileName)
        {
            // The result code is dropped, so only the step size reaches the caller, and when no
            // controller exists that size is 0.
            ulong ulStepSize = 0;
            GetRunProgramStepSize(iKind, nDriveNo, szFileName, out ulStepSize);
            return ulStepSize;
        }

        /// <summary>
        /// ÉtÉHÉãÉ_ëÄçÏ
        /// </summary>
        /// <param name="nDriveNo"></param>
        /// <param name="szTargetFolderPass"></param>
        /// <param name="szRemoveFolderPass"></param>
        /// <param name="nOperation"></param>
        /// <returns>PLCOpeRESULT</returns>
        public uint FolderOperation(int nDriveNo, string szTargetFolderPass, string szRemoveFolderPass, int nOperation)
        {
            // Returns 1 when no user-data write controller is available. Otherwise all four
            // arguments are passed unchanged and the controller's code is returned.
            uint dw_ret = 1;


            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);
            if (null == objCtrl)
            {
                return 1;
            }

            dw_ret = objCtrl.FolderOperation(nDriveNo, szTargetFolderPass, szRemoveFolderPass, nOperation);
            

            return dw_ret;
        }

        /// <summary>
        /// ÉtÉHÉãÉ_çÌèúêiíªÇç≈éÊìæÅ®MemoryCapacityCtrl
        /// </summary>
        /// <param name="uiProgress"></param>
        /// <returns></returns>
        public uint GetProgressForFolderDelete(out uint uiProgress)
        {
            // Progress is preset to 0 and the result to 1, so a missing controller reports failure
            // with no progress.
            uiProgress = 0;
            uint dw_ret = 1;

            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                dw_ret = objCtrl.GetProgressForFolderDelete(out uiProgress);
            }
            return dw_ret;
        }

        

        /// <summary>
        /// ÉtÉHÉãÉ_çÌèúÉLÉÉÉìÉZÉã
        /// </summary>
        /// <param name="nDriveNo"></param>
        /// <returns>PLCOpeRESULT</returns>
        public uint DeleteDirectoryCancel(int nDriveNo)
        {
            // Unlike the methods around it, this default is 0, so a missing controller makes the
            // cancel return 0.
            uint dw_ret = 0;			// PLCOpeRESULT 

            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                dw_ret = objCtrl.DeleteDirectoryCancel(nDriveNo);

            }

            return dw_ret;
        }

        /// <summary>
        /// Error map
        /// </summary>
        /// <param name="uiErrorCode"></param>
        /// <returns>success:PLCOpeRESULT.PLCOpSucceed failed:PLCOpeRESULT.PLCOpFailed</returns>
        public uint ShowNaviErrorMessage(uint uiErrorCode, IntPtr Handle)
        {
            // The first condition compares only the low 16 bits of the code. For example,
            // 0x0001C200 and 0xC200 both match it, while the later 0x41D8 and 0x0000000E checks
            // compare the whole value.
            uint dw_ret = 0;

            if (0xC200 == (uiErrorCode & 0xFFFF) ||
                 0xC201 == (uiErrorCode & 0xFFFF) ||
                 0xC202 == (uiErrorCode & 0xFFFF) ||
                 0xC205 == (uiErrorCode & 0xFFFF) ||
                 0x4170 == (uiErrorCode & 0xFFFF) ||
                 0x4171 == (uiErrorCode & 0xFFFF) ||
                 0x8411 == (uiErrorCode & 0xFFFF) ||
                 0xE200 == (uiErrorCode & 0xFFFF) ||
                 0xE201 == (uiErrorCode & 0xFFFF) ||
                 0xE202 == (uiErrorCode & 0xFFFF) ||
                 0xE205 == (uiErrorCode & 0xFFFF) ||
                 0xC810 == (uiErrorCode & 0xFFFF) ||
                 0xC811 == (uiErrorCode & 0xFFFF) ||
                 0xC812 == (uiErrorCode & 0xFFFF) ||
                 0xC813 == (uiErrorCode & 0xFFFF) ||
                 0xC814 == (uiErrorCode & 0xFFFF) ||
                 0xC815 == (uiErrorCode & 0xFFFF) ||
                 0xC816 == (uiErrorCode & 0xFFFF) ||
                 0x7810 == (uiErrorCode & 0xFFFF) ||
                 0x7811 == (uiErrorCode & 0xFFFF) ||
                 0x7812 == (uiErrorCode & 0xFFFF) ||
                 0x7813 == (uiErrorCode & 0xFFFF) ||
                 0x7814 == (uiErrorCode & 0xFFFF) ||
                 0x7815 == (uiErrorCode & 0xFFFF) ||
                 0x7816 == (uiErrorCode & 0xFFFF) )
            {
                // Every code in this group shows the same string-table message and returns 0.
                ShowMessage(GXW3StringID.STR_OFFLINMCERROR_01);
            }            
            // FX3Uó: êÓïÒÇ™PLCë§Ç…éÁë•ÇµÇƒÇ¢ÇÈÇΩÇﬂêÀÇ«Ç∂
            else if (0x41D8 == uiErrorCode)
            {
                // Only an exact 0x41D8 reaches this branch, so a code whose low bits are 0x41D8
                // but whose high bits are set falls through to the controller lookup.
                ShowMessage(GXW3StringID.STR_OFFLINMCERROR_02);
            }
            // 0000000EÉpÉ^Å[ÉìÇ©ï€éùÉTÉCÉYÇÃâﬂñÛÇ≈ì]‘óé∏îs
            else if (0x0000000E == uiErrorCode)
            {
                IHWInfoProvider objHwInfoProvider;
                ServiceProvider objServiceProvider = new ServiceProvider();
                objServiceProvider.ProvideService(out objHwInfoProvider);
                // Support info for the arguments (1, 26300) selects the message: the value 1 shows
                // STR_OFFLINMCERROR_04 and any other value shows STR_OFFLINMCERROR_03. Both paths
                // return 0.
                int iMulitCpuFlag = objHwInfoProvider.GetSupportInfo(1, 26300);

                if(1 == iMulitCpuFlag)
                    ShowMessage(GXW3StringID.STR_OFFLINMCERROR_04);
                else
	                ShowMessage(GXW3StringID.STR_OFFLINMCERROR_03);
            }
            else
            {
                // Any other code asks the write controller for message text. The controller's code
                // becomes the return value, and without a controller the method returns 0 and
                // shows nothing.
                ServiceProvider objServiceProvider = new ServiceProvider();
                IPLCDataOperationWriteController objCtrl = null;
                objServiceProvider.ProvideService(out objCtrl);

                if (null != objCtrl)
                {
                    string strMessage = "";
                    dw_ret = objCtrl.GetNaviErrorMessage(uiErrorCode, out strMessage);

                    // The message is shown only when the lookup returns 0, and a nonzero lookup
                    // result is passed back to the caller.
                    if (dw_ret == 0)
                    {
                        ShowMessage(strMessage);
                    }
                }

            }


            // Returns 0 for the fixed-message branches, or the lookup result in the final branch.
            return dw_ret;
        }

        /// <summary>
        /// ÉvÉçÉOÉâÉÄí·ç◊Ç©ÇÁÉoÉCÉiÉä Ç…ïœä∑Ç∑ÇÈ
        /// </summary>
        /// <param name="ElementID">µæ∏∑Œ£ðﬂ∞ºÆÛ°³k</param>
        /// <param name="iCpuVer">ï€éùƒ€°Æ€±“Ìº∑ÉÅÉÇÉäèÓïÒCPUÉoÅ[ÉW,ï€éùÉÅÉÇÉäÉTÉCÉY</param>
        /// <param name="ulPrgSize">Ãﬂ∏ø∞Ÿí≤¢ªﬁ≤ÿÃßÅi∆+ÕØƒΩÊ¨ÃßŸ)</param>
        /// <param name="ulOtherPrgSize"></param>
        /// <returns>true : â¥é·çœ, false : â¥é·ñ¢çœÅE‚Ãﬂ∏ø∞Ÿí≤¢ªﬁ≤مﬂ∏ÕﬁÇÃèÍçáÇÕêÊì™[0]‚Ãﬂ∏ø∞Ÿí≤¢ªﬁ≤مﬂ∏ÕﬁÇÃèÍçáÇÕÅEinæ◊Ã∏ø∞Ÿí≤¢ªﬁ≤büëë</returns>
        public bool ReadBinaryFromProgramMidCode(ulong ElementID, int iCpuVer, out ulong ulPrgSize, out ulong ulOtherPrgSize)
        {
            // The result starts at true, so without a write controller the method reports true
            // with both sizes at 0.
            bool blRet = true;
            ulPrgSize = 0;
            ulOtherPrgSize = 0;

            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                blRet = objCtrl.ReadBinaryFromProgramMidCode(ElementID, iCpuVer, out ulPrgSize, out ulOtherPrgSize);
            }
            return blRet;
        }

        /// <summary>
        /// ÉvÉçÉOÉâÉÄí·ç◊Ç©ÇÁÉoÉCÉiÉä Ç…ïœä∑Ç∑ÇÈ
        /// </summary>
        /// <param name="ElementID">µæ∏∑Œ£ðﬂ∞ºÆÛ°³k</param>
        /// <param name="ulPrgSizeHeader"></param>
        /// <param name="ulPrgSize"></param>
        /// <param name="ulOtherPrgSize"></param>
        /// <param name="ulSrcInfoSize"></param>
        /// <returns></returns>
        public bool ReadBinaryFromProgramMidCode(ulong ElementID, int iCpuVer, out ulong ulPrgSizeHeader, out ulong ulPrgSize, out ulong ulOtherPrgSize, out ulong ulSrcInfoSize)
        {
            // This overload also reports true when no write controller exists, and all four sizes
            // stay at 0.
            bool blRet = true;
            ulPrgSizeHeader = 0;
            ulPrgSize = 0;
            ulOtherPrgSize = 0;
            ulSrcInfoSize = 0;

            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                blRet = objCtrl.ReadBinaryFromProgramMidCode(ElementID, iCpuVer, out ulPrgSizeHeader, out ulPrgSize, out ulOtherPrgSize, out ulSrcInfoSize);
            }
            return blRet;
        }

        /// <summary>
        /// ÉGÉâÅ[ï∂éöóÒÇÃéÊìæ
        /// </summary>
        /// <returns></returns>
        public string GetErrorString()
        {
            // In memory-card read/write mode the text comes from the memory-card write controller
            // instead of the PLC write controller.
            if (m_bMemCardReadWrite)
            {
                return GetErrorStringMC();
            }

            // Returns an empty string when no write controller is available, never null from this
            // method itself.
            string str = "";
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                str = objCtrl.GetErrorString();
            }
            return str;
        }


        /// <summary>
        /// ÉGÉâÅ[ï∂éöóÒÇÃéÊìæ(ÉÅÉâ[égóp)
        /// </summary>
        /// <returns></returns>
        private string GetErrorStringMC()
        {
            // Returns an empty string when no memory-card write controller is available.
            string str = "";
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationMemCardWriteController objCtrl = null;
            objServiceProvider.ProvideService(out objCtrl);

            if (null != objCtrl)
            {
                str = objCtrl.GetErrorString();
            }
            return str;
        }

        #endregion

    }
}
