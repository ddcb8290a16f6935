using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// リンクインフォメーション
	/// </summary>
	public class LinkInformationIF : BaseIF
	{
		/// <summary>
		/// 構成する値の一意な識別子
		/// </summary>
		[XmlAttribute("localId")]
		public int LocalId { get; set; }
	}
}
