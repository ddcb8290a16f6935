/*
 * A diagram part whose Clone makes a copy through the base copy constructor and whose double-click
 * handler reads the SCGOTUnit attached to its PartsAttributes to decide whether to open that
 * unit's named project or create a new one.
 */
using System;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// GOT2xシリーズのパーツクラス
	/// </summary>
	[Serializable]
	public class FXVPartsGOT2xSeries :  syroBex.Navigator.DiagramCommon.FXVBizServices.FXVPartsGOTSeries
	{
		public FXVPartsGOT2xSeries() : base()
		{
		}

		public FXVPartsGOT2xSeries(FXVPartsGOT2xSeries src) : base(src)
		{
		}

		public override object Clone()
		{
			return new FXVPartsGOT2xSeries(this);
		}

		/// <summary>
		/// A non-empty ProjectName sets both ref values and returns OpenProject; an empty or null
		/// name nulls strProjectName, leaves uiPackageType unchanged and returns CreateProject.
		/// </summary>
		public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
		{
			ActionType emAction = ActionType.UNKNOWN;
			
			//プロジェクト名が登録されているか確認
			SCGOTUnit scGOTUnit = (SCGOTUnit)this.PartsAttributes.GetObject();
			string strName = scGOTUnit.ProjectName;

			if( !String.IsNullOrEmpty( strName ) )
			{
				strProjectName = strName;
				uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GTD3_GOT2000;
				emAction = ActionType.OpenProject;
			}
			else
			{
				strProjectName = null;
				emAction = ActionType.CreateProject;
			}

			return emAction;
		}
	}
}
