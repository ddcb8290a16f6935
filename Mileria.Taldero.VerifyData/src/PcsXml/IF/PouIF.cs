using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// POU
	/// </summary>
	public class PouIF : BaseIF
	{
		/// <summary>
		/// 名称
		/// </summary>
		[XmlAttribute("name")]
		public string Name { get; set; }
		/// <summary>
		/// タイプ
		/// </summary>
		[XmlAttribute("pouType")]
		public string PouType { get; set; }

		/// <summary>
		/// ボディ
		/// </summary>
		[XmlElement("body")]
		public List<BodyIF> Bodies { get; set; }

		/// <summary>
		/// ペアのPou
		/// </summary>
		[XmlIgnore]
		public PouIF PairPou { get; set; }
	}
}
