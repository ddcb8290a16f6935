using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ブロックの附加データ
	/// </summary>
	public class BlockAddDataDataIF : BaseIF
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
		/// パラメータインフォメーション
		/// </summary>
		[XmlElement("parameterInformations")]
		public ParameterInformationsIF ParameterInformations { get; set; }

	}
}
