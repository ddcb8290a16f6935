/*
 * Holds the loaded guide items keyed by UniqueID. Each item is stored with the path of the file it
 * came from and the contents chosen for the model, so a later flow load can reopen the right file
 * and entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイダンス項目のメモリ内データ格納クラス
    /// </summary>
    internal class GuideItemDataCollection
    {
        /// <summary>
        /// ガイダンス項目のメモリ内データ格納部分
        /// </summary>
        Dictionary<UInt64, GuideItemDataStr> GuideItemDataDict;

        /// <summary>
        /// ガイダンス項目のメモリ内データ格納クラスのコンストラクタ
        /// </summary>
        public GuideItemDataCollection()
        {
            GuideItemDataDict = new Dictionary<UInt64, GuideItemDataStr>();
        }

        internal void AddGuideItemDataStr(UInt64 id, GuideItemData data, string path, GuideContents contents)
        {
            // Dictionary.Add throws when the key already exists, so two items with the same
            // UniqueID cannot both be stored.
            GuideItemDataDict.Add(id, new GuideItemDataStr { ItemData = data, GIFDFilePath = path, ContentsData = contents});
        }

        internal GuideItemDataStr GetGuideItemDataStr(UInt64 id)
        {
            // An unknown ID gives null rather than an exception.
            if(GuideItemDataDict.ContainsKey(id) == true)
            {
                return GuideItemDataDict[id];
            }
            else
            {
                return null;
            }
        }

        internal Dictionary<UInt64, IGuideItemData> GetGuideItemDataDict()
        {
            // Builds a new dictionary on each call and exposes only the item data, so file paths
            // and contents stay inside the collection.
            return GuideItemDataDict.ToDictionary(x => x.Key, x => (IGuideItemData)x.Value.ItemData);
        }

        internal class GuideItemDataStr
        {
            public GuideItemData ItemData { get;set;}
            public string GIFDFilePath { get; set; }
            public GuideContents ContentsData { get;set;}
        }
    }
}
