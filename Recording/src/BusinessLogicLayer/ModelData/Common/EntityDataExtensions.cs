/*
 * Decides which programs and units of an EntityData count as collection targets, and looks up
 * per-number facts about them such as file type, safety flag and conversion state. Program lookups
 * by number go through FindProgramFileInfo, which takes the first entry with that number. Target
 * checks go through IsTargetProgram, which requires a non-empty name, and IsProgramConverted also
 * reads the shared EntityDataHolder.Instance.CollectTargetInfoList. Unit lookups by slot go
 * through FindUnitInfo, and IsTargetUnit applies a fixed chain of exclusions that both unit list
 * methods reuse. CorrectHostStationString is the one method here that assigns to the data,
 * rewriting the host CPU unit's name in place.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Recording.InterfaceData;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.DefinitionData;

namespace Recording.BusinessLogicLayer.ModelData.Common
{
    /// <summary>
    /// 情報収集設定ツールのEntityDataに対する拡張メソッドを実装したクラスです。
    /// </summary>
    internal static class EntityDataExtensions
    {
        #region Program
        /// <summary>
        /// 指定したEntityDataから対象プログラムの番号リストを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>対象プログラムの番号リスト</returns>
        public static List<ushort> GetTargetPrograms(this EntityData source)
        {
            // Keeps the order of ProgramFileInfos. Each entry is looked up again by its number, so
            // duplicate numbers are all judged by the first entry's name. Example: entries 1
            // "MAIN", 2 with an empty name and 3 "SUB" give [1, 3].
            return source.ProgramInfoList.ProgramFileInfos
                .Where((programFileInfo) => IsTargetProgram(source, programFileInfo.ProgramNumber))
                .Select((programFileInfo) => programFileInfo.ProgramNumber)
                .ToList();
        }

        /// <summary>
        /// 指定したEntityDataから変換済の対象プログラムの番号リストを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>変換済対象プログラムの番号リスト</returns>
        public static List<ushort> GetConvertedTargetProgramList(this EntityData source)
        {
            // The && short-circuits, so IsProgramConverted and its holder lookup run only for
            // programs that already passed IsTargetProgram. Example: targets 1 and 3 where only 3
            // is converted give [3].
            return source.ProgramInfoList.ProgramFileInfos
                .Where((programFileInfo) =>
                    IsTargetProgram(source, programFileInfo.ProgramNumber) &&
                    IsProgramConverted(source, programFileInfo.ProgramNumber))
                        .Select((programFileInfo) => programFileInfo.ProgramNumber)
                        .ToList();
        }

        /// <summary>
        /// 指定したEntityDataから指定した番号のプログラムが対象プログラムかを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <param name="programNumber">プログラム番号</param>
        /// <returns>
        /// 【true】：対象プログラム
        /// 【false】：対象外のプログラム、または存在しないプログラム番号
        /// </returns>
        public static bool IsTargetProgram(this EntityData source, ushort programNumber)
        {
            // Returns the first entry with this number, or null when the number is absent.
            var programInfo = FindProgramFileInfo(source, programNumber);

            if (programInfo == null)
            {
                //存在しないプログラム
                return false;
            }
            // An entry that exists but whose name is null or empty is treated exactly like a
            // missing program.
            if (string.IsNullOrEmpty(programInfo.Name))
            {
                // プログラム名称を持たないものは無視する
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定したEntityDataから指定した番号のプログラムが変換済かを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <param name="programNumber">プログラム番号</param>
        /// <returns>
        /// 【true】：変換済のプログラム
        /// 【false】：未変換のプログラム、または存在しないプログラム番号
        /// </returns>
        public static bool IsProgramConverted(this EntityData source, ushort programNumber)
        {
            var programInfo = FindProgramFileInfo(source, programNumber);

            // When the holder's collect target list has not been set, no program counts as
            // converted, whatever its own Converted flag says.
            if (programInfo == null || EntityDataHolder.Instance.CollectTargetInfoList == null)
            {
                //存在しないプログラム
                return false;
            }

            // CollectTargetInfoListでは、プログラムを一階層ずつ見て、全プログラムを網羅的に見るようにしている.
            // そのため、SPのネストが深い場合などにおいて、SPが「変換済」と判定されない場合があるため
            // CollectTargetInfoListの判定も合わせる
            bool usedFunctionBlockConverted;
            // The table is keyed by program number. When it has an entry, both flags must be true;
            // for example, Converted true with a table value of false gives false. Without an
            // entry, the program's own flag decides alone.
            if (EntityDataHolder.Instance.CollectTargetInfoList.UsedFunctionBlockConverted
                .TryGetValue(programNumber, out usedFunctionBlockConverted))
            {
                return programInfo.Converted && usedFunctionBlockConverted;
            }
            else
            {
                return programInfo.Converted;
            }
        }

        /// <summary>
        /// programNumberに該当するProgramFileInfoを取得する。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="programNumber"></param>
        /// <returns></returns>
        private static ProgramFileInfo FindProgramFileInfo(this EntityData source, ushort programNumber)
        {
            // This is a linear scan that returns the first match or null. Every per-number program
            // query depends on this first-match rule.
            return source.ProgramInfoList.ProgramFileInfos.FirstOrDefault((info) => info.ProgramNumber == programNumber);
        }

        /// <summary>
        /// 指定したEntityDataから指定した番号が安全プログラムかを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <param name="programNumber">プログラム番号</param>
        /// <returns>
        /// 【true】：安全プログラム
        /// 【false】：対象外のプログラム、または存在しないプログラム番号
        /// </returns>
        public static bool IsSafetyProgram(this EntityData source, ushort programNumber)
        {
            var programInfo = FindProgramFileInfo(source, programNumber);

            // The null-conditional call yields null for a missing entry, and comparing with true
            // folds both null and false into false.
            if (programInfo?.IsSafetyProgram() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したEntityDataに該当するSTプログラムが存在するかどうか
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>【true】：STプログラム存在、【false】：STプログラム非存在</returns>
        public static bool ContainsStanderdProgram(this EntityData source)
        {
            // Counts every entry whose FileType is Standard, including unnamed and non-target
            // entries, because IsTargetProgram is not applied here.
            return source.ProgramInfoList.ProgramFileInfos.Where((item) => item.FileType == ProgramFileType.Standard).Any();
        }

        /// <summary>
        /// 指定したEntityDataから指定した番号のプログラムのファイル種別を取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <param name="programNumber">プログラム番号</param>
        /// <returns>プログラムのファイル種別</returns>
        public static ProgramFileType GetProgramFileType(this EntityData source, ushort programNumber)
        {
            var programInfo = FindProgramFileInfo(source, programNumber);
            // A missing program yields the enum value cast from -1, so callers have to compare
            // against that same cast value rather than against null.
            return programInfo?.FileType ?? (ProgramFileType)(-1);
        }

        /// <summary>
        /// 指定したEntityDataから、対象プログラムであり、SFCブロックを持つプログラムファイル情報の一覧を抽出する
        /// 
        /// 有効なSFCプログラムを収集対象として情報収集設定ツールが判定できるかどうか
        /// はserver側が送ってくるモデル情報JSONでは一意に判定を付けにくい要素があるので、"SFCブロックを持つプログラム"として抽出
        /// 
        /// 抽出の基準
        /// * 安全SFC・通常SFCであるSFCメインプログラム
        /// * タスクコードに使用されている安全SFC・通常SFCプログラム
        /// * 特速定義に使用されている安全SFC・通常SFCプログラム
        ///
        /// どこからも使用されていない or 特速として使用されていない 安全SFC・通常SFCプログラムは対象外
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<ProgramFileInfo> GetSfcProgramFileInfos(this EntityData source)
        {
            // Applies the target filter (the entry has a non-empty name) before the HasSfcBlock
            // filter, and keeps list order.
            return source.ProgramInfoList.ProgramFileInfos
                .Where((programFileInfo) => IsTargetProgram(source, programFileInfo.ProgramNumber))
                .Where((programFileInfo) => programFileInfo.HasSfcBlock)
                .ToList();
        }

        /// <summary>
        /// 指定したEntityDataから収集対象となりうるSFCプログラムを逆引きで探す
        /// 
        /// 有効なSFCプログラムを収集対象として情報収集設定ツールが判定できるかどうか
        /// はserver側が送ってくるモデル情報JSONでは一意に判定を付けにくい要素があるので、"SFCブロックを持つプログラムのリスト"
        /// を用いて特定する
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static ProgramFileInfo GetTargetSfcProgramFileInfo(this EntityData source)
        {
            var sfcProgramFileInfos = GetSfcProgramFileInfos(source);
            // Only an unambiguous result is returned. Zero SFC programs, or two or more (for
            // example programs 5 and 8 both having SFC blocks), both give null.
            if (sfcProgramFileInfos.Count == 1)
            {
                return sfcProgramFileInfos[0];
            }

            return null;
        }

        /// <summary>
        /// 指定したSupportDeviceInfoListからSFC機能に対応する機器情報を1つ選んで取得する
        /// </summary>
        /// <param name="supportDeviceInfoList"></param>
        /// <returns></returns>
        public static SupportDeviceInfo GetSfcSupportDeviceInfo(this SupportDeviceInfoList supportDeviceInfoList)
        {
            // Picks the first global device info whose DeviceCode equals
            // DeviceSpecificationBLnS.DeviceCode, or null if there is none.
            return supportDeviceInfoList.GlobalDeviceInfos.FirstOrDefault((info) => info.DeviceCode == DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceSpecificationBLnS.DeviceCode);
        }
        #endregion
        #region Unit
        /// <summary>
        /// 指定したEntityDataから対象ユニットのスロット番号リストを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>対象ユニットのスロット番号リスト</returns>
        public static List<ushort> GetTargetUnitsBySlotNumber(this EntityData source)
        {
            // Returns slot numbers in UnitInfos order, for units that pass every IsTargetUnit
            // check.
            return source.UnitInfoList.UnitInfos
                .Where((unitInfo) => IsTargetUnit(source, unitInfo.SlotNumber))
                .Select((unitInfo) => unitInfo.SlotNumber)
                .ToList();
        }

        /// <summary>
        /// 指定したEntityDataから対象ユニットのI/O番号リストを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>対象ユニットのI/O番号リスト</returns>
        public static List<ushort> GetTargetUnitsByIONumber(this EntityData source)
        {
            // Eligibility is still decided by slot number, but the I/O number is projected. For
            // unchanged data, this list lines up index by index with GetTargetUnitsBySlotNumber.
            return source.UnitInfoList.UnitInfos
                .Where((unitInfo) => IsTargetUnit(source, unitInfo.SlotNumber))
                .Select((unitInfo) => unitInfo.IONumber)
                .ToList();
        }

        /// <summary>
        /// 指定したEntityDataから指定したスロット番号のユニットが対象ユニットかを取得します。
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <param name="slotNumber">スロット番号</param>
        /// <returns>
        /// 【true】：対象ユニット
        /// 【false】：対象外のユニット、または存在しないスロット番号
        /// </returns>
        public static bool IsTargetUnit(this EntityData source, ushort slotNumber)
        {
            // 自ホストではない場合は対象ユニットではないので無視する
            if (false == source.IsHostStationContolUnit(slotNumber))
            {
                return false;
            }

            // The lookup runs only after the host-station check, so units of other stations are
            // never searched for.
            UnitInfo unitInfo = FindUnitInfo(source, slotNumber);

            if (unitInfo == null)
            {
                return false;
            }
            // CPU
            if (PCSeries.CPU == unitInfo.PCSeries ||
                PCSeries.SfcBlock == unitInfo.PCSeries ||
                PCSeries.FunctionBlock == unitInfo.PCSeries)
            {
                // Units of the CPU, SfcBlock or FunctionBlock series are rejected before their I/O
                // number is examined.
                return false;
            }

            // ユニットとして認識できない場合は対象ユニットではないので無視する
            if (ushort.MaxValue == unitInfo.IONumber)
            {
                return false;
            }

            // デバッグ効率化DL対象外の場合は対象ユニットではないので無視する
            if (ModuleStatusSetting.Enable == unitInfo.ModuleStatusSetting)
                return false;

            // Reached only when the unit belongs to the host, exists, is none of the excluded
            // series, has a recognised I/O number and its module status setting is not Enable.
            return true;
        }

        /// <summary>
        /// I/O番号に該当するUnitMonitorItemInfoが存在し、
        /// UnitMonitorItemInfoのリストが空でない場合 true を返す
        /// </summary>
        /// <param name="source"></param>
        /// <param name="ioNumber"></param>
        /// <returns></returns>
        public static bool HasUnitMonitorItemInfoByIONumber(this EntityData source, ushort ioNumber)
        {
            // Reads the shared holder's UnitMonitorItemInfoList, keyed by I/O number, rather than
            // anything in source. Both a missing key and an empty item list give false.
            return EntityDataHolder.Instance.UnitMonitorItemInfoList.UnitMonitorItemInfos.TryGetValue(ioNumber, out var items) &&
                   items.Any();
        }

        /// <summary>
        /// ホスト局文字列を修正する。
        /// この補正はCPUユニットに対して行う。
        /// </summary>
        /// <param name="entityData"></param>
        internal static void CorrectHostStationString(this EntityData entityData)
        {
            // ホスト局のCPUを探す
            ushort hostStationNo = entityData.ModelInfo.CpuNumber;
            // Finds the first CPU unit whose ControlCpuNumber equals the model's CpuNumber, that
            // is, the host station's own CPU.
            var unitInfo = entityData.UnitInfoList.UnitInfos.FirstOrDefault(
                x => x.IsCpuUnit && hostStationNo == x.ControlCpuNumber);

            // 文字列を修正する
            string unitName = unitInfo.UnitName;
            string hostStationString = Properties.UIResources.UI_00000036; // ホスト局
            // Builds a regex from the resource's first and last characters with a lazy run of
            // characters between them, anchored at the end. If the resource were "(X)", the
            // pattern would be "[(].+?[)]$" and "CPU(old)" would become "CPU(X)".
            string pattern = $"[{ hostStationString.First()}].+?[{ hostStationString.Last()}]$";

            // Because of the end anchor, at most one tail is replaced. A name that does not end
            // with the resource's last character is left unchanged.
            unitInfo.UnitName = System.Text.RegularExpressions.Regex.Replace(unitName, pattern, hostStationString);
        }

        /// <summary>
        /// slotNumberに該当するUnitInfoを取得する。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="slotNumber"></param>
        /// <returns></returns>
        private static UnitInfo FindUnitInfo(this EntityData source, ushort slotNumber)
        {
            // First match by slot number, or null. IsTargetUnit treats null as not a target.
            return source.UnitInfoList.UnitInfos.FirstOrDefault((info) => info.SlotNumber == slotNumber);
        }

        /// <summary>
        /// 指定したEntityDataからCPUユニット一覧を取得する
        /// </summary>
        /// <param name="source">対象のEntityData</param>
        /// <returns>CPUユニット一覧</returns>
        public static List<UnitInfo> GetCpuUnits(this EntityData source)
        {
            // Returns every CPU unit in list order, with no host-station filtering, unlike
            // CorrectHostStationString.
            return source.UnitInfoList.UnitInfos.Where((unit) => unit.IsCpuUnit).ToList();
        }

        /// <summary>
        /// 指定したEntityDataから、対象未定異常カメラレコーダを判定する
        /// </summary>
        /// <param name="source"></param>
        /// <returns>
        /// 【true】：あり
        /// 【false】：なし
        /// </returns>
        public static bool GetCameraRecorderUnitUnkownParamState(this EntityData source)
        {
            // True when any unit controlled by the host CPU is a camera recorder whose
            // UnitParam.MasterSlave, cast to int, equals 9999. The cast to CameraRecorderUnitInfo
            // runs only after IsCameraRecorderUnit is true, because && short-circuits.
            return source.UnitInfoList.UnitInfos.Where(w => w.IsControlledByHostStation(source.ModelInfo.CpuNumber)).OrderBy(unit => unit.SlotNumber).Where(w => w.IsCameraRecorderUnit && (int)((CameraRecorderUnitInfo)w).UnitParam.MasterSlave == 9999).Any();
        }

        #endregion
    }
}
