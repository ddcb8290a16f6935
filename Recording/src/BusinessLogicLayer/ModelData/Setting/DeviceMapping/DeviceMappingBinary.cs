/*
 * Keeps a bitmap of which device blocks of one device type are to be collected. Each bit stands
 * for CollectionPointUnit devices, counted from the valid range's lower bound rounded down to a
 * whole block, and block k sits in byte k/8 at bit k%8. Ranges are ORed in through AddMappingInfo,
 * or whole bitmaps through MergeMappingInfo. For devices flagged TrimEndDevice, a parallel list
 * records per block the offset of the furthest end device added, so the last block of a run can
 * stop short. The bits are read back as contiguous collection items, exported byte-aligned and
 * trimmed by GetMappingBinary, or reloaded through ReplaceMappingBinary and then ReplaceEndDevice.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    using System;
    using System.Collections.Generic;
    using Recording.BusinessLogicLayer.DefinitionData;
    using DeviceDefinitionData = Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;

    internal class DeviceMappingBinary : IDeviceMappingBinary
    {
        // デバイス点数の初期値
        public const uint EndDeviceInitialValue = uint.MaxValue;

        // 機種及び使用機能、上限下限を設定
        private readonly DeviceDefinitionData.DeviceSpecification deviceSpecification;
        private readonly DeviceDefinitionData.Range validRange;
        private readonly uint extensionNo;

        /// <summary>
        /// One bit per device block, lowest block in the least significant bit. When
        /// numberOfDeviceBlocks is not a multiple of 8, the unused high bits of the last byte are
        /// padding.
        /// </summary>
        private List<byte> mappingBinary = new List<byte>();

        private int numberOfDeviceBlocks; // mappingBinary内に確保するビットの数
        /// <summary>
        /// Cached result of CalculateSize, valid only while isSizeCalculated is true.
        /// </summary>
        private long size;
        /// <summary>
        /// Cleared by each method that changes the bits, so the next Size read recomputes the
        /// cache.
        /// </summary>
        private bool isSizeCalculated;
        /// <summary>
        /// Device number of block 0. It is a multiple of CollectionPointUnit and may lie below
        /// validRange.LowerBound.
        /// </summary>
        private uint startDeviceNo;
        /// <summary>
        /// Per device block, the offset (0 to CollectionPointUnit-1) of the highest end device
        /// added in that block, or EndDeviceInitialValue. It is filled only when IsTrimEndDevice is
        /// set.
        /// </summary>
        private List<uint> endDeviceByDeviceBlock = new List<uint>();

        // コンストラクタ
        public DeviceMappingBinary(DeviceDefinitionData.DeviceSpecification deviceSpecification, DeviceDefinitionData.Range validRange, uint extensionNo)
        {
            this.validRange = validRange;
            this.deviceSpecification = deviceSpecification;
            this.extensionNo = extensionNo;

            // Rounds the lower bound down to a whole block. For example, with unit 16 and
            // LowerBound 20, integer division gives 20/16*16 = 16.
            this.startDeviceNo = this.validRange.LowerBound / this.deviceSpecification.CollectionPointUnit * this.deviceSpecification.CollectionPointUnit;

            // With UpperBound 100 and start 16, this gives (100-16)/16+1 = 6 blocks, which (6+7)/8
            // = 1 byte holds. Nine blocks would need 2 bytes.
            this.numberOfDeviceBlocks = this.CalculateNumberOfDeviceBlocks();
            int numberOfDeviceBlocksPaddedToByte = (this.numberOfDeviceBlocks + 7) / 8;
            this.mappingBinary.Capacity = numberOfDeviceBlocksPaddedToByte;
            for (int i = 0; i < numberOfDeviceBlocksPaddedToByte; i++)
            {
                this.mappingBinary.Add(0);
            }

            // Only these devices get an end-device entry per block. The other methods index this
            // list only when IsTrimEndDevice is true.
            if (this.deviceSpecification.SupportInfo.HasFlag(DeviceDefinitionData.DeviceSpecification.SupportType.TrimEndDevice))
            {
                this.IsTrimEndDevice = true;
                this.endDeviceByDeviceBlock.Capacity = this.numberOfDeviceBlocks;
                for (int i = 0; i < this.numberOfDeviceBlocks; i++)
                {
                    this.endDeviceByDeviceBlock.Add(EndDeviceInitialValue);
                }
            }
            else
            {
                this.IsTrimEndDevice = false;
            }
        }

        #region プロパティ

        // バイナリのサイズ
        public long Size
        {
            // The size is computed lazily and reused until a change clears isSizeCalculated.
            get
            {
                this.CalculateSize();
                return this.size;
            }
        }

        // 取得対象の個数
        public int CollectionTargetCount
        {
            get
            {
                // Builds a throwaway list in display mode, so the count equals the number of
                // contiguous runs of set blocks that AddCollectionTargetList would emit.
                List<CollectionItem> collectionItems = new List<CollectionItem>();
                this.AddCollectionTargetList(collectionItems, DeviceMappingBinary.CollectionTargetMode.CollectionTargetListDisplay);
                return collectionItems.Count;
            }
        }

        // 最終点数非取得対象機器かどうか
        public bool IsTrimEndDevice { get; private set; }

        #endregion

        #region 公開メソッド

        public void AddMappingInfo(DeviceDefinitionData.DeviceLocation startLocation, uint point)
        {
            // With no blocks the bitmap is empty, and any index below would be out of range.
            if (this.numberOfDeviceBlocks == 0)
            {
                return;
            }

            // 指定したデバイス番号から指定デバイス点数のデバイスを、有効範囲だけ、デバイスマッピングバイナリに格納する
            DeviceDefinitionData.Range addingRange = this.GetAddingRange(startLocation, point);
            // Null means the requested span lies wholly outside the valid range, so nothing is
            // marked.
            if (addingRange == null)
            {
                return;
            }

            // 範囲の前方デバイス
            int startAddingBlock = (int)((addingRange.LowerBound - this.startDeviceNo) / this.deviceSpecification.CollectionPointUnit);
            int startBlockIndex = startAddingBlock / 8;

            // 範囲の後方デバイス
            int endAddingBlock = (int)((addingRange.UpperBound - this.startDeviceNo) / this.deviceSpecification.CollectionPointUnit);
            int endBlockIndex = endAddingBlock / 8;

            int blockIndex;
            // Every byte from the first to the last touched one is ORed with a mask. Inner bytes
            // get all eight bits, and the edge bytes are cut to the block range.
            for (blockIndex = startBlockIndex; blockIndex <= endBlockIndex; blockIndex++)
            {
                byte target = 0xff;
                if (blockIndex == startBlockIndex)
                {
                    // Keeps bits at and above the first block's position. For a start at block 3,
                    // 0xff<<3 yields 0xF8 after the byte cast.
                    int shiftBlocks = startAddingBlock % 8;
                    target &= (byte)(0xff << shiftBlocks); // (MSB)shiftBlocks < ブロック < [7レジスタ](LSB)
                }

                if (blockIndex == endBlockIndex)
                {
                    // Keeps bits at and below the last block's position. For an end at block 3,
                    // the shift is 8-3-1 = 4 and 0xff>>4 = 0x0F, so blocks 0 to 3 give 0xF8&0x0F =
                    // 0x08 for a one-byte range starting at 3.
                    int shiftBlocks = 8 - (endAddingBlock % 8) - 1;
                    target &= (byte)(0xff >> shiftBlocks); // (MSB)[0レジスタ] < ブロック <= 7-shiftBlocksのデバイス番号 (LSB)
                }

                this.mappingBinary[blockIndex] |= target;
            }

            // 終点デバイスを含むブロックについて、記録済みの終点デバイスより大きい場合に更新する
            if (this.IsTrimEndDevice)
            {
                if (addingRange.UpperBound != null)
                {
                    // Offset of the range's last device inside its block. For end device 79, start
                    // 16, block 3 and unit 16, this is 79-16-48 = 15.
                    uint blockEndDeviceNo = addingRange.UpperBound.Value - this.startDeviceNo - (uint)endAddingBlock * this.deviceSpecification.CollectionPointUnit;
                    // Only the furthest end seen per block is kept, so adding a shorter range
                    // later never pulls the end back.
                    if (this.endDeviceByDeviceBlock[endAddingBlock] == EndDeviceInitialValue || blockEndDeviceNo > this.endDeviceByDeviceBlock[endAddingBlock])
                    {
                        this.endDeviceByDeviceBlock[endAddingBlock] = blockEndDeviceNo;
                    }
                }
            }

            this.isSizeCalculated = false;
        }

        public void ReplaceMappingBinary(DeviceDefinitionData.DeviceLocation deviceLocation, List<byte> mappingBinary)
        {
            this.startDeviceNo = deviceLocation.DeviceNo;
            this.mappingBinary = mappingBinary;
            // After a replace, the block count follows the byte count, so padding bits become real
            // blocks. Each byte is assumed to hold eight blocks starting at the given device
            // number.
            this.numberOfDeviceBlocks = this.mappingBinary.Count * 8;
            this.isSizeCalculated = false;

            // The old end offsets no longer match the new blocks, so they are reset to the
            // sentinel. ReplaceEndDevice must then supply a list of exactly numberOfDeviceBlocks
            // entries.
            if (this.IsTrimEndDevice)
            {
                this.endDeviceByDeviceBlock.Clear();
                this.endDeviceByDeviceBlock.Capacity = this.numberOfDeviceBlocks;
                for (int i = 0; i < this.numberOfDeviceBlocks; i++)
                {
                    this.endDeviceByDeviceBlock.Add(EndDeviceInitialValue);
                }
            }
        }

        public void ReplaceEndDevice(DeviceDefinitionData.DeviceLocation deviceLocation, List<uint> endDevice)
        {
            // A list for a different start device is ignored without notice.
            if (this.startDeviceNo != deviceLocation.DeviceNo)
            {
                return;
            }

            // A list whose length differs from the per-block list is also ignored, which keeps
            // every block index used elsewhere in range.
            if (this.endDeviceByDeviceBlock.Count != endDevice.Count)
            {
                return;
            }

            // The caller's list object itself is stored, so later edits to it by the caller change
            // this mapping too.
            this.endDeviceByDeviceBlock = endDevice;
        }

        public void GetMappingBinary(out DeviceDefinitionData.DeviceLocation deviceLocation, out byte[] mappingBinary, out uint[] endDevice)
        {
            // 有効なデバイスが存在しない場合
            if (this.numberOfDeviceBlocks == 0)
            {
                // With no blocks, a location with all fields zero and empty arrays are returned.
                deviceLocation = this.MakeDummyDeviceLocation();
                mappingBinary = new byte[0];
                endDevice = new uint[0];
                return;
            }

            // シフト後のバイナリ列の始点デバイス番号
            uint shiftedStartDeviceNo = this.startDeviceNo / this.deviceSpecification.CollectionPointUnit / 8 * this.deviceSpecification.CollectionPointUnit * 8;

            // シフトするデバイスブロック数
            int numShiftBlocks = (int)(shiftedStartDeviceNo - this.startDeviceNo) / (int)this.deviceSpecification.CollectionPointUnit;

            // The output start is aligned down to a multiple of unit*8, so byte boundaries match
            // device numbers. The shift is then zero or negative: start 16 and unit 16 align to 0,
            // giving (int)(0-16)/16 = -1, which moves every bit up by one. One spare byte is added
            // to catch bits pushed past the end.
            List<byte> shiftedMergeBinary = new List<byte>(this.mappingBinary.Count + 1);
            List<uint> shiftedEndDevice;
            for (int i = 0; i < this.mappingBinary.Count + 1; i++) // mappingBinaryも余裕を持って作成する
            {
                shiftedMergeBinary.Add(0);
            }

            if (this.IsTrimEndDevice)
            {
                // The end-device list gets eight entries per output byte, so it stays
                // index-aligned with the shifted bits.
                shiftedEndDevice = new List<uint>(shiftedMergeBinary.Count * 8);
                for (int blockIndex = 0; blockIndex < shiftedMergeBinary.Count * 8; blockIndex++) // shiftedMergeBinaryも余裕を持って作成する
                {
                    shiftedEndDevice.Add(EndDeviceInitialValue);
                }
            }
            else
            {
                shiftedEndDevice = new List<uint>();
            }

            // Target block j takes source block j+numShiftBlocks, so a negative shift moves the
            // source toward higher indexes.
            MergeBinaryWithShiftPoints(shiftedMergeBinary, this.mappingBinary, numShiftBlocks);
            if (this.IsTrimEndDevice)
            {
                MergeEndDeviceWithShiftPoints(shiftedEndDevice, this.endDeviceByDeviceBlock, numShiftBlocks);
            }

            // 有効なデバイスが見つからなかった場合
            int startViBlock = shiftedMergeBinary.FindIndex((x) => !(x == DeviceDefinitionData.DeviceSpecification.ZeroInHex));
            // No byte differs from ZeroInHex, so nothing was marked; this returns the same empty
            // result as the zero-block case.
            if (startViBlock == -1)
            {
                deviceLocation = this.MakeDummyDeviceLocation();
                mappingBinary = new byte[0];
                endDevice = new uint[0];
                return;
            }
            else
            {
                // 有効なデバイスがあった場合は、0のみからなる先頭・最後尾分を切り取る
                int endViBlock = shiftedMergeBinary.FindLastIndex((x) => !(x == DeviceDefinitionData.DeviceSpecification.ZeroInHex));
                // Drops leading and trailing bytes equal to ZeroInHex. Inner bytes equal to it are
                // kept, so gaps stay in place.
                shiftedMergeBinary = shiftedMergeBinary.GetRange(startViBlock, endViBlock - startViBlock + 1);
                if (this.IsTrimEndDevice)
                {
                    // Trims the end-device list by the same whole bytes, eight entries each, so
                    // entry k still matches bit k.
                    shiftedEndDevice = shiftedEndDevice.GetRange(startViBlock * 8, (endViBlock - startViBlock + 1) * 8);
                }

                // バイナリ列の先頭までの詰め
                shiftedStartDeviceNo += (uint)(startViBlock * this.deviceSpecification.CollectionPointUnit * 8);
            }

            // The start is advanced by the dropped leading bytes. With unit 16, dropping 2 bytes
            // adds 2*16*8 = 256 devices.
            deviceLocation = new DeviceDefinitionData.DeviceLocation(
                    shiftedStartDeviceNo,
                    this.extensionNo,
                    this.deviceSpecification.DeviceCode,
                    this.deviceSpecification.ExtensionCode);
            mappingBinary = shiftedMergeBinary.ToArray();
            endDevice = shiftedEndDevice.ToArray();
        }

        /// <summary>
        /// Both instances are assumed to share the same device specification. The unit and trim
        /// flag of this instance are used for both.
        /// </summary>
        public void MergeMappingInfo(DeviceMappingBinary addingBinary)
        {
            // With identical start and block count, the bitmaps line up byte for byte and are ORed
            // directly.
            if (this.startDeviceNo == addingBinary.startDeviceNo && this.numberOfDeviceBlocks == addingBinary.numberOfDeviceBlocks)
            {
                int mergeBlocks = Math.Min(this.mappingBinary.Count, addingBinary.mappingBinary.Count);
                for (int blockIndex = 0; blockIndex < mergeBlocks; blockIndex++)
                {
                    this.mappingBinary[blockIndex] |= addingBinary.mappingBinary[blockIndex];
                    if (this.IsTrimEndDevice)
                    {
                        int startDeviceBlockInBlockIndex = blockIndex * 8;
                        for (int innerBlockIndex = 0; innerBlockIndex < 8; innerBlockIndex++)
                        {
                            int deviceBlockIndex = startDeviceBlockInBlockIndex + innerBlockIndex;
                            if (deviceBlockIndex >= this.endDeviceByDeviceBlock.Count)
                            {
                                // endDeviceByDeviceBlockのカウントサイズを超えた時点で、mappingBinaryは範囲外の領域を扱っているのでbreak
                                break;
                            }

                            // Adopts the other side's end when this block has none. Otherwise it
                            // adopts the other side's end only if that end is recorded and larger,
                            // so a recorded end never shrinks.
                            if (this.endDeviceByDeviceBlock[deviceBlockIndex] == EndDeviceInitialValue ||
                                    (addingBinary.endDeviceByDeviceBlock[deviceBlockIndex] != EndDeviceInitialValue &&
                                    addingBinary.endDeviceByDeviceBlock[deviceBlockIndex] > this.endDeviceByDeviceBlock[deviceBlockIndex]))
                            {
                                this.endDeviceByDeviceBlock[deviceBlockIndex] = addingBinary.endDeviceByDeviceBlock[deviceBlockIndex];
                            }
                        }
                    }
                }
            }
            else
            {
                // The clean-up below indexes the last byte, which an empty bitmap lacks.
                if (this.numberOfDeviceBlocks == 0)
                {
                    return;
                }

                // The unsigned difference is cast to int, so a source that starts after this one
                // gives a negative shift. For starts 32 and 16 with unit 16, the shift is
                // (32-16)/16 = 1.
                int shiftBlocks = (int)(this.startDeviceNo - addingBinary.startDeviceNo) / (int)this.deviceSpecification.CollectionPointUnit;

                // Source blocks falling before this bitmap's start or past its end are dropped by
                // the merge's index limits.
                MergeBinaryWithShiftPoints(this.mappingBinary, addingBinary.mappingBinary, shiftBlocks);
                if (this.IsTrimEndDevice)
                {
                    MergeEndDeviceWithShiftPoints(this.endDeviceByDeviceBlock, addingBinary.endDeviceByDeviceBlock, shiftBlocks);
                }

                // 目標デバイスの最終ブロックより後方を0でクリアする
                int numberOfEffectiveBitInLastBlock = ((this.numberOfDeviceBlocks - 1) % 8) + 1;
                // Clears shifted-in padding bits beyond the real blocks. For 6 blocks, (5%8)+1 = 6
                // bits stay and the mask is 0xff>>2 = 0x3F.
                this.mappingBinary[this.mappingBinary.Count - 1] &= (byte)(0xff >> (8 - numberOfEffectiveBitInLastBlock));
            }

            this.isSizeCalculated = false;
        }

        /// <summary>
        /// Scans blocks in order and turns each run of consecutive set bits into one item. Each run
        /// is clamped to the valid range and, for trimmed devices, ends at the recorded end device.
        /// </summary>
        public void AddCollectionTargetList(List<CollectionItem> collectionItems, CollectionTargetMode mode)
        {
            if (this.validRange.UpperBound == null || this.numberOfDeviceBlocks == 0)
            {
                return;
            }

            // フラグ初期化
            bool isContinuedCollectionTarget = false;
            // Holds the first device of the run in progress; it is valid only while
            // isContinuedCollectionTarget is true.
            uint collectionTargetStartNo = 0;

            // 取得対象リストの算出 (デバイスブロックループ)
            for (int deviceBlockIndex = 0; deviceBlockIndex < this.numberOfDeviceBlocks; deviceBlockIndex++)
            {
                int blockIndex = deviceBlockIndex / 8;

                int offset = deviceBlockIndex % 8;
                // Reads the bit for this block, using the same LSB-first layout AddMappingInfo
                // writes.
                int target = this.mappingBinary[blockIndex] & (0x01 << offset);

                if (target != 0)
                {
                    if (!isContinuedCollectionTarget)
                    {
                        isContinuedCollectionTarget = true;
                        // Only block 0 can start below the valid range, because startDeviceNo is
                        // LowerBound rounded down. With start 16 and LowerBound 20, the run begins
                        // at 20, not 16.
                        collectionTargetStartNo = this.startDeviceNo + (uint)deviceBlockIndex * this.deviceSpecification.CollectionPointUnit;

                        // 有効範囲の下限より前は取得対象にしない
                        if (collectionTargetStartNo < this.validRange.LowerBound)
                        {
                            collectionTargetStartNo = this.validRange.LowerBound;
                        }
                    }
                }
                else if (isContinuedCollectionTarget)
                {
                    // The run ended at the previous block, so its end is derived from block
                    // deviceBlockIndex-1.
                    isContinuedCollectionTarget = false;
                    // 終了点
                    uint collectionTargetEndNo;
                    if (this.IsTrimEndDevice)
                    {
                        // A recorded offset below the unit stops the run inside its last block.
                        // For start 16, unit 16, a run ending at block 3 with offset 15 gives
                        // 16+3*16+15 = 79; an offset of 10 would give 74.
                        if (this.endDeviceByDeviceBlock[deviceBlockIndex - 1] != EndDeviceInitialValue &&
                                this.endDeviceByDeviceBlock[deviceBlockIndex - 1] < this.deviceSpecification.CollectionPointUnit)
                        {
                            // 最終手前のデバイスブロック内に機器限定終端デバイス番号が存在し、それが取得対象であれば、それを取得目標の終点とする
                            collectionTargetEndNo = this.startDeviceNo + ((uint)deviceBlockIndex - 1) * this.deviceSpecification.CollectionPointUnit + this.endDeviceByDeviceBlock[deviceBlockIndex - 1];
                        }
                        else
                        {
                            // 機器限定終端デバイスが存在しない、又は、取得対象ではない場合は、最終手前のデバイスブロックの取得対象領域の終端デバイスを取得目標の終点とする
                            collectionTargetEndNo = this.startDeviceNo + (uint)deviceBlockIndex * this.deviceSpecification.CollectionPointUnit - 1;
                        }
                    }
                    else
                    {
                        collectionTargetEndNo = this.startDeviceNo + (uint)deviceBlockIndex * this.deviceSpecification.CollectionPointUnit - 1;
                    }

                    // Devices beyond UpperBound are not clamped here, because only the final block
                    // can pass it and the final run is handled after the loop.
                    this.AddCollectionItem(collectionItems, collectionTargetStartNo, collectionTargetEndNo, this.extensionNo, mode);
                }
            }

            // 最終ブロックが取得対象であった場合の取得目標追加処理
            if (isContinuedCollectionTarget)
            {
                // A run still open after the loop reaches the last block. Its end is that block's
                // last device capped at UpperBound: with start 16, 6 blocks and unit 16,
                // min(16+96-1, 100) = 100.
                uint endOf8DeviceBlockIncludesOutOfRange = (uint)(this.startDeviceNo + this.numberOfDeviceBlocks * this.deviceSpecification.CollectionPointUnit - 1);
                uint endOf8DeviceBlock = Math.Min(endOf8DeviceBlockIncludesOutOfRange, this.validRange.UpperBound.Value); // 範囲外は無視
                if (this.IsTrimEndDevice)
                {
                    uint endDeviceInBlock = this.endDeviceByDeviceBlock[this.numberOfDeviceBlocks - 1];

                    // The recorded end can shorten the run further but never lengthen it past the
                    // cap above.
                    if (endDeviceInBlock != EndDeviceInitialValue && endDeviceInBlock < this.deviceSpecification.CollectionPointUnit)
                    {
                        uint specifiedCollectionTargetEndNo = this.startDeviceNo + (uint)(this.numberOfDeviceBlocks - 1) * this.deviceSpecification.CollectionPointUnit + endDeviceInBlock;
                        endOf8DeviceBlock = Math.Min(endOf8DeviceBlock, specifiedCollectionTargetEndNo);
                    }
                }

                // 始点＞終点となった場合は取得目標にできないので、取得目標に追加しない
                if (endOf8DeviceBlock < collectionTargetStartNo)
                {
                    // This skips a run whose cap falls before its clamped start, for example when
                    // a single block lies wholly outside the valid range.
                    return;
                }

                this.AddCollectionItem(collectionItems, collectionTargetStartNo, endOf8DeviceBlock, this.extensionNo, mode);
            }
        }

        /// <summary>
        /// If any of the first eight blocks is marked, this adds the full valid range of extension
        /// 0 of the Z and LZ device kinds found in DeviceDefinition.Instance. The rest of the
        /// bitmap is not consulted, and a kind that is missing or has zero points is skipped.
        /// </summary>
        public void AddCollectionTargetListForZLZ(List<CollectionItem> collectionItems)
        {
            if (this.numberOfDeviceBlocks == 0)
            {
                return;
            }

            if (this.mappingBinary[0] != 0)
            {
                DeviceDefinitionData.Device zDevice;
                if (DeviceDefinitionData.DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue((DeviceDefinitionData.DeviceSpecification.DeviceKind.Z), out zDevice))
                {
                    DeviceDefinitionData.Range range = zDevice.GetValidRange(0);
                    if (range.Point != 0)
                    {
                        uint point = range.Point;

                        // Items added here use file number and extension number 0, and their size
                        // is computed from the whole range's point count.
                        long size = DeviceDefinitionData.DeviceDefinition.CalculateSize(point, zDevice.Specification);
                        collectionItems.Add(new CollectionItem(
                            zDevice.Specification.DeviceCode,
                            range.LowerBound,
                            0,
                            zDevice.Specification.ExtensionCode,
                            0,
                            0,
                            point,
                            size));
                    }
                }

                DeviceDefinitionData.Device lzDevice;
                if (DeviceDefinitionData.DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue((DeviceDefinitionData.DeviceSpecification.DeviceKind.LZ), out lzDevice))
                {
                    DeviceDefinitionData.Range range = lzDevice.GetValidRange(0);
                    if (range.Point != 0)
                    {
                        uint point = range.Point;

                        long size = DeviceDefinitionData.DeviceDefinition.CalculateSize(point, lzDevice.Specification);
                        collectionItems.Add(new CollectionItem(
                            lzDevice.Specification.DeviceCode,
                            range.LowerBound,
                            0,
                            lzDevice.Specification.ExtensionCode,
                            0,
                            0,
                            point,
                            size));
                    }
                }
            }
        }

        /// <summary>
        /// Fills every bit between the lowest and the highest set bit, so the marked blocks form
        /// one contiguous run. A bitmap with no set bits is left unchanged.
        /// </summary>
        public void ForceOneBlock()
        {
            if (this.numberOfDeviceBlocks == 0)
            {
                return;
            }

            bool isFoundLastDevice = false;
            int lastEffectiveBlock = 0;
            int lastEffectiveBlockIndex = 0;
            // Scans bytes from the end and bits from 7 down, so the first hit is the highest set
            // bit. lastEffectiveBlockIndex holds that bit's position within byte
            // lastEffectiveBlock.
            for (int blockIndex = this.mappingBinary.Count - 1; blockIndex >= 0; blockIndex--)
            {
                byte block = this.mappingBinary[blockIndex];
                if (block != 0)
                {
                    for (int bitPositionFromLSB = 7; bitPositionFromLSB >= 0; bitPositionFromLSB--)
                    {
                        if ((block & (0x01 << bitPositionFromLSB)) != 0)
                        {
                            lastEffectiveBlockIndex = bitPositionFromLSB;
                            isFoundLastDevice = true;
                            break;
                        }
                    }

                    if (isFoundLastDevice)
                    {
                        lastEffectiveBlock = blockIndex;
                        break;
                    }
                }
            }

            if (!isFoundLastDevice)
            {
                return;
            }

            bool isFoundStartDevice = false;
            int startEffectiveBlock = 0;
            int startEffectiveBlockIndex = 0;
            // Scans forward to find the lowest set bit in the same byte-and-position form.
            for (int blockIndex = 0; blockIndex < this.mappingBinary.Count; blockIndex++)
            {
                byte block = this.mappingBinary[blockIndex];
                if (block != 0)
                {
                    for (int bitPositionFromLSB = 0; bitPositionFromLSB < 8; bitPositionFromLSB++)
                    {
                        if ((block & (0x01 << bitPositionFromLSB)) != 0)
                        {
                            startEffectiveBlockIndex = bitPositionFromLSB;
                            isFoundStartDevice = true;
                            break;
                        }
                    }

                    if (isFoundStartDevice)
                    {
                        startEffectiveBlock = blockIndex;
                        break;
                    }
                }
            }

            // Within one byte the bits between the two positions are set: 0x05 (bits 0 and 2)
            // becomes 0x07.
            if (lastEffectiveBlock == startEffectiveBlock)
            {
                // 最初と最後が同じブロック内ならそのブロック内を全部足す
                byte toBeOneBlock = this.mappingBinary[startEffectiveBlock];
                for (int bitPositionFromLSB = startEffectiveBlockIndex; bitPositionFromLSB <= lastEffectiveBlockIndex; bitPositionFromLSB++)
                {
                    toBeOneBlock |= (byte)(0x01 << bitPositionFromLSB);
                }

                this.mappingBinary[startEffectiveBlock] = toBeOneBlock;
            }
            else
            {
                // 始点ブロックは始点ブロック開始位置から最後までを1にする
                // 間のブロックはすべて統合
                // 終点ブロックは先頭から終点ブロックの終点位置までを1にする

                byte startBlock = this.mappingBinary[startEffectiveBlock];
                for (int bitPositionFromLSB = startEffectiveBlockIndex; bitPositionFromLSB < 8; bitPositionFromLSB++)
                {
                    startBlock |= (byte)(0x01 << bitPositionFromLSB);
                }

                this.mappingBinary[startEffectiveBlock] = startBlock;

                // Across bytes, the first byte is filled upward from its lowest bit, the inner
                // bytes become 0xFF, and the last byte is filled up to its highest bit. For
                // example, 0x05, 0x00, 0x10 becomes 0xFF, 0xFF, 0x1F.
                for (int blockIndex = startEffectiveBlock + 1; blockIndex < lastEffectiveBlock; blockIndex++)
                {
                    this.mappingBinary[blockIndex] = 0xff;
                }

                byte lastBlock = this.mappingBinary[lastEffectiveBlock];
                for (int bitPositionFromLSB = 0; bitPositionFromLSB <= lastEffectiveBlockIndex; bitPositionFromLSB++)
                {
                    lastBlock |= (byte)(0x01 << bitPositionFromLSB);
                }

                this.mappingBinary[lastEffectiveBlock] = lastBlock;
            }

            this.isSizeCalculated = false;
        }

        #endregion

        #region 非公開メソッド

        // デバイスブロック数の算出
        private int CalculateNumberOfDeviceBlocks()
        {
            // Counts blocks from startDeviceNo up to and including the one holding UpperBound. For
            // example, (100-16)/16 = 5 gives 6 blocks.
            if (this.validRange.UpperBound != null)
            {
                uint? pointsBetweenUpperAndLower = (uint)(this.validRange.UpperBound - this.startDeviceNo) / this.deviceSpecification.CollectionPointUnit;
                return (int)pointsBetweenUpperAndLower.Value + 1;
            }

            // Without an upper bound there are no blocks, and most methods then return early.
            return 0;
        }

        /// <summary>
        /// Every field is zero; this is returned whenever there is nothing to export.
        /// </summary>
        private DeviceDefinitionData.DeviceLocation MakeDummyDeviceLocation()
        {
            int shiftedStartDeviceNo = 0;
            uint extensionNo = 0;
            byte deviceCode = 0;
            byte extensionCode = 0;

            return new DeviceDefinitionData.DeviceLocation((uint)shiftedStartDeviceNo, extensionNo, deviceCode, extensionCode);
        }

        // バイナリのサイズ算出
        private void CalculateSize()
        {
            // Returns early while the cache is valid; every change to the bits clears the flag.
            if (this.isSizeCalculated)
            {
                return;
            }

            uint collectionPoint = this.GetCollectionPoint();
            // The point count comes from the set bits, and the size also takes CoilAreaOutside
            // into account, matching display-mode items.
            this.size = DeviceDefinitionData.DeviceDefinition.CalculateSize(collectionPoint, this.deviceSpecification, this.deviceSpecification.CoilAreaOutside);

            this.isSizeCalculated = true;
        }

        /// <summary>
        /// Counts devices inside marked edge blocks that fall outside the valid range, so
        /// GetCollectionPoint can subtract them.
        /// </summary>
        private uint CalculatCollectionePointsOutOfRange()
        {
            uint collectionEffectivePoints = 0;

            // 先頭削除点数算出
            int startBitPositionFromLSB = 0x01 << 0;
            int startTarget = this.mappingBinary[0] & startBitPositionFromLSB;
            // Only block 0 can reach below LowerBound. With start 16 and LowerBound 20, a marked
            // block 0 holds 20-16 = 4 devices outside the range.
            if (startTarget != 0 && this.validRange.LowerBound > this.startDeviceNo)
            {
                collectionEffectivePoints += this.validRange.LowerBound - this.startDeviceNo;
            }

            // 末尾削除点数算出
            int lastEffectiveBlockIndex = this.numberOfDeviceBlocks - 1;
            int lastBlockIndex = lastEffectiveBlockIndex / 8;
            int offset = lastEffectiveBlockIndex % 8;
            int bitPositionFromLSB = 0x01 << offset;
            int lastTarget = this.mappingBinary[lastBlockIndex] & bitPositionFromLSB;
            if (lastTarget != 0)
            {
                // The last block can run past UpperBound. With start 16, unit 16, 6 blocks and
                // UpperBound 100, the tail is 16+96-100-1 = 11 devices. A negative or zero result
                // adds nothing.
                long tailPoints = (long)this.startDeviceNo + ((long)this.deviceSpecification.CollectionPointUnit * this.numberOfDeviceBlocks) - (long)this.validRange.UpperBound.Value - 1;
                if (tailPoints > 0)
                {
                    collectionEffectivePoints += (uint)tailPoints;
                }
            }

            return collectionEffectivePoints;
        }

        // 取得範囲のみに限定
        private DeviceDefinitionData.Range GetAddingRange(DeviceDefinitionData.DeviceLocation startLocation, uint point)
        {
            // デバイスの終点が存在しない、又は、デバイスブロックが無い場合は、範囲なしとする
            if (this.validRange.UpperBound == null || this.numberOfDeviceBlocks == 0)
            {
                return null;
            }

            // The requested span is clamped to the valid range on both sides before blocks are
            // computed from it.
            uint lowerBound = startLocation.DeviceNo;
            if (this.validRange.LowerBound > lowerBound)
            {
                lowerBound = this.validRange.LowerBound;
            }

            // 追加範囲の終点は有効範囲の上限までに制限する
            uint upperBound = startLocation.DeviceNo + (point - 1);
            // The comparison is made against the nullable UpperBound, which the check above
            // guarantees is set.
            if (this.validRange.UpperBound < upperBound)
            {
                upperBound = (uint)this.validRange.UpperBound;
            }

            // A start beyond the clamped end means the span and the valid range do not overlap.
            if (lowerBound > upperBound)
            {
                return null;
            }
            else
            {
                // The Range is built from its lower bound and point count: 30 to 79 gives
                // Range(30, 50).
                return new DeviceDefinitionData.Range(lowerBound, upperBound - lowerBound + 1);
            }
        }

        // 取得点数の算出
        private uint GetCollectionPoint()
        {
            if (this.validRange.UpperBound == null || this.numberOfDeviceBlocks == 0)
            {
                return 0;
            }

            // 取得対象の個数をバイナリ内の1のビットから算出する。
            uint blockNums = 0;
            // Full bytes are counted with a population count; the last byte is left out because
            // its high bits may be padding.
            for (int i = 0; i < this.mappingBinary.Count - 1; i++) // 最後尾は不定ビットがあるので計算から除外
            {
                blockNums += Recording.Utility.Math.MathUtility.PopCount(this.mappingBinary[i]);
            }

            // Only real blocks in the last byte are counted, from (Count-1)*8 up to
            // numberOfDeviceBlocks. With 6 blocks in one byte, bits 0 to 5 are checked.
            for (int deviceBlockIndex = (this.mappingBinary.Count - 1) * 8; deviceBlockIndex < this.numberOfDeviceBlocks; deviceBlockIndex++) // 最後尾は有効なデバイスブロックまでを計算する
            {
                int blockIndex = deviceBlockIndex / 8;

                int offset = deviceBlockIndex % 8;
                int target = this.mappingBinary[blockIndex] & (0x01 << offset);

                if (target != 0)
                {
                    blockNums++;
                }
            }

            // Example: blocks 0 to 3 set with unit 16 give 4*16 = 64 points. The head excess is 4
            // and the tail excess 0, leaving 60 points, which is devices 20 to 79.
            return blockNums * this.deviceSpecification.CollectionPointUnit - this.CalculatCollectionePointsOutOfRange();
        }

        // 取得対象集合への追加
        private void AddCollectionItem(List<CollectionItem> collectionItems, uint startDeviceNo, uint endDeviceNo, uint extensionNo, CollectionTargetMode mode)
        {
            collectionItems.Add(this.CreateCollectionItem(startDeviceNo, endDeviceNo, extensionNo, mode));
            
            // Only code-list mode adds the extra coil item, with the same device range, when the
            // CoilAreaOutside kind is in the device dictionary.
            if (CollectionTargetMode.DeviceCodeList == mode)
            {
                // 機器コードを求める場合は、外付けコイル領域のデバイスもコードリストに登録する
                DeviceDefinitionData.Device coilAreaOutsideDeviceKind;
                if (DeviceDefinitionData.DeviceDefinition.Instance.SupportDeviceDictionaryInTotalByDeviceKind.TryGetValue(this.deviceSpecification.CoilAreaOutside, out coilAreaOutsideDeviceKind))
                {
                    collectionItems.Add(CreateCoilCollectionItem(startDeviceNo, endDeviceNo, extensionNo, coilAreaOutsideDeviceKind.Specification));
                }
            }
        }

        private CollectionItem CreateCollectionItem(uint startDeviceNo, uint endDeviceNo, uint extensionNo, CollectionTargetMode mode)
        {
            // 拡張コードが216又は218の場合は、ファイル番号=320とする
            uint fileNo = 0;
            if (216 == this.deviceSpecification.ExtensionCode ||
                    218 == this.deviceSpecification.ExtensionCode)
            {
                fileNo = 320;
            }

            uint devicePoint = endDeviceNo - startDeviceNo + 1;
            long size = 0;
            // Display mode includes the CoilAreaOutside device in the size. Code-list mode leaves
            // it out, because the coil area gets its own item. Any other mode leaves the size at
            // 0.
            if (CollectionTargetMode.CollectionTargetListDisplay == mode)
            {
                size = DeviceDefinitionData.DeviceDefinition.CalculateSize(devicePoint, this.deviceSpecification, this.deviceSpecification.CoilAreaOutside);
            }
            else if (CollectionTargetMode.DeviceCodeList == mode)
            {
                size = DeviceDefinitionData.DeviceDefinition.CalculateSize(devicePoint, this.deviceSpecification);
            }

            return new CollectionItem(
                    this.deviceSpecification.DeviceCode,
                    startDeviceNo,
                    fileNo,
                    this.deviceSpecification.ExtensionCode,
                    extensionNo,
                    0,
                    endDeviceNo - startDeviceNo + 1,
                    size);
        }

        private static CollectionItem CreateCoilCollectionItem(uint startDeviceNo, uint endDeviceNo, uint extensionNo, DeviceDefinitionData.DeviceSpecification coilDeviceSpecification)
        {
            // 拡張コードが216又は218の場合は、ファイル番号=320とする
            uint fileNo = 0;
            if (216 == coilDeviceSpecification.ExtensionCode ||
                218 == coilDeviceSpecification.ExtensionCode)
            {
                fileNo = 320;
            }

            uint devicePoint = endDeviceNo - startDeviceNo + 1;
            // The coil item's size is twice what CalculateSize returns for the same point count.
            long size = DeviceDefinitionData.DeviceDefinition.CalculateSize(devicePoint, coilDeviceSpecification) * 2;

            return new CollectionItem(
                    coilDeviceSpecification.DeviceCode,
                    startDeviceNo,
                    fileNo,
                    coilDeviceSpecification.ExtensionCode,
                    extensionNo,
                    0,
                    devicePoint,
                    size);
        }

        /// <summary>
        /// ORs addingBinary into mergeTargetBinary so that target block j receives source block
        /// j+shiftPoints. Each target byte is assembled from two neighbouring source bytes: the
        /// high bits of one shifted down and the low bits of the next shifted up.
        /// </summary>
        private static void MergeBinaryWithShiftPoints(List<byte> mergeTargetBinary, List<byte> addingBinary, int shiftPoints)
        {
            // シフト回数(切捨て商)
            int numShiftBlocks = Recording.Utility.Math.MathUtility.FlooredDivision(shiftPoints, 8);

            // シフトするサイズ(剰余) .NETの剰余演算子結果では、負の値の場合、期待とは異なるため自作した剰余演算を使用する
            int numShiftPoints = Recording.Utility.Math.MathUtility.PositiveMod(shiftPoints, 8);

            // 下位ビットのマージ
            int mergeStartBlock = Math.Max(0, -numShiftBlocks);
            // The range keeps both target and source indexes inside their lists. For shift 3, with
            // 0 whole bytes and 3 bits, target[i] receives source[i]>>3.
            int mergeEndBlock = Math.Min(mergeTargetBinary.Count, addingBinary.Count - numShiftBlocks);
            for (int mergeTargetBinaryIndex = mergeStartBlock; mergeTargetBinaryIndex < mergeEndBlock; mergeTargetBinaryIndex++)
            {
                mergeTargetBinary[mergeTargetBinaryIndex] |= (byte)(addingBinary[mergeTargetBinaryIndex + numShiftBlocks] >> numShiftPoints); // 下位bit
            }

            // 上位ビットのマージ
            mergeStartBlock = Math.Max(0, -numShiftBlocks - 1);
            // This pass reads one byte further ahead: for shift 3, target[i] also receives
            // source[i+1]<<5. When the bit shift is 0, the value shifted by 8 is cut to 0 by the
            // byte cast, so this pass adds nothing.
            mergeEndBlock = Math.Min(mergeTargetBinary.Count, addingBinary.Count - numShiftBlocks - 1);
            for (int mergeTargetBinaryIndex = mergeStartBlock; mergeTargetBinaryIndex < mergeEndBlock; mergeTargetBinaryIndex++)
            {
                mergeTargetBinary[mergeTargetBinaryIndex] |= (byte)(addingBinary[mergeTargetBinaryIndex + numShiftBlocks + 1] << (8 - numShiftPoints)); // 上位bit
            }
        }

        /// <summary>
        /// Applies the same block offset to the end-device lists, one entry per block. Source
        /// entries outside the target are dropped.
        /// </summary>
        private static void MergeEndDeviceWithShiftPoints(List<uint> mergeTargetEndDeviceList, List<uint> addingEndDeviceList, int shiftPoints)
        {
            int startBlockIndex = Math.Max(0, -shiftPoints);
            int endBlockIndex = Math.Min(mergeTargetEndDeviceList.Count, addingEndDeviceList.Count - shiftPoints);

            for (int deviceBlockIndex = startBlockIndex; deviceBlockIndex < endBlockIndex; deviceBlockIndex++)
            {
                // Takes the source value when the target has none, or when the source is recorded
                // and larger, so merged ends only grow.
                if (mergeTargetEndDeviceList[deviceBlockIndex] == EndDeviceInitialValue ||
                    (addingEndDeviceList[deviceBlockIndex + shiftPoints] != EndDeviceInitialValue &&
                    addingEndDeviceList[deviceBlockIndex + shiftPoints] > mergeTargetEndDeviceList[deviceBlockIndex]))
                {
                    mergeTargetEndDeviceList[deviceBlockIndex] = addingEndDeviceList[deviceBlockIndex + shiftPoints];
                }
            }
        }

        #endregion

        #region 列挙型

        /// <summary>
        /// Chooses how collection items are built: display sizes include the coil area, while
        /// code-list sizes exclude it and add a separate coil item.
        /// </summary>
        public enum CollectionTargetMode
        {
            CollectionTargetListDisplay,
            DeviceCodeList,
        }

        #endregion
    }
}
