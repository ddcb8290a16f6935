/*
 * Prints a rotary cutter profile and fills a point-detail dialog with data for each point.
 * PrintGraph reads the element's title and name through an EntityProvider. It builds header info
 * from a fixed label, the accessor's resolution and a start point of zero. It then fills a local
 * unit object from the accessor's one-cycle and stroke values and hands it to a PrintCamDrawer for
 * the header and a graph in mode 110. GetDetailData rebuilds the accessor's advance table and
 * copies each row into the dialog, whose print document GetFlexGridPrintDocument returns.
 * IsHasGraphData returns whether the accessor could build spline data.
 */
using System;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// 回転式印刷用クラス。
	/// </summary>
	public class RotCutterEditorPrint : RotCutterEditor, ISubEditorPrint
    {
		/// <summary>リソース管理</summary>
		private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
		/// <summary>位置詳細ダイアログ</summary>
		private PointDataDialog m_dlgPointData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RotCutterEditorPrint() : base(true)
        {
            // 110 is also the graph mode passed to PrintGraph by this editor.
            m_dlgPointData = new PointDataDialog(110);
        }

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		/// <param name="ullElementID">対象エレメントID</param>
		/// <param name="ullTreeViewID">対象ツリービューID</param>
		/// <param name="iProfileType">対象プロファイル種類</param>
		public bool InitializeCtrl(ulong ullElementID, ulong ullTreeViewID, int iProfileType)
        {
            // The profile type is kept for PrintListHeader, and the tree view ID fills both tree
            // ID arguments of the base Initialize.
            m_iProfileType = iProfileType;
            return Initialize(ullElementID, ullTreeViewID, ullTreeViewID, iProfileType);
        }

		/// <summary>
		/// 印刷を行う
		/// </summary>
		/// <param name="pageEventArgs">部品データ</param>
		/// <param name="printEventArgs">部品データ(部品なし??)</param>
		public void PrintGraph(PrintPageEventArgs pageEventArgs, PrintEventArgs printEventArgs)
        {
			// Printing without data ends quietly and prints nothing.
			if (m_dataAccessor == null)
			{
				return;
			}

			CAM_PROFILE_INFO stProfileInfo = new CAM_PROFILE_INFO();

            // データベースからタイトル、コメントの取得
            try
            {
                // The provider is disposed when the block ends; both catch clauses rethrow, so a
                // failed lookup reaches the caller unchanged and nothing is printed.
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    IElement element = provider.FindElement(m_ullElementID);
                    
					//コメント
                    stProfileInfo.szComment = ((IOperateProfileData)element).Title;
                    
					//タイトル
                    stProfileInfo.szName = ((IElement)(IOperateProfileData)element).Name;
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw;
            }

            // インプット種類
            stProfileInfo.szInputType = m_resourceController.GetString(GXW3StringID.LABEL_ROTATION_CUTTER_SET);

            // 分解能
            UInt16 wResoValue = m_dataAccessor.GetResolution();
            // The resolution appears in the header as plain decimal text.
            stProfileInfo.szResolution = wResoValue.ToString();

            // サイクルエンド
            stProfileInfo.dStartPoint = 0.0F;

            //-------------
            // 変数の宣言
            //-------------
            //1cycle と cycleDecLen 先に取る
            ProfileInOutUnit profileInOutUnit = new ProfileInOutUnit();
            string sz1CycleUnit = string.Empty;
            string szStrokeUnit = string.Empty;
            string szVel = string.Empty;
            string szAccel = string.Empty;
            string szJmpAccel = string.Empty;
            double d1Cycle = 0;
            double dStroke = 0;
            UInt16 w1CycleDecLen = 0;
            UInt16 wStrokeDecLen = 0;
            // Each call returns a unit code and fills the value, its decimal length and its unit
            // text through the ref arguments; the stroke call passes false for refresh.
            UInt16 w1CycleSV = m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref sz1CycleUnit);
            UInt16 wStrSV = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szStrokeUnit, false);

			profileInOutUnit.szUnitIn = sz1CycleUnit;
            profileInOutUnit.wUnitIn = w1CycleSV;
            profileInOutUnit.d1Cycle = d1Cycle;
            profileInOutUnit.szUnitOut = szStrokeUnit;
            profileInOutUnit.wUnitOut = wStrSV;
            profileInOutUnit.dStroke = dStroke;
            // The decimal length of one cycle is also copied for the drawer, which GetDetailData
            // does not do.
            profileInOutUnit.w1CycleDecLen = w1CycleDecLen;

			// The section and spline editors pass the base m_InOutUnit here, but this editor
			// passes its own local unit object, so printing leaves the base unit fields untouched.
			PrintCamDrawer drawer = new PrintCamDrawer(m_dataAccessor, profileInOutUnit, pageEventArgs, printEventArgs);
            drawer.PrintListHeader(m_iProfileType, stProfileInfo);
            // Graph kind 0 is drawn in mode 110, the same number the dialog was constructed with.
            drawer.PrintGraph(0, (ushort)110);
        }

		/// <summary>
		/// 印刷用ドキュメント取得
		/// </summary>
		public System.Drawing.Printing.PrintDocument GetFlexGridPrintDocument()
        {
            return m_dlgPointData.GetFlexGridPrintDocument();
        }

		/// <summary>
		/// 詳細データの取得
		/// </summary>
		public void GetDetailData()
        {
			if (m_dataAccessor == null)
			{
				return;
			}

			//解析データでクラスを分解能の数を取得、ここと分解能数と同じ、UpdateCamAdvTable（）
			CamAdvTableData camdata = new CamAdvTableData();
			// The rebuilt table's row count sizes the detail array; a count of zero gives an empty
			// array, and the loop below never runs.
			int iIPointCount = m_dataAccessor.UpdateCamAdvTable();

			// The dialog gets the input type from the accessor, not from m_sInputType.
			short advTableType = m_dataAccessor.GetInputType();
			// A second local unit object, separate from the one in PrintGraph; its one-cycle
			// decimal length is not set, but the length is still passed to the dialog directly.
			ProfileInOutUnit profileInOutUnit = new ProfileInOutUnit();
			string szUnitIn = string.Empty;
			string szUnitOut = string.Empty;
			string szVel = string.Empty;
			string szAcc = string.Empty;
			string szJump = string.Empty;

			//1cycle と cycleDecLen 先に取る
			double d1Cycle = 0; ushort w1CycleDecLen = 0;
			ushort op1Cycle = m_dataAccessor.Get1CycleValue(
				ref d1Cycle,
				ref w1CycleDecLen,
				ref szUnitIn);

			//Stroke と StrokeDecLen 先に取る
			double dStroke = 0; ushort wStrokeDecLen = 0;
			ushort opStroke = m_dataAccessor.GetStrokeValue(
				ref dStroke,
				ref wStrokeDecLen,
				ref szUnitOut, false); // 引数bRefresh = Falseで、変数dStrokeが不使用だが、やむを得ない。

			profileInOutUnit.szUnitIn = szUnitIn;
			profileInOutUnit.wUnitIn = op1Cycle;
			profileInOutUnit.d1Cycle = d1Cycle;
			profileInOutUnit.szUnitOut = szUnitOut;
			profileInOutUnit.wUnitOut = opStroke;
			profileInOutUnit.dStroke = dStroke;

			// Only the unit texts are refreshed here; szVel, szAcc and szJump stay empty when they
			// are handed to the dialog.
			szUnitIn = profileInOutUnit.GetUnitInText(false);
			szUnitOut = profileInOutUnit.GetUnitOutText(false);

			//--------------------------------------------------
			// データ取り出し
			//--------------------------------------------------
			// ＝回転相ストロークの0と詳細データのAngle=0に対応している、
			double dStart = 0;

			PointDataDialog.PosDatStruct[] stDspData = new PointDataDialog.PosDatStruct[iIPointCount];
			for (int iPointIndex = 0; iPointIndex < iIPointCount; ++iPointIndex)
			{
				camdata = m_dataAccessor.GetCamAdvTableData(iPointIndex);
				// サイクルエンドの整形
				double dAngle = camdata.dAng + dStart;
				// dStart stays 0, so angles are not shifted, only wrapped: with a cycle of 360, an
				// angle of 370 shows as 10, while exactly 360 stays 360 because the test is
				// strictly greater.
				stDspData[iPointIndex].dCycleLen = dAngle > d1Cycle ? dAngle - d1Cycle : dAngle;
				stDspData[iPointIndex].dStroke = camdata.dStroke;
				// The table's own velocity, acceleration and jerk are kept as they are; nothing
				// recomputes them by differences as the section editor does.
				stDspData[iPointIndex].dVel = camdata.dVel;
				stDspData[iPointIndex].dAcc = camdata.dAcce;
				stDspData[iPointIndex].dJerk = camdata.dJerk;
				stDspData[iPointIndex].iInterpolayion = camdata.cLineNo;
				stDspData[iPointIndex].iCamData = camdata.iCamData;
			}
			// 情報ダイアログデータセット
			m_dlgPointData.SetResolutionInfo(advTableType, stDspData, iIPointCount,
				szUnitIn, szUnitOut, szVel, szAcc, szJump, w1CycleDecLen, wStrokeDecLen, opStroke);
		}

		/// <summary>
		/// 印刷文書が形成できるかどうかを返す。<br />
		/// 回転式補間が出来るかどうかを返す
		/// </summary>
        public bool IsHasGraphData()
        {
			//回転式補間
			return m_dataAccessor.MakeCamSplineData();
		}
    }
}
