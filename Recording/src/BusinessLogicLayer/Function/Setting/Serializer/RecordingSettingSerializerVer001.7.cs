/*
 * Part of a version-1 serializer for recording settings that reads binary blocks into setting
 * models and writes them back, using BinaryReader and BinaryWriter over a MemoryStream. Static
 * tables map each DeviceKind to a program-global, program-local, label, unit-global or unit-label
 * type code, and list the file extensions of two file types; the program-local and program-label
 * codes are single bits (1 to 256, and 1 to 4). Comparers set sort orders for units, collection
 * items and device ranges, and flag enums describe bit fields in stored words. The camera-trigger
 * reader clears the model's trigger list and refills it record by record, while the SFC writer
 * builds a block whose size header is filled in after padding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using DeviceKind = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification.DeviceKind;
using static Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData.DeviceSpecification;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    /// <summary>
    /// バージョン1のシリアライザクラス。
    /// </summary>
    internal partial class RecordingSettingSerializerVer001
    {
        #region テーブル


        /// <summary>
        /// プロラム・グローバルのデバイス種類辞書
        /// </summary>
        protected static readonly Dictionary<DeviceKind, ProgramGlobalDeviceType> ProgramGlobalDeviceTypeDictionary =
                                 new Dictionary<DeviceKind, ProgramGlobalDeviceType>
        {
            {DeviceKind.X, ProgramGlobalDeviceType.X},{DeviceKind.Y, ProgramGlobalDeviceType.Y},{DeviceKind.M, ProgramGlobalDeviceType.M},{DeviceKind.B, ProgramGlobalDeviceType.B},{DeviceKind.F, ProgramGlobalDeviceType.F},{DeviceKind.SB,ProgramGlobalDeviceType.SB},{DeviceKind.V, ProgramGlobalDeviceType.V},{DeviceKind.T, ProgramGlobalDeviceType.T},{DeviceKind.ST, ProgramGlobalDeviceType.ST},{DeviceKind.LT, ProgramGlobalDeviceType.LT},{DeviceKind.LST, ProgramGlobalDeviceType.LST},{DeviceKind.C, ProgramGlobalDeviceType.C},{DeviceKind.LC, ProgramGlobalDeviceType.LC},{DeviceKind.D, ProgramGlobalDeviceType.D},{DeviceKind.W, ProgramGlobalDeviceType.W},{DeviceKind.SW, ProgramGlobalDeviceType.SW},{DeviceKind.L, ProgramGlobalDeviceType.L},{DeviceKind.FX, ProgramGlobalDeviceType.FX},{DeviceKind.FY, ProgramGlobalDeviceType.FY},{DeviceKind.FD, ProgramGlobalDeviceType.FD},{DeviceKind.SM, ProgramGlobalDeviceType.SM},{DeviceKind.SD, ProgramGlobalDeviceType.SD},{DeviceKind.JnX, ProgramGlobalDeviceType.JnX},{DeviceKind.JnY, ProgramGlobalDeviceType.JnY},{DeviceKind.JnB, ProgramGlobalDeviceType.JnB},{DeviceKind.JnSB, ProgramGlobalDeviceType.JnSB},{DeviceKind.JnW, ProgramGlobalDeviceType.JnW},{DeviceKind.JnSW, ProgramGlobalDeviceType.JnSW},{DeviceKind.UnG, ProgramGlobalDeviceType.UnG},{DeviceKind.U3EnG, ProgramGlobalDeviceType.U3EnG},{DeviceKind.U3EnHG, ProgramGlobalDeviceType.U3EnHG},{DeviceKind.ZLZ, ProgramGlobalDeviceType.ZLZ},{DeviceKind.R, ProgramGlobalDeviceType.R},{DeviceKind.ZR, ProgramGlobalDeviceType.ZR},{DeviceKind.RD, ProgramGlobalDeviceType.RD}
        };

        /// <summary>
        /// ローカルデバイス種類辞書
        /// </summary>
        protected static readonly Dictionary<DeviceKind, ProgramLocalDeviceType> ProgramLocalDeviceTypeDictionary =
                                 new Dictionary<DeviceKind, ProgramLocalDeviceType>
        {
            {DeviceKind.LocalM, (ProgramLocalDeviceType)(ushort)1},{DeviceKind.LocalV, (ProgramLocalDeviceType)(ushort)2},{DeviceKind.LocalT, (ProgramLocalDeviceType)(ushort)4},{DeviceKind.LocalLT, (ProgramLocalDeviceType)(ushort)8},{DeviceKind.LocalST, (ProgramLocalDeviceType)(ushort)16},{DeviceKind.LocalLST, (ProgramLocalDeviceType)(ushort)32},{DeviceKind.LocalC, (ProgramLocalDeviceType)(ushort)64},{DeviceKind.LocalLC, (ProgramLocalDeviceType)(ushort)128},{DeviceKind.LocalD, (ProgramLocalDeviceType)(ushort)256}
        };

        /// <summary>
        /// ラベルのデバイス種類辞書
        /// </summary>
        protected static readonly Dictionary<DeviceKind, ProgramLabelType> ProgramLabelTypeDictionary =
                                 new Dictionary<DeviceKind, ProgramLabelType>
        {
            {DeviceKind.GlobalLabel, (ProgramLabelType)(byte)1},{DeviceKind.LocalLabel, (ProgramLabelType)(byte)2},{DeviceKind.UnitLabel, (ProgramLabelType)(byte)4}
        };

        /// <summary>
        /// ユニット・グローバルのデバイス種類辞書
        /// </summary>
        protected static readonly Dictionary<DeviceKind, UnitGlobalDeviceType> UnitGlobalDeviceTypeDictionary =
                                 new Dictionary<DeviceKind, UnitGlobalDeviceType>
        {
            {DeviceKind.X, UnitGlobalDeviceType.X},{DeviceKind.Y, UnitGlobalDeviceType.Y},{DeviceKind.M, UnitGlobalDeviceType.M},{DeviceKind.L, UnitGlobalDeviceType.L},{DeviceKind.B, UnitGlobalDeviceType.B},{DeviceKind.D, UnitGlobalDeviceType.D},{DeviceKind.W, UnitGlobalDeviceType.W},{DeviceKind.R, UnitGlobalDeviceType.R},{DeviceKind.ZR, UnitGlobalDeviceType.ZR},{DeviceKind.RD, UnitGlobalDeviceType.RD},{DeviceKind.SB, UnitGlobalDeviceType.SB},{DeviceKind.SW, UnitGlobalDeviceType.SW},{DeviceKind.SM, UnitGlobalDeviceType.SM},{DeviceKind.SD, UnitGlobalDeviceType.SD},{DeviceKind.UnG, UnitGlobalDeviceType.UnG}
        };

        /// <summary>
        /// ラベルのデバイス種類辞書
        /// </summary>
        protected static readonly Dictionary<DeviceKind, UnitLabelType> UnitLabelTypeDictionary =
                                 new Dictionary<DeviceKind, UnitLabelType>
        {
            {DeviceKind.UnitLabel, (UnitLabelType)(byte)1}
        };


        /// <summary>
        /// ファイルタイプ1のデータの拡張子リスト
        /// </summary>
        protected static readonly List<string> FileType1ExtensionList = new List<string> { "*.PRG", "*.SPG", "*.PFB", "*.SPB" };

        /// <summary>
        /// ファイルタイプ2のデータの拡張子リスト
        /// </summary>
        protected static readonly List<string> FileType2ExtensionList = new List<string> { "*.PRM", "*.SPR", "*.DCM", "*.IFG", "*.SIF", "*.CAB", "*.RSI" };
        #endregion

        #region データ構造
        #region 保存パスの書式情報クラス
        /// <summary>
        /// Pairs a save-path item with the text length stored for it; both values are fixed once
        /// built, because the setters are private.
        /// </summary>
        protected class SavePathFormatInfo
        {
            /// <summary>
            /// Which item of the save path this entry describes.
            /// </summary>
            public SavePathItemID ItemID { get; private set; }
            /// <summary>
            /// Length recorded for the item's text, kept as a 16-bit value, so it cannot exceed
            /// 65535.
            /// </summary>
            public ushort TextLength { get; private set; }

            public SavePathFormatInfo(SavePathItemID itemID, ushort textLength)
            {
                this.ItemID = itemID;
                this.TextLength = textLength;
            }
        }

        #endregion

        #region ユニット情報の比較クラス
        /// <summary>
        /// Orders units by slot number alone, so units are sorted by ascending slot.
        /// </summary>
        protected class UnitInfoComparer : IComparer<UnitInfo>
        {
            /// <summary>
            /// 比較します
            /// </summary>
            /// <param name="item1">アイテム1</param>
            /// <param name="item2">アイテム2</param>
            /// <returns>比較結果</returns>
            public int Compare(UnitInfo item1, UnitInfo item2)
            {
                int result;
                result = item1.Slot.CompareTo(item2.Slot);
                // A non-zero result means the slots differ and already decide the order.
                if (result != 0) return result;

                // Units with the same slot compare as equal, and List.Sort is not stable, so their
                // order after sorting is not fixed.
                return 0;
            }
        }
        #endregion

        #region コレクションアイテムの比較クラス
        /// <summary>
        /// Orders collection items by a chain of keys, each one used only when all earlier keys are
        /// equal: DeviceModificationInfo, ExtensionCode, ExtensionNo, DeviceCode, DeviceNo, then
        /// ExtensionModificationInfo.
        /// </summary>
        protected class CollectionItemComparer : IComparer<CollectionItem>
        {
            /// <summary>
            /// 比較します
            /// </summary>
            /// <param name="item1">アイテム1</param>
            /// <param name="item2">アイテム2</param>
            /// <returns>比較結果</returns>
            public int Compare(CollectionItem item1, CollectionItem item2)
            {
                int result;
                result = item1.DeviceModificationInfo.CompareTo(item2.DeviceModificationInfo);
                if (result != 0) return result;

                // For example, two items with the same modification info and extension code but
                // ExtensionNo 1 and 2 are ordered here, with the item with 1 first, before device
                // code or device number is checked.
                result = item1.ExtensionCode.CompareTo(item2.ExtensionCode);
                if (result != 0) return result;
                result = item1.ExtensionNo.CompareTo(item2.ExtensionNo);
                if (result != 0) return result;
                result = item1.DeviceCode.CompareTo(item2.DeviceCode);
                if (result != 0) return result;
                result = item1.DeviceNo.CompareTo(item2.DeviceNo);
                if (result != 0) return result;
                result = item1.ExtensionModificationInfo.CompareTo(item2.ExtensionModificationInfo);
                if (result != 0) return result;

                // Items that match on all six keys compare as equal.
                return 0;
            }
        }
        #endregion

        #region デバイスバイナリ情報の比較クラス
        /// <summary>
        /// Orders device ranges by their start device: every non-local device comes before every
        /// local one, and within each group the order is extension code, extension number, device
        /// code, then device number.
        /// </summary>
        protected class DeviceBinaryInfoComparer : IComparer<DeviceBinaryInfo>
        {
            /// <summary>
            /// 比較します
            /// </summary>
            /// <param name="item1">ラベルアイテム1</param>
            /// <param name="item2">ラベルアイテム2</param>
            /// <returns>比較結果</returns>
            public int Compare(DeviceBinaryInfo item1, DeviceBinaryInfo item2)
            {
                // The first item is local and the second is not, so a positive value puts the
                // first item after the second; IComparer uses only the sign, so the size 320 has
                // no effect.
                if (item1.StartDevice.DeviceInfo.Specification.IsLocal && !item2.StartDevice.DeviceInfo.Specification.IsLocal)
                {
                    return 320;
                }
                else if (!item1.StartDevice.DeviceInfo.Specification.IsLocal && item2.StartDevice.DeviceInfo.Specification.IsLocal)
                {
                    // The mirror case: a non-local first item sorts ahead of a local second item.
                    return -320;
                }
                // Reached only when both items are local or both are not, so the field keys below
                // decide the order.
                int result;
                result = item1.StartDevice.DeviceInfo.Specification.ExtensionCode.CompareTo(item2.StartDevice.DeviceInfo.Specification.ExtensionCode);
                if (result != 0) return result;

                result = item1.StartDevice.ExtensionNo.CompareTo(item2.StartDevice.ExtensionNo);
                if (result != 0) return result;

                result = item1.StartDevice.DeviceInfo.Specification.DeviceCode.CompareTo(item2.StartDevice.DeviceInfo.Specification.DeviceCode);
                if (result != 0) return result;

                result = item1.StartDevice.DeviceNo.CompareTo(item2.StartDevice.DeviceNo);
                if (result != 0) return result;

                // Ranges with the same start device in every key compare as equal.
                return 0;
            }
        }
        #endregion

        #region 常時収集種別列挙体
        /// <summary>
        /// A two-bit field held in bits 2 and 3 of a 16-bit word: 4 is 0b0100, 8 is 0b1000 and 12
        /// sets both bits.
        /// </summary>
        protected enum DeviceModificationInfoBitDesignationType : ushort
        {
            None = 0,
            BitDesignation1 = 4,
            BitDesignation2 = 8,
            BitDesignation3 = 12,
        }
        #endregion

        #region 常時収集修飾情報ローカルデバイス種別列挙体
        /// <summary>
        /// A single flag at bit 6 (64); it does not overlap the bit-designation bits 2–3 or the
        /// index bits 8–9, so these values can be OR-ed into one word.
        /// </summary>
        protected enum DeviceModificationInfoLocalDeviceType : ushort
        {
            None = 0,
            LocalDevice = 64,
        }
        #endregion

        #region 常時収集修飾情報インデックス修飾種別列挙体
        /// <summary>
        /// A two-bit field in bits 8 and 9: 256 and 512 each set one bit, and 768 sets both.
        /// </summary>
        protected enum DeviceModificationInfoIndexModificationType : ushort
        {
            None = 0,
            IndexModification1 = 256,
            IndexModification2 = 512,
            IndexModification3 = 768,
        }
        #endregion

        #endregion

        #region コールバックインターフェース
        /// <summary>
        /// Lets the caller supply compression, decompression and a CRC over raw bytes, so the
        /// serializer does not depend on one algorithm.
        /// </summary>
        internal interface IRecordingSettingSerializerCallback
        {
            byte[] Compress(byte[] bytes);
            byte[] Decompress(byte[] bytes);
            /// <summary>
            /// Returns the checksum as a 64-bit value for the given bytes.
            /// </summary>
            ulong CalcCRC(byte[] bytes);
        }
        #endregion

        #region カメラ連動トリガ列挙体

        /// <summary>
        /// One bit per camera in a single stored byte, so any mix of cameras 1 to 4 can trigger;
        /// for example, 0x05 means cameras 1 and 3.
        /// </summary>
        protected enum CameraEventTriggerFlags : byte
        {
            None = 0,
            CameraNo1Trigger = 0x01,
            CameraNo2Trigger = 0x02,
            CameraNo3Trigger = 0x04,
            CameraNo4Trigger = 0x08,
        }

        #endregion

        #region 圧縮種別の列挙型
        /// <summary>
        /// Marks whether stored data is compressed, kept as a 16-bit code.
        /// </summary>
        protected enum CompressedType : ushort
        {
            NotCompressed = 0,  //未圧縮
            Compressed = 1,     //圧縮
        }
        #endregion //圧縮種別の列挙型

        #region CPU停止エラートリガ録画データ保存フラグ種別の列挙型
        /// <summary>
        /// Marks whether recording data is saved on a CPU stop error trigger, kept as a 16-bit
        /// code.
        /// </summary>
        protected enum CPUStopErrorSaveFlagType : ushort
        {
            NotSave = 0,  //保存なし
            Save = 1,     //保存あり
        }
        #endregion //CPU停止エラートリガ録画データ保存フラグ種別の列挙型

        #region SFC情報収集可否の列挙型

        /// <summary>
        /// Tells whether SFC information may be collected; this enum is private, so derived
        /// serializers cannot use it.
        /// </summary>
        private enum CollectFlag : ushort
        {
            NotCollect = 0,  //収集不可
            Collect = 1,     //収集可

        }

        #endregion //SFC情報収集可否の列挙型
        /// <summary>
        /// カメラ連動トリガ設定をデシリアライズします
        /// </summary>
        /// <param name="recordingSetting">設定データモデル</param>
        /// <param name="blockData">ブロックデータ</param>
        protected virtual void DeserializeCameraEventSetting(RecordingSetting recordingSetting, byte[] blockData)
        {
            // データのサイズが0byteならリターン
            if (blockData.Length == 0) return;

            // The model's existing trigger list is emptied and replaced by what the block holds.
            CameraEventTriggerSetting target = recordingSetting.SaveTriggerSetting.CameraEventTriggerSetting;
            target.CameraEventTriggerDataList.Clear();

            int mandatoryMonitoringDeviceCount;
            int optionalMonitoringDeviceCount;

            using(MemoryStream stream = new MemoryStream(blockData))
            {
                using(BinaryReader reader=new BinaryReader(stream))
                {
                    // The leading 4-byte count is read first so that the reads that follow start
                    // at the correct offset.
                    mandatoryMonitoringDeviceCount = (int)reader.ReadUInt32();//強制監視デバイス数
                    // The number of trigger records is one byte, so a block holds at most 255
                    // records.
                    optionalMonitoringDeviceCount = reader.ReadByte();
                    // Each record is 12 bytes: device number (4), specification index (1),
                    // pre-trigger delay (4), delay-used flag (1), camera flags (1) and save folder
                    // (1). A block shorter than its count says makes BinaryReader throw
                    // EndOfStreamException.
                    for (int i = 1; i <= optionalMonitoringDeviceCount; i++)
                    {
                        uint deviceNo = reader.ReadUInt32();//デバイス番号
                        ushort specificationIndex = reader.ReadByte();
                        uint preDelay = reader.ReadUInt32(); //トリガ検出前遅延
                        // A stored 0 marks the delay as used; any other value marks it as not
                        // used.
                        bool preDelayUsed= reader.ReadByte() == 0 ? true : false;
                        // Records are numbered from 1 in block order, and the label starts empty
                        // because the block does not store one.
                        CameraEventTriggerData number = new CameraEventTriggerData(i, deviceNo,"", specificationIndex,preDelay,preDelayUsed);
                        CameraEventTriggerFlags cameraEventTriggerFlags = (CameraEventTriggerFlags)(reader.ReadByte());
                        // Four camera entries are always added, and a camera's trigger is on only
                        // if its bit is set; flags 0x05 turn on cameras 1 and 3 and leave 2 and 4
                        // off.
                        for (int j = 1; j <= 4; j++)
                        {
                            CameraEventTriggerData.CameraInfo cameraInfo = new CameraEventTriggerData.CameraInfo(j);
                            CameraEventTriggerFlags cameraNoTriggerFlags = GetCameraEventTriggerFlag(j);
                            if (cameraEventTriggerFlags.HasFlag(cameraNoTriggerFlags))
                                cameraInfo.ChangeIsTrigger(true);
                            number.CameraInfoList.Add(cameraInfo);
                        }
                        // The save-folder byte is read only to move past it, so the next record
                        // starts at the right offset.
                        reader.ReadByte();//保存フォルダ
                        target.CameraEventTriggerDataList.Add(number);
                    }
                }
            } 
        }
   
        //カメラ番号に対応するトリガフラグを取得
        protected static CameraEventTriggerFlags GetCameraEventTriggerFlag(int cameraNo)
        {
            // Maps camera numbers 1 to 4 to their bits 0x01, 0x02, 0x04 and 0x08.
            switch (cameraNo)
            {
                case 1:
                    return CameraEventTriggerFlags.CameraNo1Trigger;
                case 2:
                    return CameraEventTriggerFlags.CameraNo2Trigger;
                case 3:
                    return CameraEventTriggerFlags.CameraNo3Trigger;
                case 4:
                    return CameraEventTriggerFlags.CameraNo4Trigger;
                // Any other number gives None. HasFlag(None) is true for every value, so a caller
                // that tests the result with HasFlag must pass only 1 to 4.
                default:
                    return CameraEventTriggerFlags.None;
            }
        }

        /// <summary>
        /// SFC情報収集設定をシリアライズします
        /// </summary>
        /// <param name="collectionTargetList">SFC情報収集対象ユニットリスト1</param>
        /// <param name="collectionTargetList2">SFC情報収集対象ユニットリスト2</param>
        /// <returns>ブロックデータ</returns>
        protected virtual byte[] SerializeSfcCollectSetting(List<CollectionItem> collectionTargetList, List<CollectionItem> collectionTargetList2)
        {
            //以下の条件
            //・デバイスコード、拡張コードが一致
            //・収集対象が一つでも存在する
            if (collectionTargetList2.Any() || collectionTargetList.Any(collectionTarget =>
                 {
                     // True for an item whose device code and extension code both match the SBL
                     // device specification.
                     return collectionTarget.DeviceCode == DeviceSpecificationSBL.DeviceCode && collectionTarget.ExtensionCode == DeviceSpecificationSBL.ExtensionCode;
                 }))
            {
                // A block is built only if the second list has any item or the first list has an
                // SBL item; otherwise the method returns null.
                using (MemoryStream tmpStream = new MemoryStream())
                {
                    using (BinaryWriter tmpWriter = new BinaryWriter(tmpStream))
                    {
                        // The start position is saved so the size placeholder written here can be
                        // overwritten once the final length is known.
                        long tempPos1 = tmpStream.Position;
                        tmpWriter.Write(0U);//データサイズ
                        // The block holds only the header and padding; the items in the lists are
                        // not written into it.
                        tmpWriter.Write((ushort)1);//間接的な書式No
                        // Padding bytes are added at the count GetAdjustSize returns for the
                        // current 6-byte length; if it returned 2, the block would grow to 8
                        // bytes.
                        uint adjustSize = GetAdjustSize((uint)tmpStream.Length);
                        if (adjustSize > 0)
                        {
                            tmpWriter.Write(new byte[adjustSize]);
                        }
                        // Writing over the placeholder does not change the stream length, so the
                        // size stored is the full block, including this size field and the
                        // padding.
                        tmpStream.Position = tempPos1;
                        tmpWriter.Write((uint)(tmpStream.Length));//データサイズ
                        // Flush pushes any bytes held by the writer into the stream before ToArray
                        // copies it; ToArray returns the whole stream no matter where Position is.
                        tmpWriter.Flush();

                        return tmpStream.ToArray();
                    }
                }
            }
            else
            {
                // With no SFC target, no block bytes are produced.
                return null;
            }
        }

    }
}
