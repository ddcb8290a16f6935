using System;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// SFCアクションブロック
	/// </summary>
	public class SfcActionBlockIF : ActionBlockIF
	{
		/// <summary>
		/// アクション
		/// </summary>
		[XmlElement("action")]
		public SfcActionIF _Action { get; set; }

		/// <summary>
		/// アクション
		/// </summary>
		public override ActionIF Action
		{
			// This wrapper exposes the serialized SFC-typed _Action through the base ActionIF
			// property.
			get
			{
				return _Action;
			}
			set
			{
				// The "as" cast gives null for an ActionIF that is not an SfcActionIF, so such an
				// assignment clears the action.
				_Action = value as SfcActionIF;
			}
		}
	}
}
