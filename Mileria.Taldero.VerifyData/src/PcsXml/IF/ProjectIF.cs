using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// プロジェクト
	/// </summary>
	public class ProjectIF : BaseIF
	{
		/// <summary>
		/// ファイルヘッダ
		/// </summary>
		[XmlElement("fileHeader")]
		public FileHeaderIF FileHeader { get; set; }
        
		/// <summary>
		/// タイプ
		/// </summary>
		[XmlElement("types")]
		public TypesIF Types { get; set; }
	}
}
