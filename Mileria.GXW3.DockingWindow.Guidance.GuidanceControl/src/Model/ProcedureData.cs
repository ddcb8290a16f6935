/*
 * Middle level of a guidance flow: one procedure with its kind, sentence, function link and detail
 * rows, filled by XmlSerializer. Its Sentence element holds only a string ID. The text comes from
 * the language data that SetLangData stores here and passes on to each detail, so Sentence is
 * empty until the flow's SetLangData has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// 手順格納クラス
    /// </summary>
    [Serializable]
    public class ProcedureData : IProcedureData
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
            // Passes the same language data to every detail, so their sentences resolve in the
            // same language.
            foreach (ProcedureDetailData d in this.procedureDetailDatas)
            {
                d.SetLangData(data);
            }
        }

        /// <summary>
        /// 手順種別のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("Kind")]
        public GuidanceCommonDef.ProcedureKind Kind { get; set; }

        /// <summary>
        /// 手順記述のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Sentence
        {
            get
            {
                // Before language data is attached, an empty string is returned instead of a
                // lookup.
                if (LangData == null)
                {
                    return string.Empty;
                }
                // Looks up the Sentence element's StringID in the attached language data.
                return LangData.GetString(sentence.StringID);
            }
        }

        /// <summary>
        /// 手順記述:XmlSerializer用
        /// </summary>
        [System.Xml.Serialization.XmlElement("Sentence")]
        public GuideFlowString sentence { get; set; }


        /// <summary>
        /// 手順リンク先のプロパティ
        /// </summary>
        public ILink FunctionLink
        {
            get
            {
                // Exposes the deserialized link through the ILink interface.
                return functionLink;
            }
        }

        /// <summary>
        /// 手順リンク先:IFは，元XMLのスペルと食い違うため
        /// </summary>
        [System.Xml.Serialization.XmlElement("FunctionLink")]
        public Link functionLink{ get; set; }

        /// <summary>
        /// 手順詳細データのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("ProcedureDetailData")]
        public List<ProcedureDetailData> procedureDetailDatas { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<IProcedureDetailData> ProcedureDetailDatas
        {
            // Returns a new list on each call, so the stored details cannot be changed through it.
            get { return this.procedureDetailDatas.ToList<IProcedureDetailData>(); }
        }
    }
}
