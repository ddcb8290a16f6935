/*
 * Root of a deserialized guidance flow. XmlSerializer fills the procedure groups from
 * ProcedureGroupData elements, and the data manager then calls SetLangData and sets the title,
 * neither of which comes from the XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイダンスフローデータ格納クラス
    /// </summary>
    [Serializable]
    public class GuideFlowData : IGuideFlowData
    {
        /// <summary>
        /// パラメータ等の言語データ格納部分
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private GuideLangData LangData;

        /// <summary>
        /// Set by the data manager from the item's description title; it is not read from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal string functionTitle;
        /// <summary>
        /// 言語データのセッター
        /// </summary>
        public void SetLangData(GuideLangData data)
        {
            // Each group passes the language data on to its procedures, and they pass it to their
            // details. With an empty group list the data is only stored here.
            this.LangData = data;

            foreach (ProcedureGroupData d in this.procedureGroupDatas)
            {
                d.SetLangData(data);
            }
        }

        /// <summary>
        /// 手順タイトルのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FunctionTitle
        {
            get
            {
                return functionTitle;
            }
        }

        /// <summary>
        /// 手順グループデータのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement("ProcedureGroupData")]
        public List<ProcedureGroupData> procedureGroupDatas { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public List<IProcedureGroupData> ProcedureGroupDatas
        {
            // Returns a new list on each call, so changing it does not alter the groups held here.
            get { return this.procedureGroupDatas.ToList<IProcedureGroupData>(); }
        }
    }
}
