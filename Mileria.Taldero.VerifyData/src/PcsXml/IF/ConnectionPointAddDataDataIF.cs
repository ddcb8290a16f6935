using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 接続ポイント附加データ
	/// </summary>
	public class ConnectionPointAddDataDataIF : BaseIF
	{
		/// <summary>
		/// 名称
		/// </summary>
		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// Handleアンノウン
		/// </summary>
		[XmlAttribute("handleUnknown")]
		public string HandleUnknown { get; set; }

		/// <summary>
		/// リンクインフォメーション
		/// </summary>
		[XmlElement("linkInformation")]
		public LinkInformationIF linkInformation { get; set; }
	}
}
