using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// タイプ
	/// </summary>
	public class TypesIF : BaseIF
	{
		/// <summary>
		/// Pou
		/// </summary>
		[XmlArray("pous"), XmlArrayItem("pou")]
		public List<PouIF> Pous { get; set; }
	}
}
