/*
 * Converts device label list settings in both directions between a DeviceBinaryInfoList and a
 * dictionary of name-and-points DeviceInfo lists keyed by a UInt16. ConvertToInterfaceData takes
 * the collection items from the binary info, puts items whose modification info is 0 under key 0,
 * and groups items whose modification info is 0x140 by extension number. MakeDeviceInterfaceData
 * then expands each item into one or more named entries, using the kind table and the supported
 * devices from the DeviceDefinition and EntityDataHolder singletons. ConvertToDeviceBinaryInfoList
 * goes the other way: it parses names back into locations and merges them into a new binary info
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;
using Recording.BusinessLogicLayer.Function.Setting.DeviceValidation;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.InterfaceData;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{

    /// <summary>
    /// デバイスコメント（デバイスラベル）リストの指定用のデータへの変換クラス。
    /// </summary>
    internal static class DeviceLabelListConverter
    {

        /// <summary>
        /// デバイス種別から指定先のデバイス種別リストへのマップ。
        /// 指定先であるデバイスコメントを保持したデバイス種別を設定する。
        /// </summary>
        private static readonly Dictionary<DeviceSpecification.DeviceKind, List<DeviceSpecification.DeviceKind>> ConversionTableFromDeviceMappingToCollectionTarget =
            new Dictionary<DeviceSpecification.DeviceKind, List<DeviceSpecification.DeviceKind>> {

                { DeviceSpecification.DeviceKind.X,       new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.X,       DeviceSpecification.DeviceKind.DX } },
                { DeviceSpecification.DeviceKind.Y,       new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.Y,       DeviceSpecification.DeviceKind.DY } },
                { DeviceSpecification.DeviceKind.T,       new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.T,       DeviceSpecification.DeviceKind.TN,      DeviceSpecification.DeviceKind.TS } },
                { DeviceSpecification.DeviceKind.ST,      new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.ST,      DeviceSpecification.DeviceKind.STN,     DeviceSpecification.DeviceKind.STS } },
                { DeviceSpecification.DeviceKind.LT,      new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LT,      DeviceSpecification.DeviceKind.LTN,     DeviceSpecification.DeviceKind.LTC,     DeviceSpecification.DeviceKind.LTS } },
                { DeviceSpecification.DeviceKind.LST,     new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LST,     DeviceSpecification.DeviceKind.LSTN,    DeviceSpecification.DeviceKind.LSTC,    DeviceSpecification.DeviceKind.LSTS } },
                { DeviceSpecification.DeviceKind.C,       new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.C,       DeviceSpecification.DeviceKind.CN,      DeviceSpecification.DeviceKind.CS } },
                { DeviceSpecification.DeviceKind.LC,      new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LC,      DeviceSpecification.DeviceKind.LCN,     DeviceSpecification.DeviceKind.LCS } },
                { DeviceSpecification.DeviceKind.ZLZ,     new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.Z,       DeviceSpecification.DeviceKind.LZ } },
                { DeviceSpecification.DeviceKind.SafetyT, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.SafetyT, DeviceSpecification.DeviceKind.SafetyTN, DeviceSpecification.DeviceKind.SafetyTS } },
                { DeviceSpecification.DeviceKind.SafetyST,new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.SafetyST,DeviceSpecification.DeviceKind.SafetySTN,DeviceSpecification.DeviceKind.SafetySTS } },
                { DeviceSpecification.DeviceKind.SafetyC, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.SafetyC, DeviceSpecification.DeviceKind.SafetyCN, DeviceSpecification.DeviceKind.SafetyCS } },
                { DeviceSpecification.DeviceKind.LocalT,  new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LocalT,  DeviceSpecification.DeviceKind.LocalTN, DeviceSpecification.DeviceKind.LocalTS } },
                { DeviceSpecification.DeviceKind.LocalST, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LocalST, DeviceSpecification.DeviceKind.LocalSTN,DeviceSpecification.DeviceKind.LocalSTS } },
                { DeviceSpecification.DeviceKind.LocalLT, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LocalLT, DeviceSpecification.DeviceKind.LocalLTN,DeviceSpecification.DeviceKind.LocalLTC,DeviceSpecification.DeviceKind.LocalLTS } },
                { DeviceSpecification.DeviceKind.LocalLST,new List<DeviceSpecification.DeviceKind>{ DeviceSpecification.DeviceKind.LocalLST,DeviceSpecification.DeviceKind.LocalLSTN,DeviceSpecification.DeviceKind.LocalLSTC,DeviceSpecification.DeviceKind.LocalLSTS } },
                { DeviceSpecification.DeviceKind.LocalC,  new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LocalC,  DeviceSpecification.DeviceKind.LocalCN, DeviceSpecification.DeviceKind.LocalCS } },
                { DeviceSpecification.DeviceKind.LocalLC, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.LocalLC, DeviceSpecification.DeviceKind.LocalLCN,DeviceSpecification.DeviceKind.LocalLCS } },
                { DeviceSpecification.DeviceKind.SafetyLocalT, new List<DeviceSpecification.DeviceKind>  { DeviceSpecification.DeviceKind.SafetyLocalT, DeviceSpecification.DeviceKind.SafetyLocalTN, DeviceSpecification.DeviceKind.SafetyLocalTS } },
                { DeviceSpecification.DeviceKind.SafetyLocalST,new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.SafetyLocalST,DeviceSpecification.DeviceKind.SafetyLocalSTN,DeviceSpecification.DeviceKind.SafetyLocalSTS } },
                { DeviceSpecification.DeviceKind.SafetyLocalC, new List<DeviceSpecification.DeviceKind> { DeviceSpecification.DeviceKind.SafetyLocalC, DeviceSpecification.DeviceKind.SafetyLocalCN, DeviceSpecification.DeviceKind.SafetyLocalCS } }
            };

        /// <summary>
        /// バイナリ情報からデバイス情報のリストに変換する
        /// </summary>
        public static Dictionary<UInt16, List<DeviceInfo>> ConvertToInterfaceData(DeviceBinaryInfoList deviceBinaryInfoList)
        {
            // Every item in this list falls into the standard set, into a block group, or, for any
            // other modification info value, is left out of the result.
            List<CollectionItem> mappingList = deviceBinaryInfoList.GetTargetMappingListForDeviceCodeList();

            var standardCollectItemList = mappingList.Where(item => item.DeviceModificationInfo == 0x00).ToList();
            // Key 0 is always present, even when there are no standard items, in which case its
            // list is empty.
            var deviceMappingList = new Dictionary<UInt16, List<DeviceInfo>>
            {
                { 0, MakeDeviceInterfaceData(standardCollectItemList) }
            };

            // GroupBy returns one list per distinct ExtensionNo, in the order each number first
            // appears, and every list has at least one item.
            var blockCollectItemList = mappingList.Where(item => item.DeviceModificationInfo == 0x140)
                .GroupBy(item => item.ExtensionNo, (key, value) => value.ToList());
            foreach (var collectItemList in blockCollectItemList)
            {
                // The key is the group's extension number cast to UInt16. Add throws if that value
                // is 0 or matches an earlier key.
                deviceMappingList.Add((UInt16)collectItemList[0].ExtensionNo, MakeDeviceInterfaceData(collectItemList));
            }

            return deviceMappingList;
        }

        /// <summary>
        /// デバイスコードリスト設定の用の情報から内部データへの変換を行う
        /// </summary>
        public static DeviceBinaryInfoList ConvertToDeviceBinaryInfoList(Dictionary<UInt16, List<DeviceInfo>> deviceInfosInProgram, Dictionary<UInt16, List<DeviceInfo>> deviceInfosInParameter)
        {
            // Both loops parse device names against this list of all supported devices.
            List<Device> supportDeviceListInTotal = DeviceDefinition.Instance.SupportDeviceListInTotal;
            var deviceBinaryInfoList = new DeviceBinaryInfoList();
            var deviceMappingList = new DeviceMappingList();

            // 標準情報
            foreach (var deviceInfos in deviceInfosInProgram)
            {
                // The dictionary key is passed to TryParse as the extension number, so each block
                // keeps its own number.
                foreach (DeviceInfo deviceInfo in deviceInfos.Value)
                {
                    DeviceLocation loc;
                    // A name that fails to parse is skipped without any error, so it does not
                    // appear in the result.
                    if (DeviceValidator.TryParse(deviceInfo.DeviceName, supportDeviceListInTotal, deviceInfos.Key, out loc))
                    {
                        deviceMappingList.AddMappingInfo(loc, (uint)deviceInfo.Points);
                    }
                }
            }
            // パラメータ情報
            foreach (var parameterInfos in deviceInfosInParameter)
            {
                foreach (DeviceInfo parameterInfo in parameterInfos.Value)
                {
                    DeviceLocation loc;
                    // Parameter entries are parsed with extension 0 no matter which key they were
                    // stored under, so all of them are treated as standard devices.
                    if (DeviceValidator.TryParse(parameterInfo.DeviceName, supportDeviceListInTotal, 0x00, out loc))
                    {
                        deviceMappingList.AddMappingInfo(loc, (uint)parameterInfo.Points);
                    }
                }
            }
            // The mapping is built in full before this single merge, so program and parameter
            // entries end up in the same target list.
            deviceBinaryInfoList.MargeTargetMappingList(deviceMappingList);

            return deviceBinaryInfoList;
        }
        /// <summary>
        /// Builds the DeviceInfo list for one group of collection items. The ZLZ code becomes
        /// separate Z and LZ entries, kinds in the table expand into their related kinds, and any
        /// other kind is copied as it is.
        /// </summary>
        private static List<DeviceInfo> MakeDeviceInterfaceData(List<CollectionItem> collectionItems)
        {
            List<DeviceInfo> deviceListInfos = new List<DeviceInfo>();

            foreach (CollectionItem item in collectionItems)
            {
                // Items with the ZLZ code are handled here and never reach the table lookup below.
                if (item.DeviceCode == DeviceSpecificationZLZ.DeviceCode)
                {
                    //コレクションデバイスからデバイス情報を探しに行く為にデバイスを引数に入れたいが、コレクションデバイスから専用のデバイスを作る方法が分からない為以下の処理を行う

                    //Z（ファイルレジスタ）の生成
                    var dev_z = new DeviceLocation(item.DeviceNo, item.ExtensionNo, DeviceSpecificationZ.DeviceCode, DeviceSpecificationZ.ExtensionCode);
                    // The size comes from the global device info for Z, not from item.Point.
                    // Single throws unless exactly one global entry has that device code.
                    uint SizeZ = EntityDataHolder.Instance.EntityData.SupportDeviceInfoList.GlobalDeviceInfos.Single(d => d.DeviceCode == DeviceSpecificationZ.DeviceCode).Size;
                    deviceListInfos.Add(CreateDeviceInfo(dev_z, (int)SizeZ));

                    //LZ（リンクファイルレジスタ）の生成
                    var dev_lz = new DeviceLocation(item.DeviceNo, item.ExtensionNo, DeviceSpecificationLZ.DeviceCode, DeviceSpecificationLZ.ExtensionCode);
                    // Same rule as for Z: LZ gets its size from its single global entry, and the
                    // call throws if there are zero or several.
                    uint SizeLZ = EntityDataHolder.Instance.EntityData.SupportDeviceInfoList.GlobalDeviceInfos.Single(d => d.DeviceCode == DeviceSpecificationLZ.DeviceCode).Size;
                    deviceListInfos.Add(CreateDeviceInfo(dev_lz, (int)SizeLZ));
                }
                else
                {
                    // The item's own location is used to find its kind, and it is also the
                    // fallback entry when the kind is not in the table.
                    var generationDeviceLocation = new DeviceLocation(item.DeviceNo, item.ExtensionNo, item.DeviceCode, item.ExtensionCode);
                    var generationDevice = generationDeviceLocation.DeviceInfo;
                    List<DeviceSpecification.DeviceKind> targetDeviceKinds;
                    // Only kinds that are keys in the table are expanded. For example, an item of
                    // kind T with Point 10 gives up to three entries, for T, TN and TS, each with
                    // 10 points.
                    if (DeviceLabelListConverter.ConversionTableFromDeviceMappingToCollectionTarget.TryGetValue(generationDevice.Specification.Kind,
                                                                                out targetDeviceKinds))
                    {
                        foreach (DeviceKind deviceKind in targetDeviceKinds)
                        {
                            Device supportDevice;
                            // Related kinds that have no supported device are skipped, so an
                            // expansion can give fewer entries than the table lists, or none at
                            // all.
                            if (DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(deviceKind, out supportDevice))
                            {
                                // Each expanded entry keeps the item's device and extension
                                // numbers and takes only the device from the table kind.
                                var targetDeviceLocation = new DeviceLocation(item.DeviceNo, item.ExtensionNo, supportDevice);
                                deviceListInfos.Add(CreateDeviceInfo(targetDeviceLocation, (int)item.Point));
                            }
                        }
                    }
                    else
                    {
                        // A kind with no table entry gives exactly one DeviceInfo, with the item's
                        // own location and point count.
                        deviceListInfos.Add(CreateDeviceInfo(generationDeviceLocation, (int)item.Point));
                    }
                }
            }

            // The list has one entry per unmapped item, two per ZLZ item, and up to one per table
            // kind for mapped items.
            return deviceListInfos;
        }
        /// <summary>
        /// The entry's name is the location's string form, which is the text that
        /// ConvertToDeviceBinaryInfoList later passes to DeviceValidator.TryParse.
        /// </summary>
        private static DeviceInfo CreateDeviceInfo(DeviceLocation location, int points)
        {
            return new DeviceInfo()
            {
                DeviceName = location.ToString(),
                Points = points
            };
        }
    }
}
