/*
 * Declares a serializable CPU network unit part that takes all of its behaviour from
 * QnXPartsCPUUnit and adds only a default constructor and a copy constructor that pass through to
 * the base.
 */
using System;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	[Serializable]
	public class QnXPartsCPUNetworkUnit : QnXPartsCPUUnit
	{
		//-------------------------------------------------------------		
		#region "コンストラクタ"
		//-------------------------------------------------------------
		public QnXPartsCPUNetworkUnit() : base() { }
		public QnXPartsCPUNetworkUnit(QnXPartsCPUNetworkUnit src): base(src) { }

		#endregion		// "コンストラクタ"
	}
}
