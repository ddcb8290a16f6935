/*
 * Leaf of a guidance flow: one detail row with a kind and a sentence given by string ID.
 * SetLangData only stores the language data, because no level sits below. Sentence resolves the ID
 * through that data and is empty before it is set.
 */
using System;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// 手順詳細データ格納クラス
    /// </summary>
    [Serializable]
    public class ProcedureDetailData : IProcedureDetailData
    {
        /// <summary>
        /// パラメータ等の言語データ格納部分
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private GuideLangData LangData;

        /// <summary>
        /// 言語データのセッター
        /// </summary>
        public void SetLangData(GuideLangData data)
        {
            this.LangData = data;
        }

        /// <summary>
        /// 手順詳細種別のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("Kind")]
        public GuidanceCommonDef.DetailKind Kind { get; set; }

        /// <summary>
        /// 手順詳細記述のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Sentence
        {
            get
            {
                // Empty until SetLangData has stored language data.
                if (LangData == null)
                {
                    return string.Empty;
                }
                // The text for the Sentence element's StringID.
                return LangData.GetString(sentence.StringID);
            }
        }

        /// <summary>
        /// 手順記述:XmlSerializer用
        /// </summary>
        [System.Xml.Serialization.XmlElement("Sentence")]
        public GuideFlowString sentence { get; set; }
    }
}
