/*
 * Estimates the total collection time for a list of collected areas.
 * GetCollectionTimeCalculationCategory puts every CollectionSizeInfo into exactly one category,
 * because its switch ends in a default. Each per-category method keeps only the entries of its
 * category, sums their sizes, passes the sum through DeviceMappingInfo.ConvertByteIntoWord and
 * multiplies the result by a coefficient. The block-based categories also add a charge per counted
 * target and a fixed overhead. CalculateCollectionTime adds all eleven results to BaseTime.
 * Several steps read model info from Common.EntityDataHolder.Instance, so the same list can give a
 * different result if that shared state changes between calls.
 */
using System.Collections.Generic;
using System.Linq;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>
    /// All members are static and the input list is only read through Where, Sum and ToList, never
    /// modified.
    /// </summary>
    internal static class CollectTimeExtensionCalculator
    {
        /// <summary>
        /// Each value selects one of the private Calculate methods, so adding a value needs both a
        /// classifier case and a new term in CalculateCollectionTime.
        /// </summary>
        private enum CollectionTimeCalculationCategory
        {
            HighSpeed = 0,
            Standard,
            FileRegister,
            RefreshDataRegister,
            HighSpeedCpuBuffer,
            OwnCpuBuffer,
            OtherCpuBuffer,
            ModuleBuffer,
            LinkDirect,
            BLnS,
            BLnHS
        }
        #region// 指定退避時間の計算定数（スタートアップマニュアルを流用）
        /// <summary>
        /// These coefficients multiply the converted size total of a category. StandardAreaForR04
        /// replaces StandardArea when IsCPUR04 is true, and the OtherBuffer variants are used by
        /// the block-based categories.
        /// </summary>
        private const long HighspeedArea = 16;
        private const long StandardArea = 64;
        private const long StandardAreaForR04 = 110;
        private const long FileRegister = 135;
        private const long RefreshDataRegister = 48;
        private const long OwnCpuBuffer = 75;
        private const long HighSpeedBuffer = 64;
        private const long OtherBuffer = 25;
        private const long OtherBuffer_BLnS = 180;
        private const long OtherBuffer_BLnHS = 30;
        private const long LinkDirect = 28;
        /// <summary>
        /// Each BaseTimePerBlock value is multiplied by the summed CollectionTargetCount of its
        /// category, so every counted target adds a fixed charge whatever its size.
        /// </summary>
        private const long BaseTimePerBlockForOtherCpuBuffer = 11300;
        private const long BaseTimePerBlockForModuleBuffer = 15600;
        private const long BaseTimePerBlockForBLnS = 4600;
        private const long BaseTimePerBlockForBLnHS = 1230;
        private const long BaseTimePerBlockForLinkDirect = 51600;
        /// <summary>
        /// Each BaseTimeFor value is added once when at least one entry of its category exists,
        /// even if every such entry has Size zero.
        /// </summary>
        private const long BaseTimeForOtherCpuBuffer = 13400;
        private const long BaseTimeForModuleBuffer = 9400;
        private const long BaseTimeForBLnS = 42000;
        private const long BaseTimeForBLnHS = 37000;
        private const long BaseTimeForLinkDirect = 2400;
        /// <summary>
        /// Added once on every call, so an empty list yields exactly 25000.
        /// </summary>
        private const long BaseTime = 25000;
        #endregion

        /// <summary>
        /// The list must not be null, since every term enumerates it. Each entry is classified once
        /// per term, eleven times in all, so the classifier reads the shared model info on every
        /// pass.
        /// </summary>
        public static long CalculateCollectionTime(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            // Worked example: one OtherCpuBuffer entry with CollectionTargetCount 2 whose size
            // converts to 10 gives 25*10 + 11300*2 + 13400 = 36250, and the total is 25000 + 36250
            // = 61250 because every other term returns 0.
            return BaseTime
                + CalculateCollectionTimeForHighSpeedDevice(collectionSizeInfoList)
                + CalculateCollectionTimeForStandardDevice(collectionSizeInfoList)
                + CalculateCollectionTimeForFileRegister(collectionSizeInfoList)
                + CalculateCollectionTimeForRefreshData(collectionSizeInfoList)
                + CalculateCollectionTimeForHighSpeedBuffer(collectionSizeInfoList)
                + CalculateCollectionTimeForOwnCpuBufferMemory(collectionSizeInfoList)
                + CalculateCollectionTimeForOtherCpuBuffer(collectionSizeInfoList)
                + CalculateCollectionTimeForModuleBuffer(collectionSizeInfoList)
                + CalculateCollectionTimeForLinkDirect(collectionSizeInfoList)
                + CalculateCollectionTimeForBLnS(collectionSizeInfoList)
                + CalculateCollectionTimeForBLnHS(collectionSizeInfoList);
        }

        /// <summary>
        /// 高速デバイス退避時間計算
        /// </summary>
        private static long CalculateCollectionTimeForHighSpeedDevice(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            // The size-only categories pool their entries, so the coefficient applies to the
            // converted total rather than to each entry separately.
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.HighSpeed)
                .Sum(info => info.Size);

            // A zero total returns 0 without calling the converter, whether the category has no
            // entries or only zero-size ones.
            if (size == 0)
            {
                return 0;
            }

            // For example, a total that converts to 8 gives 16 * 8 = 128.
            return HighspeedArea * DeviceMappingInfo.ConvertByteIntoWord(size);
        }

        /// <summary>
        /// 標準デバイス（ローカルデバイス、ラッチラベル含む）退避時間計算
        /// </summary>
        private static long CalculateCollectionTimeForStandardDevice(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.Standard)
                .Sum(info => info.Size);

            if (size == 0)
            {
                return 0;
            }

            //仕様書のCPUがR04による場合の退避時間計算対象に該当するかチェック
            //※スタートアップマニュアルに記載されているR04ではないシリーズ名に含まれる場所を置き換えたものに変更。
            return (IsCPUR04() ? StandardAreaForR04 : StandardArea) * DeviceMappingInfo.ConvertByteIntoWord(size);
        }

        /// <summary>
        /// ファイルレジスタ退避時間計算
        /// </summary>
        private static long CalculateCollectionTimeForFileRegister(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.FileRegister)
                .Sum(info => info.Size);

            if (size == 0)
            {
                return 0;
            }

            long fileregister;
            // Either cassette flag selects the FileRegister coefficient 135. Otherwise file
            // registers cost the same as standard devices: 110 on R04/R04EN and 64 elsewhere.
            if(Common.EntityDataHolder.Instance.EntityData.ModelInfo.UsingExtendedSramCassette
                || Common.EntityDataHolder.Instance.EntityData.ModelInfo.UsingBatterylessOptionCassette)
            {
                fileregister = FileRegister;
            }
            else
            {
                //仕様書のCPUがR04による場合の退避時間計算対象に該当するかチェック
                //※スタートアップマニュアルに記載されているR04ではないシリーズ名に含まれる場所を置き換えたものに変更。
                fileregister = IsCPUR04() ? StandardAreaForR04 : StandardArea;
            }

            // For example, with no cassette on a non-R04 CPU, a total that converts to 5 gives 64
            // * 5 = 320.
            return fileregister * DeviceMappingInfo.ConvertByteIntoWord(size);
        }
        
        /// <summary>
        /// リフレッシュデータ退避時間計算（リフレッシュデータレジスタ、非連続・連続）
        /// </summary>
        private static long CalculateCollectionTimeForRefreshData(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.RefreshDataRegister)
                .Sum(info => info.Size);

            if (size == 0)
            {
                return 0;
            }

            // Both RD and SBL entries reach this term and share the coefficient 48.
            return RefreshDataRegister * DeviceMappingInfo.ConvertByteIntoWord(size);
        }
        
        /// <summary>
        /// シーケンサ高速CPUバッファメモリ退避時間計算
        /// </summary>
        private static long CalculateCollectionTimeForHighSpeedBuffer(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.HighSpeedCpuBuffer)
                .Sum(info => info.Size);

            if (size == 0)
            {
                return 0;
            }

            // Only U3EnHG entries are priced here.
            return HighSpeedBuffer * DeviceMappingInfo.ConvertByteIntoWord(size);
        }

        /// <summary>
        /// シーケンサ通信用CPUバッファメモリ退避転送時間計算（デバイス設定の自CPUのステーション番号設定領域に対してのみ）
        /// </summary>
        private static long CalculateCollectionTimeForOwnCpuBufferMemory(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            // Only U3EnG entries whose ExtensionNo matches the own-station value computed in the
            // classifier land here.
            long size = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.OwnCpuBuffer)
                .Sum(info => info.Size);

            if (size == 0)
            {
                return 0;
            }

            return OwnCpuBuffer * DeviceMappingInfo.ConvertByteIntoWord(size);
        }

        /// <summary>
        /// シーケンサ通信用CPUバッファメモリ退避時間計算（自CPU以外）
        /// </summary>
        private static long CalculateCollectionTimeForOtherCpuBuffer(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            // ToList runs the filter once, so the Any check and both sums below work on the same
            // entries without classifying them again.
            List<CollectionSizeInfo> sizeTargetCollection = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.OtherCpuBuffer)
                .ToList();

            // Unlike the size-only categories, emptiness is judged by entry count, so a single
            // entry of size zero still adds the per-target and fixed charges.
            if (!sizeTargetCollection.Any())
            {
                return 0;
            }

            // Enumerable.Sum over int is checked, so an overflow of the summed counts throws
            // OverflowException. The product below is computed in long because the constant is
            // long.
            int collectionTargetCount = sizeTargetCollection.Sum(info => info.CollectionTargetCount);
            long size = sizeTargetCollection.Sum(info => info.Size);

            // The result is the converted size times 25, plus 11300 per counted target, plus 13400
            // once.
            return OtherBuffer * DeviceMappingInfo.ConvertByteIntoWord(size)
                + BaseTimePerBlockForOtherCpuBuffer * collectionTargetCount
                + BaseTimeForOtherCpuBuffer;
        }

        /// <summary>
        /// ユニットバッファメモリ退避転送時間計算
        /// </summary>
        private static long CalculateCollectionTimeForModuleBuffer(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            List<CollectionSizeInfo> sizeTargetCollection = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.ModuleBuffer)
                .ToList();

            if (!sizeTargetCollection.Any())
            {
                return 0;
            }

            int collectionTargetCount = sizeTargetCollection.Sum(info => info.CollectionTargetCount);
            long size = sizeTargetCollection.Sum(info => info.Size);

            // Uses the same per-size coefficient as the other-CPU buffer, 25, but its own
            // per-target charge of 15600 and fixed charge of 9400.
            return OtherBuffer * DeviceMappingInfo.ConvertByteIntoWord(size)
                + BaseTimePerBlockForModuleBuffer * collectionTargetCount
                + BaseTimeForModuleBuffer;
        }

        /// <summary>
        /// リンクダイレクトデバイス退避時間計算
        /// </summary>
        private static long CalculateCollectionTimeForLinkDirect(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            List<CollectionSizeInfo> sizeTargetCollection = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.LinkDirect)
                .ToList();

            if (!sizeTargetCollection.Any())
            {
                return 0;
            }

            int collectionTargetCount = sizeTargetCollection.Sum(info => info.CollectionTargetCount);
            long size = sizeTargetCollection.Sum(info => info.Size);

            // For example, a total that converts to 4 across 3 targets gives 28*4 + 51600*3 + 2400
            // = 112 + 154800 + 2400 = 157312.
            return LinkDirect * DeviceMappingInfo.ConvertByteIntoWord(size)
                + BaseTimePerBlockForLinkDirect * collectionTargetCount
                + BaseTimeForLinkDirect;
        }
        
        /// <summary>
        /// ブロックバイト読出し時間計算
        /// </summary>
        private static long CalculateCollectionTimeForBLnS(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            var sizeTargetCollection = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.BLnS)
                .ToList();

            if (!sizeTargetCollection.Any())
            {
                return 0;
            }

            int collectionTargetCount = sizeTargetCollection.Sum(info => info.CollectionTargetCount);
            long size = sizeTargetCollection.Sum(info => info.Size);

            // BLnS charges 180 per converted unit, 4600 per target and 42000 once.
            return OtherBuffer_BLnS * DeviceMappingInfo.ConvertByteIntoWord(size)
                + BaseTimePerBlockForBLnS * collectionTargetCount
                + BaseTimeForBLnS;
        }

        /// <summary>
        /// ブロックバイト読み出し（高速専用バッファ）時間計算
        /// </summary>
        private static long CalculateCollectionTimeForBLnHS(List<CollectionSizeInfo> collectionSizeInfoList)
        {
            var sizeTargetCollection = collectionSizeInfoList
                .Where(info => GetCollectionTimeCalculationCategory(info) == CollectionTimeCalculationCategory.BLnHS)
                .ToList();

            if (!sizeTargetCollection.Any())
            {
                return 0;
            }

            int collectionTargetCount = sizeTargetCollection.Sum(info => info.CollectionTargetCount);
            long size = sizeTargetCollection.Sum(info => info.Size);

            // For example, one target with a size that converts to 2 gives 30*2 + 1230 + 37000 =
            // 38290.
            return OtherBuffer_BLnHS * DeviceMappingInfo.ConvertByteIntoWord(size)
                + BaseTimePerBlockForBLnHS * collectionTargetCount
                + BaseTimeForBLnHS;
        }

        /// <summary>
        /// DeviceCategory is tested before DeviceKind, so the order of these checks decides the
        /// category of a local entry.
        /// </summary>
        private static CollectionTimeCalculationCategory GetCollectionTimeCalculationCategory(CollectionSizeInfo collectionSizeInfo)
        {
            // Any LocalDevice entry is Standard whatever its DeviceKind, so a local R entry, for
            // example, never reaches the FileRegister case.
            if (collectionSizeInfo.DeviceCategory== DeviceCategory.LocalDevice)
            {
                return CollectionTimeCalculationCategory.Standard;
            }

            switch (collectionSizeInfo.DeviceKind)
            {
                case DeviceKind.GlobalLatchLabel:
                case DeviceKind.LocalLatchLabel:
                    return CollectionTimeCalculationCategory.Standard;
                case DeviceKind.R:
                case DeviceKind.ZR:
                    return CollectionTimeCalculationCategory.FileRegister;
                case DeviceKind.RD:
                case DeviceKind.SBL:
                    return CollectionTimeCalculationCategory.RefreshDataRegister;
                case DeviceKind.U3EnHG:
                    return CollectionTimeCalculationCategory.HighSpeedCpuBuffer;
                // The own-station area is the one whose ExtensionNo, cast to int, equals CpuNumber
                // + 0x3E0 - 1. With CpuNumber 1 that value is 0x3E0, and with CpuNumber 2 it is
                // 0x3E1.
                case DeviceKind.U3EnG:
                    //自ステ設定領域
                    if (Common.EntityDataHolder.Instance.EntityData.ModelInfo.CpuNumber + 0x3E0 - 1 == (int)collectionSizeInfo.ExtensionNo)
                    {
                        return CollectionTimeCalculationCategory.OwnCpuBuffer;
                    }
                    // Any other ExtensionNo takes the other-CPU formula, with its per-target and
                    // fixed charges.
                    return CollectionTimeCalculationCategory.OtherCpuBuffer;
                case DeviceKind.UnG:
                    return CollectionTimeCalculationCategory.ModuleBuffer;
                // All six link-direct kinds share one formula, so their sizes and target counts
                // are pooled together.
                case DeviceKind.JnX:
                case DeviceKind.JnY:
                case DeviceKind.JnB:
                case DeviceKind.JnSB:
                case DeviceKind.JnW:
                case DeviceKind.JnSW:
                    return CollectionTimeCalculationCategory.LinkDirect;
                case DeviceKind.BLnS:
                    return CollectionTimeCalculationCategory.BLnS;
                case DeviceKind.BLnHS:
                    return CollectionTimeCalculationCategory.BLnHS;
                default:
                    // Any kind not listed above falls into HighSpeed and is priced at 16 per
                    // converted unit.
                    return CollectionTimeCalculationCategory.HighSpeed;
            }
        }
        
        /// <summary>
        /// スタートアップマニュアルに記載されていたR04ではないシリーズ名の置き換え。
        /// </summary>
        private static bool IsCPUR04()
        {
            // PCFlag is cast straight to PCFlags, so the check works only if the stored value
            // matches the enum members directly.
            InterfaceData.ModelInfo.PCFlags pcFlag = (InterfaceData.ModelInfo.PCFlags)Common.EntityDataHolder.Instance.EntityData.ModelInfo.PCFlag;
            // Only the R04 and R04EN flags count here. Every other flag value, including ones with
            // no named member, uses the non-R04 coefficients.
            if (pcFlag == InterfaceData.ModelInfo.PCFlags.R04
                || pcFlag == InterfaceData.ModelInfo.PCFlags.R04EN)
            {
                return true;
            }
            return false;
        }
    }
}
