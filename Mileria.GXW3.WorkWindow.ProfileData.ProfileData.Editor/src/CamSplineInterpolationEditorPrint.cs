/*
 * Prints a spline-interpolation cam profile and prepares its per-point detail table. PrintGraph
 * fills CAM_PROFILE_INFO with the element's title and name, the input type, the resolution and the
 * angle of stroke point 0, then a PrintCamDrawer draws the list header and the velocity graph.
 * GetDetailData copies the cam advanced table rows, with angles wrapped into one cycle, into the
 * point-data dialog, whose print document GetFlexGridPrintDocument returns. Unlike the section
 * editor, it keeps the table's velocity, acceleration and jerk as they are. IsHasGraphData reports
 * printable data only when at least three stroke points exist.
 */
using System;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// ｽﾌﾟﾗｲﾝ補間編集印刷用クラス。
	/// </summary>
    public class CamSplineInterpolationEditorPrint : CamSplineInterpolationEditor, ISubEditorPrint
    {
        /// <summary>位置詳細ダイアログ</summary>
        private PointDataDialog m_dlgPointData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamSplineInterpolationEditorPrint() : base(true)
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
                // The provider is disposed on leaving the block, even if the lookup or a cast
                // throws; both catch blocks rethrow unchanged.
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    // The element must implement IOperateProfileData for the casts below. Its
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
            stProfileInfo.szResolution = wResoValue.ToString();

            // サイクルエンド
            stCamStroke stroke = new stCamStroke();
            // The start point comes from stroke point 0 rather than from a curve record.
            m_dataAccessor.GetStrokeData(0, ref stroke);
            stProfileInfo.dStartPoint = stroke.dAngle;

            PrintCamDrawer drawer = new PrintCamDrawer(m_dataAccessor, m_InOutUnit, pageEventArgs, printEventArgs);

            drawer.PrintListHeader(m_iProfileType, stProfileInfo);

            // 速度または加速度または躍度
            int iType = (int)DisplayGraphFlag.FLAG_VELOCITY;

            // The graph type is fixed to velocity, and the second argument is 2 here.
            drawer.PrintGraph(iType, (ushort)2);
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
            if (m_dataAccessor != null)
            {
                //分解能データで、分解能の数を取得する。以下の方法で、同じ数のデータを取る。
                CamAdvTableData camdata = new CamAdvTableData();
                // The returned row count sizes the array and bounds the loop.
                int iIPointCount = m_dataAccessor.UpdateCamAdvTable();

                string szUnitIn = string.Empty;
                string szUnitOut = string.Empty;
                string szVel = string.Empty;
                string szAcc = string.Empty;
                string szJump = string.Empty;

				//1cycle と cycleDecLen 先に取る
				double d1Cycle = 0; ushort w1CycleDecLen = 0;
				// The return value is the input unit code, stored as wUnitIn.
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

                // These fields are filled before GetUnitInText and GetUnitOutText, which read
                // them.
                m_InOutUnit.szUnitIn = szUnitIn;
                m_InOutUnit.wUnitIn = op1Cycle;
                m_InOutUnit.d1Cycle = d1Cycle;
                m_InOutUnit.szUnitOut = szUnitOut;
                m_InOutUnit.wUnitOut = opStroke;
                m_InOutUnit.dStroke = dStroke;

				// The velocity, acceleration and jump unit texts are not fetched here, so the
				// dialog receives them as empty strings.
				szUnitIn = m_InOutUnit.GetUnitInText(false);
                szUnitOut = m_InOutUnit.GetUnitOutText(false);

				//--------------------------------------------------
				// データ取り出し
				//--------------------------------------------------
				// 詳細データのストロークは回転相ストローク値から取得します、
				//＝回転相ストロークの0と詳細データのAngle=0に対応している、

				double dStart = 0;
				stCamStroke stCamData = new stCamStroke();
				m_dataAccessor.GetStrokeData(0, ref stCamData);
				dStart = stCamData.dAngle;

				PointDataDialog.PosDatStruct[] stDspData = new PointDataDialog.PosDatStruct[iIPointCount];
				for (int i = 0; i < iIPointCount; ++i)
				{
					camdata = m_dataAccessor.GetCamAdvTableData(i);
					// サイクルエンドの整形
					double dAngle = camdata.dAng + dStart;
					// Angles past one cycle are wrapped once. For example, with d1Cycle 360 and
					// start 30, dAng 340 gives 370, which becomes 10.
					stDspData[i].dCycleLen = dAngle > d1Cycle ? dAngle - d1Cycle : dAngle;

					// Values are copied from the table without recomputation.
					stDspData[i].dStroke = camdata.dStroke;
					stDspData[i].dVel = camdata.dVel;
					stDspData[i].dAcc = camdata.dAcce;
					stDspData[i].dJerk = camdata.dJerk;

					stDspData[i].iInterpolayion = camdata.cLineNo;
					stDspData[i].iCamData = camdata.iCamData; //必要な場合
				}

				// 情報ダイアログデータセット
				m_dlgPointData.SetResolutionInfo(m_sInputType, stDspData, iIPointCount, szUnitIn, szUnitOut, szVel, szAcc, szJump, 
                    w1CycleDecLen, wStrokeDecLen, opStroke);
			}
		}

		/// <summary>
		/// 印刷文書が形成できるかどうかを返す。
		/// </summary>
        public bool IsHasGraphData()
        {
            bool bResult = false;

			// Fewer than three stroke points means there is nothing to print; three or more
			// returns true.
			int iPointCount = m_dataAccessor.GetStrokeCount();
			if (3 > iPointCount)
			{
				bResult = false;
			}
			else
			{
				bResult = true;
			}
			return bResult;
        }
    }
}
