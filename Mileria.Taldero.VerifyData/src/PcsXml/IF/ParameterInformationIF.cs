using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// パラメータインフォメーション
	/// </summary>
	public class ParameterInformationIF : BaseIF
	{
		/// <summary>
		/// 構成する値の一意な識別子
		/// </summary>
		[XmlAttribute("localId")]
		public int LocalId{ get; set; }

		/// <summary>
		/// 書式パラメータ
		/// </summary>
		[XmlAttribute("formalParameter")]
		public string FormalParameter { get; set; }

		/// <summary>
		/// 非表示可能としてマーク付けされている
		/// 機能がありません。本属性はありますが機能がありません。
		/// </summary>
		[XmlAttribute("markedAsHideable")]
		public string MarkedAsHideable { get; set; }

		/// <summary>
		/// 隠された
		/// テンポラリープロパティです。
		/// </summary>
		[XmlAttribute("hidden")]
		public string Hidden { get; set; }
	}
}
