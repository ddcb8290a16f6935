using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// アクション
	/// </summary>
	public class ActionIF : BaseIF
	{
		/// <summary>
		/// 構成する値の一意な識別子
		/// </summary>
		[XmlAttribute("localId")]
		public int LocalId { get; set; }

		/// <summary>
		/// 相対位置
		/// </summary>
		[XmlElement("relPosition")]
		public PositionIF RelPosition { get; set; }
	}
}
