/*
 * Prints a section-interpolation cam profile and prepares its per-point detail table. PrintGraph
 * gathers the element's title and name from the entity provider, plus the input type, the
 * resolution and the angle of curve 0, into CAM_PROFILE_INFO. A PrintCamDrawer then draws the list
 * header and the graph from the shared data accessor and units. GetDetailData reads the cam
 * advanced table, wraps angles into one cycle and recomputes velocity, acceleration and jerk by
 * forward differences. It hands the rows to the point-data dialog, whose print document
 * GetFlexGridPrintDocument returns; rows reach that dialog only through GetDetailData.
 */
using System;
using System.Drawing.Printing;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// 区間補間エディタ印刷用クラス。
	/// </summary>
	public class CamSectionInterpolationEditorPrint : CamSectionInterpolationEditor, ISubEditorPrint
	{
		/// <summary>リソース管理</summary>
		private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
		/// <summary>位置詳細ダイアログ</summary>
		private PointDataDialog m_dlgPointData;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CamSectionInterpolationEditorPrint() : base(true)
		{
			m_dlgPointData = new PointDataDialog(99); // 99=STJプロファイル個別編集
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		/// <param name="ullElementID">対象エレメントID</param>
		/// <param name="ullTreeViewID">対象ツリービューID</param>
		/// <param name="iProfileType">対象プロファイル種類</param>
		public bool InitializeCtrl(ulong ullElementID, ulong ullTreeViewID, int iProfileType)
		{
			m_iProfileType = iProfileType;
			// The tree view ID fills both ID parameters of Initialize.
			return Initialize(ullElementID, ullTreeViewID, ullTreeViewID, iProfileType);
		}

		/// <summary>
		/// 印刷を行う
		/// </summary>
		/// <param name="pageEventArgs">部品データ</param>
		/// <param name="printEventArgs">部品データ(部品なし??)</param>
		public void PrintGraph(PrintPageEventArgs pageEventArgs, PrintEventArgs printEventArgs)
		{
			CAM_PROFILE_INFO stProfileInfo = new CAM_PROFILE_INFO();

			// データベースからタイトル、コメントの取得
			try
			{
				// The provider is disposed on leaving the block, even when the lookup or a cast
				// throws; both catch blocks rethrow unchanged.
				using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
				{
					// The element must implement IOperateProfileData or the casts below throw. Its
					// Title becomes the comment and its Name the title.
					IElement element = provider.FindElement(m_ullElementID);

					// コメント
					stProfileInfo.szComment = ((IOperateProfileData)element).Title;

					// タイトル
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
			stProfileInfo.szInputType = GetInputTypeString();

			// 分解能
			UInt16 wResoValue = m_dataAccessor.GetResolution();
			// The resolution is printed as a plain integer.
			stProfileInfo.szResolution = wResoValue.ToString();

			// サイクルエンド
			stCamCurve curve = new stCamCurve();
			// The start point is the angle of curve 0.
			m_dataAccessor.GetCurveData(0, ref curve);
			stProfileInfo.dStartPoint = curve.dAngle;

			PrintCamDrawer drawer = new PrintCamDrawer(m_dataAccessor, m_InOutUnit, pageEventArgs, printEventArgs);

			drawer.PrintListHeader(m_iProfileType, stProfileInfo);

			// 速度又は加速度又は躍度
			drawer.PrintGraph(0, (ushort)1);
		}

		/// <summary>
		/// 印刷用の情報ダイアログを取得
		/// </summary>
		public PrintDocument GetFlexGridPrintDocument()
		{
			return m_dlgPointData.GetFlexGridPrintDocument();
		}

		/// <summary>
		/// 詳細情報を取得
		/// </summary>
		public void GetDetailData()
		{
			if (m_dataAccessor != null)
			{
				//分解能データで、分解能の数を取得する。以下の方法で、同じ数のデータを取る。
				CamAdvTableData advData = new CamAdvTableData();
				// The returned count sizes the row array and bounds the loop.
				int iIPointCount = m_dataAccessor.UpdateCamAdvTable();

				string szUnitIn = string.Empty;
				string szUnitOut = string.Empty;
				string szVel = string.Empty;
				string szAcc = string.Empty;
				string szJump = string.Empty;

				//1cycle と cycleDecLen 先に取る
				double d1Cycle = 0; ushort w1CycleDecLen = 0;
				// The return value is the input unit code, stored as wUnitIn below.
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

				// The unit object is filled before the text getters below, which read from it.
				m_InOutUnit.szUnitIn = szUnitIn;
				m_InOutUnit.wUnitIn = op1Cycle;
				m_InOutUnit.d1Cycle = d1Cycle;
				m_InOutUnit.szUnitOut = szUnitOut;
				m_InOutUnit.wUnitOut = opStroke;
				m_InOutUnit.dStroke = dStroke;

				szUnitIn = m_InOutUnit.GetUnitInText(false);
				szUnitOut = m_InOutUnit.GetUnitOutText(false);
				szVel = m_InOutUnit.GetVelStr();
				szAcc = m_InOutUnit.GetAccStr();
				szJump = m_InOutUnit.GetJumpStr();

				// 詳細データのストロークは回転相ストローク値から取得します、
				//＝回転相ストロークの0と詳細データのAngle=0に対応している、

				double dStart = 0;
				stCamCurve stCamData = new stCamCurve();
				m_dataAccessor.GetCurveData(0, ref stCamData);
				dStart = stCamData.dAngle;

				PointDataDialog.PosDatStruct[] stDspData = new PointDataDialog.PosDatStruct[iIPointCount];
				for (int i = 0; i < iIPointCount; ++i)
				{
					advData = m_dataAccessor.GetCamAdvTableData(i);
					// サイクルエンドの整形
					double dAngle = advData.dAng + dStart;
					// Angles past one cycle are wrapped once. With d1Cycle 360 and start 30, dAng
					// 350 gives 380, which becomes 20; exactly 360 is kept.
					stDspData[i].dCycleLen = dAngle > d1Cycle ? dAngle - d1Cycle : dAngle;

					stDspData[i].dStroke = advData.dStroke;
					stDspData[i].dVel = advData.dVel;
					stDspData[i].dAcc = advData.dAcce;
					stDspData[i].dJerk = advData.dJerk;

					stDspData[i].iInterpolayion = advData.cLineNo;
					stDspData[i].iCamData = advData.iCamData; //必要な場合
				}
				// Replaces the table's velocity, acceleration and jerk with values derived from
				// the stroke column.
				MakeSectionPointData(ref stDspData, iIPointCount);

				// 情報ダイアログデータセット
				m_dlgPointData.SetResolutionInfo(m_sInputType, stDspData, iIPointCount, szUnitIn, szUnitOut, szVel, szAcc, szJump, 
                    w1CycleDecLen, wStrokeDecLen, opStroke);
			}
		}

		/// <summary>
		/// HasMakeSectionPointData（）
		/// </summary>
		/// <param name="PosDatLst"></param>
		/// <param name="iCount"></param>
		private void MakeSectionPointData(ref PointDataDialog.PosDatStruct[] PosDatLst, int iCount)
		{
			// 分解能取得
			double d1CycleTime = 0;
			double dResolution = 0;
			double d1CycleLen;

			d1CycleTime = m_dataAccessor.Get1CycleTime();
			dResolution = m_dataAccessor.GetResolution();
			// Gives the time per point, e.g. a cycle time of 0.5 at resolution 100 gives 0.005. A
			// resolution of 0 gives an infinite value.
			d1CycleLen = d1CycleTime / dResolution;

			int iCnt = 1;

			double vp = 1;// ｍｍ
			// Output unit code 3 keeps a factor of 1; every other output unit multiplies by 60.
			if (3 != m_InOutUnit.wUnitOut)
			{
				vp = 60;// mm
			}
            for (int i = 0; i < iCount; ++i)
            {
                if (iCount - iCnt > i)
                {
                    // Uses a forward difference, e.g. strokes 0 and 0.01 with vp 60 and 0.005 per
                    // point give 120. The last entry copies its predecessor.
                    PosDatLst[i].dVel = (PosDatLst[i + 1].dStroke - PosDatLst[i].dStroke) * vp / d1CycleLen;
				}
				else
                {
					PosDatLst[i].dVel = PosDatLst[i - 1].dVel;
				}
			}

			iCnt++;

            for (int i = 0; i < iCount; ++i)
            {
                if (iCount - iCnt > i)
                {
                    // Built from the velocities just computed; the last two entries copy the value
                    // before them.
                    PosDatLst[i].dAcc = (PosDatLst[i + 1].dVel - PosDatLst[i].dVel) * vp / d1CycleLen;
                }
                else
                {
					PosDatLst[i].dAcc = PosDatLst[i - 1].dAcc;
                }
            }

			iCnt++;

            for (int i = 0; i < iCount; ++i)
            {
                if (iCount - iCnt > i)
                {
                    // The last three entries copy the value before them. A count of 1 to 3 reaches
                    // index -1 in one of these loops and throws IndexOutOfRangeException, while a
                    // count of 0 changes nothing.
                    PosDatLst[i].dJerk = (PosDatLst[i + 1].dAcc - PosDatLst[i].dAcc) * vp / d1CycleLen;
                }
                else
                {
					PosDatLst[i].dJerk = PosDatLst[i - 1].dJerk;
				}
			}
		}

		/// <summary>
		/// 印刷文書が形成できるかどうかを返す。
		/// </summary>
		public bool IsHasGraphData()
		{
			// Always reports that data is available, without checking point counts.
			return true;
		}
	}
}
