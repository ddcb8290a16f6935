/*
 * Model for one guide item read from a guidance file's ItemData entry, plus its text and
 * description helper classes. XmlSerializer fills the IDs and the lists of title, description and
 * contents entries. The data manager then sets Lang and Pattern, which are not in the XML. Pattern
 * picks one entry from each list through GuideItemFunctions.PatternMatch, and Lang is pushed into
 * the title and description entries so their text getters can resolve it through
 * GuideItemFunctions.GetString. UniqueID packs the three IDs into one key for the item collection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイド項目格納クラス
    /// </summary>
    [Serializable]
    public class GuideItemData : IGuideItemData
    {
        /// <summary>
        /// The lists are still null at this point, so setting Lang only stores the field. Pattern
        /// stays 0 until the data manager sets it.
        /// </summary>
        public GuideItemData()
        {
            Lang = string.Empty;
            Pattern = 0;
        }

        [XmlIgnore]
        private string lang;
        /// <summary>
        /// 言語のプロパティ
        /// </summary>
        [XmlIgnore]
        public string Lang
        {
            get
            {
                return lang;
            }

            set
            {
                // Only entries present when Lang is set receive it. Entries added later keep their
                // own Lang, so Lang has to be set after deserialization.
                lang = value;
                // Null lists are skipped, so Lang can be set whether or not these lists exist.
                if (DescriptionData != null)
                {
                    foreach(var v in DescriptionData)
                    {
                        v.Lang = lang;
                    }
                }

                if (PurposeTitleData != null)
                {
                    foreach(var v in PurposeTitleData)
                    {
                        v.Lang = lang;
                    }
                }

                // contentsData.LangData は無関係
            }
        }

        /// <summary>
        /// パターンのプロパティ
        /// </summary>
        [XmlIgnore]
        public int Pattern { get; set; }

        /// <summary>
        /// ガイドIDのプロパティ
        /// </summary>
        [XmlElement("GuideID")]
        public UInt16 GuideID { get; set; }

        /// <summary>
        /// グループIDのプロパティ
        /// </summary>
        [XmlElement("GroupID")]
        public UInt32 GroupID { get; set; }

        /// <summary>
        /// カテゴリIDのプロパティ
        /// </summary>
        [XmlElement("CategoryID")]
        public UInt16 CategoryID { get; set; }

        /// <summary>
        /// ユニークIDのプロパティ
        /// </summary>
        [XmlIgnore]
        public UInt64 UniqueID
        {
            get
            {
                // CategoryID fills bits 48 to 63, GroupID bits 16 to 47 and GuideID bits 0 to 15,
                // so the parts never overlap. For example, CategoryID 1, GroupID 2 and GuideID 3
                // give 0x0001000000020003.
                return ((UInt64)CategoryID << 48) + ((UInt64)GroupID << 16) + (UInt64)GuideID;
            }
        }

        /// <summary>
        /// ガイダンス用データのプロパティ
        /// Listとするべきか迷った
        /// </summary>
        [XmlElement("GuidePurposeTitleData")]
        public List<GuidePurposeTitleData> PurposeTitleData { get; set; }

        /// <summary>
        /// ガイダンス用データのプロパティ
        /// </summary>
        [XmlElement("GuideDescriptionData")]
        public List<GuideDescriptionData> DescriptionData { get; set; }

        /// <summary>
        /// ガイダンス用データのプロパティ
        /// </summary>
        [XmlElement("GuideContentsData")]
        public List<GuideContentsData> ContentsData { get; set; }

        /// <summary>
        /// ガイダンス項目目的タイトルのプロパティ
        /// </summary>
        [XmlIgnore]
        public string GuideItemTitle
        {
            get
            {
                // Unlike GuideContentsData, this passes the FirstItem default. A null result still
                // yields an empty title.
                var data = GuideItemFunctions.PatternMatch(PurposeTitleData, Pattern, GuideItemFunctions.PatternMatchDefault.FirstItem);
                if (data == null)
                {
                    return string.Empty;
                }
                return data.PurposeTitle;
            }
        }

        /// <summary>
        /// ガイダンス機能用データのプロパティ
        /// </summary>
        [XmlIgnore]
        public IGuideDescriptionData IDescriptionData 
        { 
            get
            {
                // May return null. The data manager reads DescriptionTitle from this result when
                // it sets a flow's title.
                return GuideItemFunctions.PatternMatch(DescriptionData, Pattern, GuideItemFunctions.PatternMatchDefault.FirstItem);
            }
        }

        /// <summary>
        /// コンテンツデータのプロパティ
        /// </summary>
        [XmlIgnore]
        public GuideContentsData GuideContentsData
        {
            get
            {
                // Passes the NullData default, and the data manager drops any item for which this
                // returns null.
                return GuideItemFunctions.PatternMatch(ContentsData, Pattern, GuideItemFunctions.PatternMatchDefault.NullData);
            }
        }
    }

    /// <summary>
    /// 記述対応クラス
    /// </summary>
    [Serializable]
    public class GuidePurposeTitleData : IPatternable
    {
        /// <summary>
        /// 言語のプロパティ
        /// </summary>
        [XmlIgnore]
        public string Lang { get; set; }

        /// <summary>
        /// パターンのプロパティ
        /// </summary>
        [XmlElement("Pattern")]
        public Int32[] Pattern { get; set; }

        /// <summary>
        /// ガイダンス用データのプロパティ
        /// Listとするべきか迷った
        /// </summary>
        [XmlElement("PurposeTitle")]
        public List<GuideItemStringData> purposeTitle { get; set; }

        /// <summary>
        /// 言語対応後の目的タイトルテキストのプロパティ
        /// </summary>
        [XmlIgnore]
        public string PurposeTitle
        {
            get
            {
                // Text is picked from the PurposeTitle elements using the Lang pushed in by the
                // owning item. Before that, Lang is null.
                return GuideItemFunctions.GetString(purposeTitle, Lang);
            }
        }
    }

    /// <summary>
    /// 記述対応クラス
    /// </summary>
    [Serializable]
    public class GuideDescriptionData : IGuideDescriptionData, IPatternable
    {
        /// <summary>
        /// 言語のプロパティ
        /// </summary>
        [XmlIgnore]
        public string Lang { get; set; }

        /// <summary>
        /// パターンのプロパティ
        /// </summary>
        [XmlElement("Pattern")]
        public Int32[] Pattern { get; set; }

        /// <summary>
        /// ガイダンス表示用テキストのプロパティ
        /// </summary>
        [XmlElement("FunctionTitle")]
        public List<GuideItemStringData> descriptionTitle { get; set; }

        /// <summary>
        /// 言語対応後手順タイトルのプロパティ
        /// </summary>
        [XmlIgnore]
        public string DescriptionTitle
        {
            get
            {
                // Same lookup as PurposeTitle, over the FunctionTitle elements.
                return GuideItemFunctions.GetString(descriptionTitle, Lang);
            }
        }

        /// <summary>
        /// ガイダンス表示用テキストのプロパティ
        /// </summary>
        [XmlElement("Description")]
        public List<GuideItemStringData> description { get; set; }

        /// <summary>
        /// 言語対応後の記述のプロパティ
        /// </summary>
        [XmlIgnore]
        public string Description
        {
            get
            {
                // Same lookup, over the Description elements.
                return GuideItemFunctions.GetString(description, Lang);
            }
        }
    }

    /// <summary>
    /// 記述対応クラス
    /// </summary>
    [Serializable]
    public class GuideItemStringData
    {
        /// <summary>
        /// ガイダンス表示用テキストのプロパティ
        /// </summary>
        [XmlText]
        public string Value { get; set; }

        /// <summary>
        /// 言語設定のプロパティ
        /// </summary>
        [XmlAttribute("Lang")]
        public string Lang { get; set; }
    }
}
