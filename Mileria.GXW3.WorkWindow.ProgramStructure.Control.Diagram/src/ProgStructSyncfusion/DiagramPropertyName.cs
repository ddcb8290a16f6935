using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// DiagramPropertyName
	/// </summary>
	class DiagramPropertyName : DPN
	{
		/// <summary>
		/// LayoutNodeSize
		/// </summary>
		public static readonly string LayoutNodeSize = "LayoutNodeSize";
		
		/// <summary>
		/// Collapsed
		/// </summary>
		public static readonly string Collapsed = "Collapsed";
	}
}
