/*
 * Settable members every diagram shape exposes. They cover the single-part service behind the
 * shape and flags for cloning, parameters, error colouring, grid snapping, count checks,
 * highlighting and auto-connect. They also hold its aspect ratio and minimum size.
 */
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// シェイプタイプが持つインターフェース
	/// </summary>
	public interface IBaseShapeIF
	{
		IBaseSinglePartsBizService BizService { get; set; }
		bool CanClone { get; set; }
		bool ShowParam { get; set; }
		bool ShowAttachErrorColor { get; set; }
		bool IsSnapToGridForMove { get; set; }
		bool NeedCheckObjectCountOver { get; set; }
		bool CanDisplayHighlight { get; set; }
		bool CanAutoConnect { get; set; }
		AspectRatioType AspectRatio { get; set; }
		SizeF MinimumSize { get; set; }
	}
}
