using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// パラメータインフォメーション
	/// </summary>
	public class ParameterInformationsIF : BaseIF
	{
		/// <summary>
		/// パラメータインフォメーション
		/// </summary>
		[XmlElement("parameterInformation")]
		public List<ParameterInformationIF> ParameterInformation { get; set; }
	}
}
