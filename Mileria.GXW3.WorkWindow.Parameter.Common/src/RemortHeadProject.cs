/*
 * Answers import and replacement questions about a remote-head project on top of ReferenceProject.
 * It checks whether the project's CPU may import a SIL2 unit, and reads the head station's network
 * and station numbers from the "RemoteHeadParameter" CPU-info element. It also lists the slots
 * that hold SIL2 main units, each with a hex CRC string, and checks base info and station lists.
 * The getters report through ParamErr. Any non-Success code from an inner read is passed back
 * unchanged, so the caller sees the first failure.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Controller.Checker.Managed;

    public class RemortHeadProject : ReferenceProject
    {
        /// <summary>
        ///  SIL2ユニットの取込可が含まれているか否か
        /// </summary>
        /// <param name="szProjectPath"></param>
        /// <param name="szUnitName"></param>
        /// <returns></returns>
        public bool CheckSIL2UnitImportTargetCPU(string szProjectPath, string szUnitName)
        {
            // ConnectHWInfo has to succeed before IsSIL2UnitImportTargetCPU is asked. A connection
            // failure returns false, which is the same answer as "not importable".
            HWInfoAccessor hwInfoAccessor = new HWInfoAccessor();

            if (false == hwInfoAccessor.ConnectHWInfo())
            {
                // 通信エラー
                return false;
            }

            // The project's own unit name, read from the project at szProjectPath, is matched
            // against the unit being imported.
            string uesUnitName = this.GetProjectUnitName(szProjectPath);

            // SIL2ユニットの取込可能なCPUにプロジェクトのCPU情報が含まれているか
            bool isSIL2UnitImportTargetCPU = hwInfoAccessor.IsSIL2UnitImportTargetCPU(uesUnitName, szUnitName);

            return isSIL2UnitImportTargetCPU;
        }

        /// <summary>
        /// SL-MNETHの先頭局のネットワーク番号を取得する
        /// </summary>
        /// <param name="value">取得値</param>
        /// <returns>リプレース定数</returns>
        public ReferenceProject.ParamErr GetHeadUnitNetworkNo(out uint value)
        {
            value = 0;
            // If the element is missing or is not an IParameterCpuInfo, the "as" cast yields null
            // and the call reports Logical with value still 0.
            IParameterCpuInfo cpuinfo = this.GetParamElement(Types.ParameterOwnCpuInfo, "RemoteHeadParameter") as IParameterCpuInfo;
            if (cpuinfo == null)
            {
                return ParamErr.Logical;
            }

            bool valid;
            // The validity flag is read before the number, and the number is read only when the
            // flag is set. Every early return leaves value at 0.
            ReferenceProject.ParamErr ret = GetParameterValue(cpuinfo, NID.PCHead_NetWorkNo_Validity, out valid);
            if (ret != ParamErr.Success)
            {
                return ret;
            }

            // エントリーではないならリプレース失敗です
            if (valid == false)
            {
                return ParamErr.Invalid;
            }

            return this.GetParameterValue(
                        cpuinfo,
                        NID.PCHead_NetWorkNo,
                        out value);
        }

        /// <summary>
        /// SL-MNETHの先頭局局番号を取得する
        /// </summary>
        /// <param name="value">取得値</param>
        /// <returns>リプレース定数</returns>
        public ReferenceProject.ParamErr GetHeadUnitStationNo(out uint value)
        {
            value = 0;
            // Same steps as the network-number getter, using the station-number validity flag and
            // value IDs.
            IParameterCpuInfo cpuinfo = this.GetParamElement(Types.ParameterOwnCpuInfo, "RemoteHeadParameter") as IParameterCpuInfo;
            if (cpuinfo == null)
            {
                return ParamErr.Logical;
            }

            bool valid;
            ReferenceProject.ParamErr ret = GetParameterValue(cpuinfo, NID.PCHead_StationNo_Validity, out valid);
            if (ret != ParamErr.Success)
            {
                return ret;
            }

            // エントリーではないならリプレース失敗です
            if (valid == false)
            {
                return ParamErr.Invalid;
            }

            return this.GetParameterValue(
                        cpuinfo,
                        NID.PCHead_StationNo,
                        out value);
        }

        /// <summary>
        /// SIL2情報を持っているスロット情報を取得する
        /// </summary>
        /// <param name="value">取得値</param>
        /// <returns>リプレース定数</returns>
        public ReferenceProject.ParamErr GetSIL2UnitSlotInfo(out List<SIL2UnitSlotInfo> value)
        {
            // Callers should check the return code before using value. On a slot-read failure
            // value stays null. On a CRC failure it holds only the entries added before that slot.
            value = null;

            // スロット情報を取得
            List<ST_PARAM_SLOTINFO> slotInfo;
            ReferenceProject.ParamErr ret = this.GetParameterValue(out slotInfo);
            if (ret != ParamErr.Success)
            {
                return ret;
            }

            // SIL2ユニットが存在するか確認
            value = new List<SIL2UnitSlotInfo>();
            foreach (ST_PARAM_SLOTINFO s in slotInfo)
            {
                // 旧プロジェクトから変換したプロジェクトのため、
                // 安全ユニットの SIL2IdentifyInfo に値がない場合、エラーとなる。
                // 安全ユニットの取込をしないともったいないので SIL2IdentifyInfo を持っているか否かで判定すに変更
                if (SIL2IdentifyInfo.IsSIL2MainUnit(s.dwSIL2IdentifyInfo))
                {
                    // The copy constructor lifts the slot's fields, and the CRC string is filled
                    // in just below.
                    SIL2UnitSlotInfo info = new SIL2UnitSlotInfo(s);

                    // CRCを求める
                    string szCRC;
                    // The CRC is computed per slot number, so two SIL2 slots yield two separate
                    // strings.
                    ret = this.GetSIL2UnitCRC32(info.dwSlotNo, out szCRC);
                    if (ret != ParamErr.Success)
                    {
                        return ret;
                    }

                    info.szCRC = szCRC;

                    value.Add(info);
                }
            }

            return ParamErr.Success;
        }

        /// <summary>
        /// SIL2ユニットのCRCを求める
        /// </summary>
        /// <param name="dwSlotNo">指定スロット番号</param>
        /// <param name="szCRC">計算値（16進値で返す）</param>
        /// <returns>処理結果</returns>
        /// <remarks>
        /// パラメータを取得した時の計算と合わせます
        /// </remarks>
        private ReferenceProject.ParamErr GetSIL2UnitCRC32(uint dwSlotNo, out string szCRC)
        {
            szCRC = "";

            uint newCRC;
            // When CalcSIL2UnitCRC32 fails, the result is Logical and szCRC stays empty.
            if (false == this.CalcSIL2UnitCRC32(dwSlotNo, out newCRC))
            {
                return ParamErr.Logical;
            }

            // SIL2ユニットのCRC計算
            // HEX値に対して添え字を消しただけのデータ文字列
            szCRC = newCRC.ToString("X");

            // ToString("X") gives uppercase hex with no prefix or leading zeros. For example,
            // 0x00ABCDEF becomes "ABCDEF".
            return ParamErr.Success;
        }

        /// <summary>
        /// 取得対象のプロジェクトであるか判定する
        /// </summary>
        /// <returns>表示できるならtrue</returns>
        public bool CheckBaseInfoTargetProject()
        {
            // 指定プロジェクトが取込対象であるかを取得
            List<ST_PARAM_BASEINFO> value;
            // The project counts as a target only if the base-info read succeeds, the list is
            // non-empty and every entry has a positive slot count.
            if (this.GetParameterValue(out value) != ParamErr.Success)
            {
                return false;
            }

            // 一つもないとき
            if (value.Count <= 0)
            {
                return false;
            }

            // データがおかしいとき
            foreach (ST_PARAM_BASEINFO v in value)
            {
                if (0 >= v.dwSlotNum)
                {
                    return false;
                }
            }

            // For example, slot counts {5, 8} give true, while {5, 0} give false at the second
            // entry.
            return true;
        }

        /// <summary>
        /// SIL2ユニットの取込可能局が含まれているか否か
        /// </summary>
        /// <param name="CCIEF"></param>
        /// <param name="StationNo"></param>
        /// <returns></returns>
        public bool ExistSIL2UnitImportStationNo(ST_CCIEF_MSF_PARAM CCIEF, uint StationNo)
        {
            // 局リストの探索
            for (int index = 0; index < CCIEF.stNetCompositionList.Count; index++)
            {
                // 局番が見つかった場合
                if (StationNo == CCIEF.stNetCompositionList[index].dwStNo)
                {
                    // The first matching dwStNo ends the linear scan, so duplicate station numbers
                    // change nothing. An empty station list gives false.
                    return true;
                }
            }
            // 見つからなかった場合は、取込対象とならないので、false
            return false;
        }

    }
}
