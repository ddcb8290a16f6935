namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// Data for the memory screen: a card title, file names and fixed-size arrays of capacity
    /// entries.
    /// </summary>
    class MemoryOperationModel
    {
        public MemoryOperationModel()
        {
            // Five main capacity slots, each filled so that readers never see a null element.
            MemoryCapacity = new StMemoryCapacity[5];
            for (int i = 0; i < 5; i++)
            {
                MemoryCapacity[i] = new StMemoryCapacity();
            }

            // Eight detail slots, also filled in advance; indexes 0 to 7 are valid.
            MemoryCapacityDtl = new StMemoryCapacityDtl[8];
            for (int i = 0; i < 8; i++)
            {
                MemoryCapacityDtl[i] = new StMemoryCapacityDtl();
            }
        }

        /// <summary>
        /// タイトル名称(SDカードリストの項目の1っ目に表示)
        /// </summary>
        public string SDCardTitle { get; set; }

        /// <summary>
        /// ファイル名リスト(RCカードの項目)
        /// </summary>
        public string[] FileNameList { get; set; }

        /// <summary>
        /// メモリ容量
        /// </summary>
        public StMemoryCapacity[] MemoryCapacity { get; set; }

        /// <summary>
        /// メモリ容量(詳細)
        /// </summary>
        public StMemoryCapacityDtl[] MemoryCapacityDtl { get; set; }
    }


    /// <summary>
    /// メモリ容量
    /// </summary>
    public class StMemoryCapacity
    {
        /// <summary>
        /// 全容量
        /// </summary>
        public ulong MaxCapacity { get; set; }

        /// <summary>
        /// 使用量
        /// </summary>
        public ulong UsedCapacity { get; set; }

        /// <summary>
        /// 構築
        /// </summary>
        public StMemoryCapacity()
        {
            // Zero means no capacity is known yet; the same slot then shows 0 of 0.
            MaxCapacity = 0;
            UsedCapacity = 0;
        }

        /// <summary>
        /// 構築
        /// </summary>
        /// <param name="iMax">全容量</param>
        /// <param name="iUse">使用量</param>
        public StMemoryCapacity(ulong iMax, ulong iUse)
        {
            // Used is not checked against max, so used may exceed max here, and a used-over-max
            // ratio needs max above zero.
            MaxCapacity = iMax;
            UsedCapacity = iUse;
        }
    }

    /// <summary>
    /// メモリ容量
    /// </summary>
    public class StMemoryCapacityDtl
    {
        /// <summary>
        /// 全容量
        /// </summary>
        public ulong MaxCapacityDtl { get; set; }

        /// <summary>
        /// 使用量
        /// </summary>
        public ulong UsedCapacityDtl { get; set; }

        /// <summary>
        /// 構築
        /// </summary>
        public StMemoryCapacityDtl()
        {
            MaxCapacityDtl = 0;
            UsedCapacityDtl = 0;
        }

        /// <summary>
        /// 構築
        /// </summary>
        /// <param name="iMax">全容量</param>
        /// <param name="iUse">使用量</param>
        public StMemoryCapacityDtl(ulong iMax, ulong iUse)
        {
            // Same rule as the main entry: the values are stored unchecked, e.g. max 1024 and used
            // 2048 are both kept.
            MaxCapacityDtl = iMax;
            UsedCapacityDtl = iUse;
        }
    }
}
