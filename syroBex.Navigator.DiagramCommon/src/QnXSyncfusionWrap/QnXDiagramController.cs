using System;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;


namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap
{
	public class QnXDiagramController : BaseDiagramController
	{
		#region public method ------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public QnXDiagramController()
			: base()
		{
		}


		#region オーバーライドで
		/// <summary>
		/// OVERRIDE
		/// //============================================ハンドルツール=============================================
		/// Create a handleMoveTool and initialize it with properties.
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="toolPrevious"></param>
		/// <param name="nodeHandleOwner"></param>
		/// <param name="handleMoving"></param>
		/// <returns></returns>
		public override HandleMoveTool CreateHandleMoveTool(DiagramController controller, Tool toolPrevious, PathNode nodeHandleOwner, IHandle handleMoving)
		{
			// All four arguments are required; any null one throws before a tool is built.
			if (controller == null || toolPrevious == null || nodeHandleOwner == null || handleMoving == null)
			{
				throw new ArgumentNullException();
			}

			return new QnXHandleMoveTool(controller, toolPrevious, nodeHandleOwner, handleMoving);
		}


		/// <summary>
		/// OVERRIDE
		/// //============================================ドロップツール=============================================
		/// Create a moveTool and initialize it with properties.
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="toolPrevious"></param>
		/// <param name="addedNode"></param>
		/// <returns></returns>
		public override MoveTool CreateMoveTool(DiagramController controller, Tool toolPrevious, Node addedNode)
		{
			// Only the controller and previous tool are checked; addedNode may be null and is
			// passed through to QnXMoveTool as is.
			if (controller == null || toolPrevious == null)
			{
				throw new ArgumentNullException();
			}

			// Every move started through this controller uses QnXMoveTool instead of the base
			// tool.
			return new QnXMoveTool(controller, toolPrevious, addedNode);
		}

		#endregion

		#endregion

	}
}
