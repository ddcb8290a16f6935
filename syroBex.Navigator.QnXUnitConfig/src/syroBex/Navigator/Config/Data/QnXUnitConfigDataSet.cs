/*
 * Holds unit information in two dictionaries, one keyed by UnitKey and one by ProfileUnitInfoKey.
 * Nothing here creates them, so both must be assigned through their properties. The constructor
 * fills the inherited MenuList with a fixed enabled or disabled status for each menu kind. Two
 * lookup methods scan UnitInfoList in a line to recover a UnitKey. When nothing matches, one
 * throws and the other returns a default value.
 */
using System;
using System.Collections.Generic;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.Config.Data
{
	/// <summary>
	/// QnX(TypeFilter)Configの情報
	/// </summary>
	public class QnXUnitConfigDataSet : AbstractDataSet
	{
		#region データメンバ
		/// <summary>
		/// Unitの情報
		/// </summary>
		private Dictionary<UnitKey, QnXUnitInfo> m_UnitInfoList;
		/// <summary>
		/// プロファイルの情報
		/// </summary>
		private Dictionary<ProfileUnitInfoKey, QnXUnitInfo> m_ProfileUnitInfoList;
		#endregion

		#region プロパティ
		/// <summary>
		/// Unitの情報
		/// </summary>
		public Dictionary<UnitKey, QnXUnitInfo> UnitInfoList
		{
			get { return m_UnitInfoList; }
			// The setter stores the caller's dictionary itself, so later changes the caller makes
			// to it are seen here and by the lookup methods.
			set { m_UnitInfoList = value; }
		}
		/// <summary>
		/// プロファイルの情報
		/// </summary>
		public Dictionary<ProfileUnitInfoKey, QnXUnitInfo> ProfileUnitInfoList
		{
			get { return m_ProfileUnitInfoList; }
			set { m_ProfileUnitInfoList = value; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public QnXUnitConfigDataSet()
		{
			// Runs the override below so MenuList is filled as soon as the object exists, while
			// both unit dictionaries stay null until assigned.
			CreateMenuList();	
		}
		#endregion

		#region メソッド
		/// <summary>
		/// メニュー情報を設定する
		/// </summary>
		protected override void CreateMenuList()
		{
			// A new dictionary replaces any earlier table, and because Add throws
			// ArgumentException on a repeated key, each MenuKind may appear only once below.
			MenuList = new Dictionary<MenuKind, MenuStatus>();

			MenuList.Add(MenuKind.New, MenuStatus.Invalid);
			MenuList.Add(MenuKind.Copy, MenuStatus.Invalid);
			MenuList.Add(MenuKind.Delete, MenuStatus.Invalid);
			
			// Only work-instruction editing, search, the six recent-project entries, management,
			// zoom and help are marked Valid; every other listed kind is Invalid.
			MenuList.Add(MenuKind.EditWorkInstruction, MenuStatus.Valid);
			MenuList.Add(MenuKind.EditComponents, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditAttachedFiles, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditModelDataList, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditGOTScreenData, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditFTDProjectList, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditConnectionList, MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditUnitExplanation, MenuStatus.Invalid);

			MenuList.Add(MenuKind.Search, MenuStatus.Valid);

			MenuList.Add(MenuKind.EditCondition, MenuStatus.Invalid);
			MenuList.Add(MenuKind.ImportTypeText, MenuStatus.Invalid);
			MenuList.Add(MenuKind.ExportTypeText, MenuStatus.Invalid);

			MenuList.Add(MenuKind.RecentProjectA,		MenuStatus.Valid);
			MenuList.Add(MenuKind.RecentProjectB,		MenuStatus.Valid);
			MenuList.Add(MenuKind.DiagramDataSelectForPrint,								MenuStatus.Invalid);
			MenuList.Add(MenuKind.DiagramDataSelectForPrintOneDiagramOnePrintSheet,		MenuStatus.Invalid);
			MenuList.Add(MenuKind.DiagramDataSelectForPrintOneDiagramTwoPrintSheet,		MenuStatus.Invalid);
			MenuList.Add(MenuKind.RecentProjectC,		MenuStatus.Valid);
			MenuList.Add(MenuKind.RecentProjectD,		MenuStatus.Valid);
			MenuList.Add(MenuKind.PrintSetting,											MenuStatus.Invalid);
			MenuList.Add(MenuKind.RecentProjectE,		MenuStatus.Valid);
			MenuList.Add(MenuKind.RecentProjectF,		MenuStatus.Valid);
			MenuList.Add(MenuKind.Management, MenuStatus.Valid);
			MenuList.Add(MenuKind.PrintList,												MenuStatus.Invalid);

			MenuList.Add(MenuKind.PrintOneDiagramOnePrintSheet,									MenuStatus.Invalid);
			MenuList.Add(MenuKind.PreviewPrintOneDiagramOnePrintSheet,							MenuStatus.Invalid);
			MenuList.Add(MenuKind.PrintOneDiagramTwoPrintSheet,									MenuStatus.Invalid);
			MenuList.Add(MenuKind.PreviewPrintOneDiagramTwoPrintSheet,							MenuStatus.Invalid);
			MenuList.Add(MenuKind.PreviewPrintList,										MenuStatus.Invalid);

			MenuList.Add(MenuKind.CreateOneDiagramOnePrintSheet,		MenuStatus.Invalid);
			MenuList.Add(MenuKind.CreateOneDiagramTwoPrintSheet,		MenuStatus.Invalid);

			MenuList.Add(MenuKind.ImportQDWBGX,				MenuStatus.Invalid);
			MenuList.Add(MenuKind.ExportQDWBGX,				MenuStatus.Invalid);

			MenuList.Add(MenuKind.EditDiagramA,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditDiagramB,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditDiagramC,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.EditDiagramD,					MenuStatus.Invalid);

			MenuList.Add(MenuKind.DiagramLineSettingStandard,	MenuStatus.Invalid);
			MenuList.Add(MenuKind.DiagramLineSettingThin,		MenuStatus.Invalid);
			MenuList.Add(MenuKind.PaperNameA0,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.PaperNameA1,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.PaperNameA3,					MenuStatus.Invalid);
			MenuList.Add(MenuKind.PaperNameA4,					MenuStatus.Invalid);

			MenuList.Add(MenuKind.Zoom,							MenuStatus.Valid);

			MenuList.Add(MenuKind.Undo,							MenuStatus.Invalid);
			MenuList.Add(MenuKind.Redo,							MenuStatus.Invalid);

			MenuList.Add(MenuKind.Help,							MenuStatus.Valid);
		}
		

		/// <summary>
		/// 特定のUnitのリストを作る（なしの場合はダミー）
		/// </summary>
		protected override void CreateSpecificUnitList()
		{
			// 何もなし
		}
		/// <summary>
		/// ObjectTypeとObjectSubInfoからUnitKeyを推測する
		/// </summary>
		/// <param name="objType">オブジェクトの種類</param>
		/// <param name="iObjKind">オブジェクトサブ種類</param>
		/// <returns>UnitKey 推測したUnitKey</returns>
		public UnitKey FindUnitKey(ObjectType objType, int iObjKind)
		{
			UnitKey unitKeyTemp = default(UnitKey);
			bool bFound = false;
			// Scans in the dictionary's enumeration order and stops at the first unit whose
			// ObjectType and ObjectSubInfo both match, so if several units share that pair only
			// one key is returned.
			foreach (UnitKey it in m_UnitInfoList.Keys)
			{
				if (m_UnitInfoList[it].ObjectType == objType &&
					m_UnitInfoList[it].ObjectSubInfo == iObjKind)
				{
					unitKeyTemp = it;
					bFound = true;
					break;
				}
			}
			if (!bFound)
			{
				// A missing match throws KeyNotFoundException, unlike FindUnitKeyByUnitType, which
				// returns a default instead.
				throw new System.Collections.Generic.KeyNotFoundException();
			}
			return unitKeyTemp;
		}

		/// <summary>
		/// UnitTypeからUnitKeyを推測する
		/// </summary>
		/// <param name="unitType">UnitType</param>
		/// <returns></returns>
		public UnitKey FindUnitKeyByUnitType(UnitType unitType)
		{
			UnitKey unitKeyTemp = default(UnitKey);
			foreach (UnitKey it in m_UnitInfoList.Keys)
			{
				// A key matches only when Series, Class, ClassDetail and Type all equal those of
				// unitType, and the first such key in enumeration order wins.
				if (it.Series == unitType.Series &&
					it.Class == unitType.Class &&
					it.ClassDetail == unitType.ClassDetail &&
					it.Type == unitType.Type)
				{
					unitKeyTemp = it;
					break;
				}
			}
			// If no key matched, this is still default(UnitKey), so callers must check for that
			// value rather than expect an exception.
			return unitKeyTemp;
		}
		#endregion
	}
}
