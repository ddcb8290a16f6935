/*
 * Group level of a guidance flow: a kind, a sentence given by string ID and the procedures under
 * it, filled by XmlSerializer. GuideFlowData.SetLangData calls SetLangData here. It stores the
 * language data for this group's Sentence and passes it to every procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// 手順グループ格納クラス
    /// </summary>
    [Serializable]
    public class ProcedureGroupData : IProcedureGroupData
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
            // Each procedure in turn passes the language data to its details.
            foreach (ProcedureData d in this.procedureDatas)
            {
                d.SetLangData(data);
            }
        }

        /// <summary>
        /// 手順グループ種別のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("Kind")]
        public GuidanceCommonDef.GroupKind Kind { get; set; }

        /// <summary>
        /// 手順グループ記述のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Sentence
        {
            get
            {
                // Empty until language data is attached.
                if (LangData == null)
                {
                    return string.Empty;
                }
                return LangData.GetString(sentence.StringID);
            }
        }

        /// <summary>
        /// 手順グループ記述:XmlSerializer用
        /// </summary>
        [System.Xml.Serialization.XmlElement("Sentence")]
        public GuideFlowString sentence { get; set; }

        /// <summary>
        /// 手順データのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("ProcedureData")]
        public List<ProcedureData> procedureDatas { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<IProcedureData> ProcedureDatas
        {
            // Returns a new list on each call, so the stored procedures are not changed through
            // it.
            get { return this.procedureDatas.ToList<IProcedureData>(); }
        }
    }
}
