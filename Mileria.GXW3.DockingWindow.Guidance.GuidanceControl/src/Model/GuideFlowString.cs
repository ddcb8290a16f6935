using System;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
#region GuideFlowString格納用クラス

    /// <summary>
    /// GuideFlowString格納クラス
    /// </summary>
    [Serializable]
    public class GuideFlowString
    {
        /// <summary>
        /// GuideFlowStringのIDプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("StringID")]
        public int StringID { get; set; }
    }

#endregion
}
