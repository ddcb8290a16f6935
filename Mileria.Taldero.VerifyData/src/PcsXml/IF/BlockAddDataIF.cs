using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// ブロックの附加データ
	/// </summary>
	public class BlockAddDataIF : BaseIF
	{
		/// <summary>
		/// データ
		/// </summary>
		[XmlElement("data")]
		public List<BlockAddDataDataIF> Data { get; set; }
	}
}
