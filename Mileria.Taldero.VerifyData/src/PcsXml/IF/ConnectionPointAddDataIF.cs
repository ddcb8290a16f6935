using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 接続ポイント
	/// </summary>
	public class ConnectionPointAddDataIF : BaseIF
	{
		/// <summary>
		/// データ
		/// </summary>
		[XmlElement("data")]
		public List<ConnectionPointAddDataDataIF> Data { get; set; }
	}
}
