/*
 * Prints a cam profile onto one page: a list of profile attributes, then four stacked graphs for
 * stroke, velocity, acceleration and jerk. The constructor derives one scale factor by comparing
 * the page's margin bounds with a fixed 635 by 865 layout. It initializes the CamGraphRenderPrint
 * with the page Graphics and builds three header-item arrays from localized strings.
 * PrintListHeader fills the array that matches the profile kind, stores the profile info and hands
 * the array to the renderer. The public PrintGraph then draws each graph at a fixed layout top: it
 * fetches graph data from the DataAccessor, works out Y limits, ticks, scale and offset, and
 * passes them to the renderer. The DataAccessor is shared state: each pass writes a graph size
 * into it, and for some stroke graphs a rounded stroke value is written in temporarily and the
 * original is written back after drawing.
 */
using System;
using System.Text;
using System.Drawing;

using System.Drawing.Imaging;
using System.Drawing.Printing;

using System.Windows.Forms;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;


namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// 印刷データ作成
    /// </summary>
    public class PrintCamDrawer
    {
        /// <summary>
        /// CAM出力Frame左
        /// </summary>
        private const int CAM_FRAME_LEFT = 0;

        /// <summary>
        /// CAM出力Frame高さ
        /// </summary>
        private const int CAM_FRAME_HEIGHT = 190;

        /// <summary>
        /// CAM出力Frame幅
        /// </summary>
        private const int CAM_FRAME_WIDTH = 635;

        /// <summary>
        /// CAM出力Graph左マージン
        /// </summary>
        private const int CAM_GRAPH_MARGIN_LEFT = 100;

        /// <summary>
        /// CAM出力Graph右マージン
        /// </summary>
        private const int CAM_GRAPH_MARGIN_RIGHT = 30;

        /// <summary>
        /// CAM出力Graph上マージン
        /// </summary>
        private const int CAM_GRAPH_MARGIN_TOP = 45;

        /// <summary>
        /// CAM出力Graph下マージン
        /// </summary>
        private const int CAM_GRAPH_MARGIN_BOTTOM = 45;

        /// <summary>
        /// CAM出力Graph1上
        /// </summary>
        private const int CAM_GRAPH_1_TOP = 80;

        /// <summary>
        /// CAM出力Graph2上
        /// </summary>
        private const int CAM_GRAPH_2_TOP = 280;

        /// <summary>
        /// CAM出力Graph3上
        /// </summary>
        private const int CAM_GRAPH_3_TOP = 480;

        /// <summary>
        /// CAM出力Graph4上
        /// </summary>
        private const int CAM_GRAPH_4_TOP = 680;

        /// <summary>
        /// A4用紙印刷領域高さ
        /// </summary>
        protected const float PAGE_A4_HEIGHT = 865f;

        /// <summary>
        /// A4用紙印刷領域幅
        /// </summary>
        protected const float PAGE_A4_WIDTH = 635f;

        /// <summary>
        /// プロファイルヘッダリスト（カム区間／カムスプライン用）
        /// </summary>
        private CAM_LISTHEADER_ITEM[] m_aryCamSectionSplineHeader;

        /// <summary>
        /// プロファイルヘッダリスト（カムライン用）
        /// </summary>
        private CAM_LISTHEADER_ITEM[] m_aryCamLineHeader;

        /// <summary>
        /// プロファイルヘッダリスト（カム出力）
        /// </summary>
        private CAM_LISTHEADER_ITEM[] m_aryCamHeader; 

        /// <summary>
        /// Set by the public PrintGraph and forwarded to every GetGraphData call made during that
        /// graph pass.
        /// </summary>
        private int m_iFreeSplineMode;

        /// <summary>
        /// Saved by PrintListHeader; its dStartPoint sets the X-axis labels in PrintGraph, so
        /// PrintListHeader has to run first for those labels to match the profile.
        /// </summary>
        private CAM_PROFILE_INFO m_stProfileInfo;

        /// <summary>
        /// CAM_サービスレイヤーデータ取得へのアクセス
        /// </summary>
        protected DataAccessor m_dataAccessor;

        // 単位変換情報

        protected ProfileInOutUnit m_InOutUnit;

        /// <summary>
        /// Draws into the page Graphics given to the constructor; every frame, title, tick and
        /// curve of the printout goes through it.
        /// </summary>
        protected CamGraphRenderPrint m_Render;

        /// <summary>
        /// Static, so it is created once for the class and shared by all instances for every label
        /// and title lookup.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// 表示倍率
        /// </summary>
        protected double m_dblScale = 1;

        /// <summary>
        /// Left page margin taken from PageSettings; passed to the renderer together with the top
        /// margin as the layout origin.
        /// </summary>
        protected float m_fPrintAreaLeft;

        protected float m_fPrintAreaTop;

        /// <summary>
        /// Frame width in layout units; keeps 635 unless the constructor finds the margin bounds
        /// narrower than that.
        /// </summary>
        protected int m_iGraphWidth = CAM_FRAME_WIDTH;

        /// <summary>
        /// 印刷用クラスコンストラクタ
        /// </summary>
        /// <param name="dataAccessor"></param>
        /// <param name="unit"></param>
        /// <param name="pageArgs"></param>
        /// <param name="printArgs"></param>
        public PrintCamDrawer(DataAccessor dataAccessor, ProfileInOutUnit unit, PrintPageEventArgs pageArgs, PrintEventArgs printArgs)
        {
            float fWidth = 0;
            double dblDiff1 = 0.0;
            double dblDiff2 = 0.0;

            // The renderer must exist before Initialize is called near the end of the constructor.
            m_Render = new CamGraphRenderPrint();
            m_dataAccessor = dataAccessor;
            m_InOutUnit = unit;

            //印刷領域のHeight
            float fHeight = pageArgs.MarginBounds.Height;

            // Example: bounds of 500 wide by 800 high give 800/865 ≈ 0.925 and 500/635 ≈ 0.787
            // below.
            fWidth = pageArgs.MarginBounds.Width;

            // Scale値計算
            dblDiff1 = fHeight / PAGE_A4_HEIGHT;
            // With bounds 700 by 1000 the ratios are about 1.156 and 1.102; the minimum, 1.102, is
            // then capped to 1 on the next step, so the layout is never enlarged.
            dblDiff2 = fWidth / PAGE_A4_WIDTH;

            //印刷用紙の縦サイズと横サイズは違うので、小さいほうのScale値を採用する
            m_dblScale = Math.Min(dblDiff1, dblDiff2);

            // 倍率大なら1にする
            m_dblScale = m_dblScale > 1 ? 1 : m_dblScale;

            // Margins come from PageSettings.Margins rather than from MarginBounds, and are passed
            // to the renderer without scaling.
            m_fPrintAreaTop = pageArgs.PageSettings.Margins.Top;
            m_fPrintAreaLeft = pageArgs.PageSettings.Margins.Left;

            //初期値より小さければ変更する
            if (pageArgs.MarginBounds.Width < CAM_FRAME_WIDTH)
            {
                // Converts the printable width back into layout units. For 500 by 800 the scale is
                // 0.787, so the width becomes 500 / 0.787 ≈ 635 and the frame fills the printable
                // width.
                m_iGraphWidth = (int)((pageArgs.MarginBounds.Width * 1.0) / m_dblScale);
            }

            //初期化
            m_Render.Initialize(pageArgs.Graphics, m_dblScale, m_fPrintAreaTop, m_fPrintAreaLeft);
            
            //ヘッダリスト初期化
            InitHeaderData();

        }

        /// <summary>
        /// deconstractor
        /// </summary>
        ~PrintCamDrawer()
        {
            // A finalizer runs whenever the garbage collector finalizes the object, not when the
            // print job ends.
            m_Render.UnInitialize();
        }

        /// <summary>
        /// プロファイルヘッダリストを印刷する
        /// </summary>
        /// <param name="iProfileType"></param>
        /// <param name="stProfileInfo"></param>
        public void PrintListHeader(int iProfileType, CAM_PROFILE_INFO stProfileInfo)
        {
            //印刷ヘッダー
            CAM_LISTHEADER_ITEM[] aryProfileDataLabel = null;
            // Stays false when the profile type matches neither branch or the input type is not
            // handled; in that case nothing is printed.
            bool bSetFlag = false;
            // Stored before any branching, so PrintGraph sees this start point even when no header
            // is printed.
            m_stProfileInfo = stProfileInfo;

            // カム区間／スプラインの場合
            if ((int)(WPCEntryType.CamProfile) == iProfileType)
            {
                //カムの入力タイプ
                short camInputTypeId = m_dataAccessor.GetInputType();
                // Line-command input uses the six-item header with min and max values. Point-array
                // and S-line/S-curve input use the five-item header with a start point. Any other
                // input type prints no header.
                switch (camInputTypeId)
                {
                    case (short)CamInputType.LineCommand:
                        aryProfileDataLabel = m_aryCamLineHeader;
                        // Writes into the arrays built once by InitHeaderData, so each call
                        // overwrites the previous values. The indices follow the item order set
                        // there.
                        aryProfileDataLabel[0].szValue = stProfileInfo.szName;
                        aryProfileDataLabel[1].szValue = stProfileInfo.szInputType;
                        aryProfileDataLabel[2].szValue = stProfileInfo.szResolution;
                        aryProfileDataLabel[3].szValue = stProfileInfo.szMinValue;
                        aryProfileDataLabel[4].szValue = stProfileInfo.szMaxValue;
                        aryProfileDataLabel[5].szValue = stProfileInfo.szComment;
                        bSetFlag = true;
                        break;
                    case (short)CamInputType.PointArray:
                    case (short)CamInputType.SLine_SCurve:
                        aryProfileDataLabel = m_aryCamSectionSplineHeader;
                        aryProfileDataLabel[0].szValue = stProfileInfo.szName;
                        aryProfileDataLabel[1].szValue = stProfileInfo.szInputType;
                        aryProfileDataLabel[2].szValue = stProfileInfo.szResolution;
                        // The start point is a number here, turned into text with the default
                        // ToString; the other values already arrive as strings.
                        aryProfileDataLabel[3].szValue = stProfileInfo.dStartPoint.ToString();
                        aryProfileDataLabel[4].szValue = stProfileInfo.szComment;
                        bSetFlag = true;
                        break;
                    default:
                        break;
                }
            }


            // A separate if rather than an else, tested after the cam-profile branch; it fills the
            // four-item array.
            if ((int)(WPCEntryType.CamOutputProfile) == iProfileType)
            {
                //カム出力

                aryProfileDataLabel = m_aryCamHeader;
                aryProfileDataLabel[0].szValue = stProfileInfo.szName;
                aryProfileDataLabel[1].szValue = stProfileInfo.szInputType;
                aryProfileDataLabel[2].szValue = stProfileInfo.szResolution;
                aryProfileDataLabel[3].szValue = stProfileInfo.szComment;
                bSetFlag = true;
               
            }


            if (bSetFlag)
            {
                // Prints only when one of the branches above chose an array and filled its values.
                m_Render.PrintListHeader(aryProfileDataLabel, false);//プロファイルヘッダリストを印刷する
            }
        }

        /// <summary>
        /// プロファイルヘッダリスト情報を初期化する
        /// </summary>
        /// <returns></returns>
        private void InitHeaderData()
        {
            // Item order fixes the indices PrintListHeader writes to: 0 name, 1 type, 2
            // resolution, 3 comment.
            m_aryCamHeader =
            new CAM_LISTHEADER_ITEM[]
            {
                //プロファイル名
                new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Name), CAM_GRAPH_MARGIN_LEFT),
                //入力タイプ
                new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Type), CAM_GRAPH_MARGIN_LEFT),
                //分解能
                new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Resolution), 40),
                //コメント
                new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Comment), 140)
            };



            // Order: 0 name, 1 type, 2 resolution, 3 start point, 4 comment.
            m_aryCamSectionSplineHeader =
                new CAM_LISTHEADER_ITEM[]
                {
                    //プロファイル名
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Name), CAM_GRAPH_MARGIN_LEFT),
                    //入力タイプ
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Type), CAM_GRAPH_MARGIN_LEFT),
                    //分解能
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Resolution), 40),
                    //開始位置
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_StartPoint), CAM_GRAPH_MARGIN_LEFT),
                    //コメント
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Comment), 140)
                };

            // Order: 0 name, 1 type, 2 resolution (using its own line-specific string ID), 3
            // minimum, 4 maximum, 5 comment.
            m_aryCamLineHeader =
                new CAM_LISTHEADER_ITEM[]
                {
                    //プロファイル名
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Name), CAM_GRAPH_MARGIN_LEFT),
                    //入力タイプ
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Type), CAM_GRAPH_MARGIN_LEFT),
                    //分解能
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_LineResolution), 40),
                    //最小値
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_MinValue), 110),
                    //最大値
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_MaxValue), 110),
                    //コメント
                    new CAM_LISTHEADER_ITEM(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_Comment), 140)
                };
        }

        /// <summary>
        /// 印刷するグラフ数に合わせて
        /// 繰り返し印刷
        /// </summary>
        /// <param name="iFreeSplineMode"></param>
        /// <param name="wProfileType"></param>
        public void PrintGraph( int iFreeSplineMode, ushort wProfileType)
        {
            //フリースプラインモード
            m_iFreeSplineMode = iFreeSplineMode;
            //ストローク
            PrintGraph((int)CamProfileGraphKind.Stroke, (ushort)wProfileType, CAM_GRAPH_1_TOP);
            //速度
            PrintGraph((int)CamProfileGraphKind.Velocity, (ushort)wProfileType, CAM_GRAPH_2_TOP);
            //加速度
            PrintGraph((int)CamProfileGraphKind.Acceleration, (ushort)wProfileType, CAM_GRAPH_3_TOP);
            //躍度
            PrintGraph((int)CamProfileGraphKind.Jerk, (ushort)wProfileType, CAM_GRAPH_4_TOP);
            // Graphs are drawn in a fixed order at layout tops 80, 280, 480 and 680.
            return;
        }

        /// <summary>
        /// グラフ印刷
        /// </summary>
        /// <param name="iGraphType"></param>
        /// <param name="wProfileType"></param>
        /// <param name="iTop"></param>
        private void PrintGraph(int iGraphType, ushort wProfileType, int iTop)
        {
            double dMin = 0;
            double dMax = 0;
            double dTableMin = 0;
            double dTableMax = 0;

            double dGraphMin = 0;
            double dGraphScale = 0;
            double dGraphPitch = 0;

            double dCalcMaxStroke = 0;

            // Each 190-high frame leaves a 10-unit gap before the next top. Example: top 280 and
            // width 635 give frame (0, 280, 635, 190) and plotting area (100, 325, 505, 100) after
            // the 100/30/45/45 margins.
            Rectangle rectControlP = new Rectangle(CAM_FRAME_LEFT, iTop, m_iGraphWidth, CAM_FRAME_HEIGHT);
            Rectangle rectGraphWork = new Rectangle(rectControlP.Left + CAM_GRAPH_MARGIN_LEFT,
                                                    rectControlP.Top + CAM_GRAPH_MARGIN_TOP,
                                                    rectControlP.Width - CAM_GRAPH_MARGIN_LEFT - CAM_GRAPH_MARGIN_RIGHT,
                                                    rectControlP.Height - CAM_GRAPH_MARGIN_TOP - CAM_GRAPH_MARGIN_BOTTOM);

            // Rectangle is a struct, so rectGraph is an independent copy of the plotting area.
            Rectangle rectGraph = rectGraphWork;

            //枠を印刷する
            m_Render.PrintBorderLine(rectControlP, rectGraphWork);
            // グラフ印刷タイトル作成
            string szTitleVert = "";
            string szTitleHori = "";
            // Fills the vertical title first and the horizontal axis label second, in
            // GetGraphTitleText's out-parameter order.
            GetGraphTitleText(iGraphType, out szTitleVert, out szTitleHori);
            string szUnit = m_InOutUnit.GetUnitInText(false);
            // The unit is wrapped with the ID_ParameterUnit format only when there is one;
            // otherwise the title ends with the bare ID_TitleUnit label.
            if ("" != szUnit)
            {
                szUnit = String.Format(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_ParameterUnit), szUnit);
            }

            m_Render.DrawPrintGraphTitle(rectControlP, szTitleVert, szTitleHori, m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_TitleUnit) + szUnit);
            //グラフを印刷する
            m_dataAccessor.SetGraphSize(rectGraphWork);
            m_dataAccessor.GetGraphData(m_iFreeSplineMode,false);

            // Profile type 1 recomputes velocity, acceleration and jerk from the cam table to find
            // its Y range; every other type reads the range from m_graphData.
            if (1 == wProfileType)
            {
                GetGraphPrintYAxisMinMaxValue(iGraphType, ref dMin, ref dMax);            
            }
            else
            {
                GetGraphMinMaxValue(iGraphType, out dMin, out dMax);
            }

            //分解能を最大、最小の値から設定
            dTableMin = dMin;
            dTableMax = dMax;

            // Rounds the table copies outward to multiples of the chosen pitch; dMin and dMax keep
            // the raw data range for the scaling below.
            GetGraphLimit(iGraphType, wProfileType, ref dTableMin, ref dTableMax, ref dGraphPitch);

            // The value returned by the renderer is subtracted from the plotting height in the
            // scale and offset computed below.
            dGraphMin = PrintGraphYPitch(iGraphType, rectGraph, dTableMin, dTableMax, dGraphPitch);

          
            // X labels always span one cycle, beginning at the start point stored by
            // PrintListHeader.
            PrintGraphXPitch(rectGraph, m_InOutUnit.d1Cycle, m_stProfileInfo.dStartPoint, true);

            // work1 and work2 receive the stroke text and format index from GetStrokeValue, and
            // are reused when the stroke value is written back.
            string work1 = "";
            ushort work2 = 0;
            double dMaxStroke = 0;
            double bOffset = 0;
            double graphScale = 1.0; // 画面上のもとのグラフの縮小率は 1 とする。
            ushort strokeKey = 0;
            string strTemp = String.Empty;
            string strMax = string.Empty;

            // For stroke graphs of these four cam types, the configured stroke value becomes the
            // reference. dCalcMaxStroke keeps that original so it can be restored after drawing.
            // Every other graph uses the larger of max and |min| instead.
            if ((int)CamProfileGraphKind.Stroke == iGraphType &&
                ((int)ManageVariable.CamProfileType.RollFeedCam == wProfileType ||
                 (int)ManageVariable.CamProfileType.SectionCam == wProfileType ||
                 (int)ManageVariable.CamProfileType.SplineCam == wProfileType ||
                 (int)ManageVariable.CamProfileType.RevolvingCutterCam == wProfileType))
            {
                strokeKey = m_dataAccessor.GetStrokeValue(ref dMaxStroke, ref work2, ref work1);
                dCalcMaxStroke = dMaxStroke;
            }
            else
            {
                // Example: min -30 and max 12 give 30.
                dMaxStroke = dMax > Math.Abs(dMin) ? dMax : Math.Abs(dMin);
            }

            // When min equals max but is not zero, neither branch runs and both dGraphScale and
            // bOffset stay 0.
            if (dMax != dMin)
            {
                double dAxisMax;

                //目盛りの最大値の10倍以下になるまで丸める
                dAxisMax = Math.Abs(dTableMax) > Math.Abs(dTableMin) ? Math.Abs(dTableMax) : Math.Abs(dTableMin);
                // Example: stroke 5000 and axis maximum 120: 5000/120 ≈ 41.7 > 10, so the stroke
                // becomes 500; 500/120 ≈ 4.17 stops the loop.
                while (dMaxStroke / dAxisMax > 10)
                {
                    dMaxStroke = dMaxStroke / 10;
                }

                // If the rounding changed the configured stroke, the rounded value is written into
                // the accessor in the stroke's own format before the data is fetched again below;
                // the original is written back after drawing.
                if ((0 != dCalcMaxStroke) && (dCalcMaxStroke != dMaxStroke))
                {
                    strMax = String.Empty;
                    strMax = String.Format(m_InOutUnit.GetFromat(work2), dMaxStroke);
                    m_dataAccessor.SetStrokeValue(strokeKey, work1, strMax);
                }

                // Clamps the data range into ±dMaxStroke.
                dMax = dMax > dMaxStroke ? dMaxStroke : dMax;
                dMin = dMin < -dMaxStroke ? -dMaxStroke : dMin;

                // The two steps reduce to dMaxStroke * 2 / (dTableMax - dTableMin). Example:
                // stroke 100 and table -120..120 give 200/240 ≈ 0.833.
                graphScale = dMaxStroke * 2 / (dMax - dMin);
                graphScale = graphScale * ((dMax - dMin) / (dTableMax - dTableMin));

                // Continuing the example with plotting height 100, dGraphMin 0 and data -100..100:
                // the first term is 0, workVal is 83.3, and subtracting (120-100)/240*100 gives an
                // offset of -8.33; dGraphScale becomes 83.3.
                bOffset = (dMaxStroke - dMax) / (dMaxStroke * 2);
                double workVal = (rectGraph.Height - dGraphMin) * graphScale;
                bOffset = bOffset * workVal;
                bOffset = bOffset - ((dTableMax - dMax) / (dTableMax - dTableMin) * (rectGraph.Height - dGraphMin));

                bOffset = bOffset - dGraphMin;

                dGraphScale = (rectGraph.Height - dGraphMin) * graphScale;

            }
            else if (0 == dMax && 0 == dMin)
            {
                // All-zero data: the offset is minus half the height using integer division
                // (height 100 gives -50, height 101 also gives -50), and the scale is the full
                // height.
                bOffset = -rectGraph.Height / 2;
                dGraphScale = rectGraph.Height;
            }

            // Same bounds as the plotting area. Setting the size and fetching again makes the
            // drawn data follow any stroke value written above.
            Rectangle rect = new Rectangle(rectGraphWork.X, rectGraphWork.Y,
                                    rectGraphWork.Width,
                                    rectGraphWork.Height);
            m_dataAccessor.SetGraphSize(rect);
            m_dataAccessor.GetGraphData(m_iFreeSplineMode, false);

            // グラフを印刷する
            m_Render.PrintGraph(iGraphType, rectGraph, dGraphScale, bOffset, ref m_dataAccessor.m_graphData);
           
            // Writes the original configured stroke back, so the rounded value used for drawing is
            // not kept.
            if ((0 != dCalcMaxStroke) && (dCalcMaxStroke != dMaxStroke))
            {
                strTemp = string.Empty;
                strTemp = String.Format(m_InOutUnit.GetFromat(work2), dCalcMaxStroke);
                m_dataAccessor.SetStrokeValue(strokeKey, work1, strTemp);
            }
        }

        /// <summary>
        /// Y軸目盛りを印刷する
        /// </summary>
        /// <param name="iGraphType"></param>
        /// <param name="rectGraph"></param>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <param name="dPitch"></param>
        /// <returns></returns>
        private double PrintGraphYPitch(int iGraphType,Rectangle rectGraph, double dMin, double dMax,double dPitch)
        {
            //目盛り書式
            string szFormat = string.Empty;

            ProfileInOutUnit inOutUnit = new ProfileInOutUnit();

            string work1 = string.Empty;
            double dMaxStroke = 0;
            ushort work2 = 0;
            //最大値設定 最大値を取る
            ushort strokeKey = m_dataAccessor.GetStrokeValue(ref dMaxStroke, ref work2, ref work1);

            //目盛りの大きさを取得(ファイル出力と合わさせるため)
            ushort dotSize = GetDotSize(dMin, dMax);
            //目盛り書式を取得
            szFormat = m_InOutUnit.GetFromat(dotSize);
            // Returns the renderer's value; PrintGraph uses it as dGraphMin.
            return m_Render.PrintGraphYPitch(rectGraph, szFormat, dMin, dMax, dPitch);
        }

        /// <summary>
        /// 目盛りの大きさを取得する(ファイル出力と合わさせるため)
        /// </summary>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        private ushort GetDotSize(double dMin,double dMax)
        {
            // dVal becomes the larger of |dMin| and dMax.
            double dVal = Math.Abs(dMin);

            //int型の範囲よりも小さければ代入
            if (-(double)Int32.MaxValue > dMin)
            {
                // A minimum below -Int32.MaxValue replaces dVal with Int32.MaxValue.
                dVal = Int32.MaxValue;
            }

            if (dMax > dVal)
            {
                dVal = dMax;
            }

            // Example: range -0.5..0.8 gives 0.8 and so 5; -250..30 gives 250 and so 1; -3..50
            // gives 50 and so 2. The value is handed to GetFromat to choose the tick format.
            ushort dotSZie = 2;
            if (dVal <= 1)
            {
                dotSZie = 5;
            }
            else if (dVal >= 100)
            {
                dotSZie = 1;
            }
            return dotSZie;
        }

        /// <summary>
        /// X軸目盛りを印刷する
        /// </summary>
        /// <param name="rectGraph"></param>
        /// <param name="d1Cycle"></param>
        /// <param name="dStartPoint"></param>
        /// <param name="isDrawSacle"></param>
        protected void PrintGraphXPitch(Rectangle rectGraph,
                                        double d1Cycle,
                                        double dStartPoint,
                                        bool isDrawSacle = true)
        {
            string szFormat = string.Empty;
            double dLastVal = 0;
            // Five labels at quarter-cycle steps; only the first, middle three and last are
            // computed separately.
            double dPitch = d1Cycle / 4;

            //開始角度が指定してある場合は、最後の目盛りは開始角度と同じになる
            dLastVal = (0.0 != dStartPoint) ? dStartPoint : d1Cycle;

            // One format from the unit object is used for all five labels.
            szFormat = m_InOutUnit.Get1CycleFormat();

            // 目盛り設定
            string[] aryLabel = 
                new string[] { (String.Format(szFormat, dStartPoint)),
                               dStartPoint + dPitch*1 > d1Cycle ? (String.Format(szFormat, (dStartPoint + dPitch * 1 - d1Cycle))):(String.Format(szFormat, (dStartPoint + dPitch * 1))),
                               dStartPoint + dPitch*2 > d1Cycle ? (String.Format(szFormat, (dStartPoint + dPitch * 2 - d1Cycle))):(String.Format(szFormat, (dStartPoint + dPitch * 2))),
                               dStartPoint + dPitch*3 > d1Cycle ? (String.Format(szFormat, (dStartPoint + dPitch * 3 - d1Cycle))):(String.Format(szFormat, (dStartPoint + dPitch * 3))),
                               (String.Format(szFormat, dLastVal))};

            m_Render.PrintGraphXPitch(rectGraph, aryLabel, isDrawSacle);
        }

        /// <summary>
        /// グラフの目盛の値を取得
        /// </summary>
        /// <returns></returns>
        private void GetGraphLimit(int iGraphType, ushort wProfiletype, 
                                   ref double dMin, ref double dMax, 
                                   ref  double dPitch)
        {
            // Stroke limits of a revolving cutter cam are multiplied by 3.6 before the pitch is
            // chosen.
            if ((int)CamProfileGraphKind.Stroke == iGraphType && (int)ManageVariable.CamProfileType.RevolvingCutterCam == wProfiletype)
            {
                dMax = dMax * 3.6;
                dMin = dMin * 3.6;
            }
            
            double dRangeVal = (((double)dMax) - ((double)dMin));

            double work1 = 1.0;

            // Scales the range by powers of ten; for a positive range it ends above 1 and at most
            // 10, so one of the two branches below always sets dPitch.
            if (1.0 >= dRangeVal)
            {
                while (1.0 >= dRangeVal / work1)
                {
                    work1 /= (10.0);
                };
            }
            else
            {
                // Example: min -3.2 and max 47 give a range of 50.2; work1 becomes 10 and the
                // normalized range is 5.02.
                while (10.0 < dRangeVal / work1)
                {
                    work1 *= (10.0);
                };
            }

            dRangeVal = dRangeVal / work1;
            // Normalized ranges up to 5 use a pitch of one decade, and those up to 10 use two;
            // 5.02 gives 20.
            if (5.0 >= dRangeVal)
            {
                dPitch = 1.0 * work1;
            }
            else if (10.0 >= dRangeVal)
            {
                dPitch = 2.0 * work1;
            }

            // For graph type 0 with a maximum of exactly 32767, a fixed pitch is used and the
            // limits are returned without rounding.
            if ((0 == iGraphType) && (32767.0 == dMax))
            {
                dPitch = 6553.4;
                return;
            }

            if (0 != dMax)
            {
                int work2 = (dMax > 0) ? 1 : -1;

                // Moves one pitch away from zero, then truncates toward zero. Example: (47 + 20) /
                // 20 = 3.35, so 60. An exact multiple such as 60 becomes 80, gaining a full pitch.
                dMax = (int)((dMax + work2 * dPitch) / dPitch) * dPitch;
            }

            if (0 != dMin)
            {
                int work3 = (dMin > 0) ? 1 : -1;

                // Example: (-3.2 - 20) / 20 = -1.16, which truncates to -1, giving -20. A zero
                // limit stays zero.
                dMin = (int)((dMin + work3 * dPitch) / dPitch) * dPitch;
            }

            dRangeVal = (dMax - dMin) / dPitch;
            // Fewer than three pitches between the rounded limits halves the pitch. In the example
            // (60 + 20) / 20 = 4, so 20 is kept.
            if (3 > dRangeVal)
            {
                dPitch = dPitch / 2;
            }

            return;
        }

        /// <summary>
        /// グラフの最大、最小値を取得する
        /// </summary>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        private bool GetGraphMinMaxValue(int iGraphType,out double dMin,out double dMax)
        {
            bool result = false;

            dMax = 0;
            dMin = 0;

            // With no graph data, both values stay 0 and the method returns false.
            if (m_dataAccessor.m_graphData != null)
            {

                result = true;
                switch (iGraphType)
                {
                    case (int)CamProfileGraphKind.Stroke:
                        dMin = m_dataAccessor.m_graphData.dMinStroke;
                        dMax = m_dataAccessor.m_graphData.dMaxStroke;
                        break;
                    case (int)CamProfileGraphKind.Velocity:
                        dMin = m_dataAccessor.m_graphData.dMinVel;
                        dMax = m_dataAccessor.m_graphData.dMaxVel;
                        break;
                    case (int)CamProfileGraphKind.Acceleration:
                        dMin = m_dataAccessor.m_graphData.dMinAcce;
                        dMax = m_dataAccessor.m_graphData.dMaxAcce;
                        break;
                    case (int)CamProfileGraphKind.Jerk:
                        dMin = m_dataAccessor.m_graphData.dMinJerk;
                        dMax = m_dataAccessor.m_graphData.dMaxJerk;
                        // Jerk is made symmetric about zero. Example: -30..12 becomes -30..30.
                        if (dMax > Math.Abs(dMin))
                        {
                            dMin = -dMax;
                        }
                        else
                        {
                            dMax = Math.Abs(dMin);
                        }
                        break;
                    default:
                        result = false;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// カム種グラフの最大、最小値を取得する(印刷用)
        /// </summary>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        private void GetGraphPrintYAxisMinMaxValue(int iGraphType, ref double dMin, ref double dMax)
        {
            // A null accessor leaves the caller's dMin and dMax unchanged.
            if (m_dataAccessor != null)
            {
                CamAdvTableData camTableData = new CamAdvTableData();
                // The returned count sizes the point array and bounds the loop below.
                int count = m_dataAccessor.UpdateCamAdvTable();
                string szWork = string.Empty;
                string szWork2 = string.Empty;
                double dStroke = 0;
                double dOneCycleLength = 0;
                ushort iWordGetComma = 0;
                ushort iWordGetComma2 = 0;
                // dStroke receives the value from Get1CycleValue and is used below as the length
                // at which shifted angles wrap.
                m_dataAccessor.Get1CycleValue(ref dStroke, ref iWordGetComma, ref szWork);
                m_dataAccessor.GetStrokeValue(ref dOneCycleLength, ref iWordGetComma2, ref szWork2);


                double dAngOffset = 0;
                stCamCurve pCamCurve = new stCamCurve();

                // The angle of curve 0 is added to every table angle as an offset.
                m_dataAccessor.GetCurveData((ushort)0, ref pCamCurve);
                dAngOffset = pCamCurve.dAngle;
                PointDataDialog.PosDatStruct[] pPosDatLst = new PointDataDialog.PosDatStruct[count];


                for (int i = 0; i < count; i++)
                {
                    camTableData = m_dataAccessor.GetCamAdvTableData(i);
                    double dCycleWork = camTableData.dAng + dAngOffset; //開始角度の補正として

                    // A single wrap only. Example: angle 350 plus offset 30 is 380, which becomes
                    // 20 when the wrap length is 360.
                    pPosDatLst[i].dCycleLen = (dCycleWork > dStroke) ? dCycleWork - dStroke : dCycleWork;
                    pPosDatLst[i].dStroke = camTableData.dStroke;
                    pPosDatLst[i].dVel = camTableData.dVel;
                    pPosDatLst[i].dAcc = camTableData.dAcce;
                    pPosDatLst[i].dJerk = camTableData.dJerk;
                    pPosDatLst[i].iInterpolayion = camTableData.cLineNo;
                    pPosDatLst[i].iCamData = camTableData.iCamData;
                }

                // Both arrays start at zero and are fed to Math.Min and Math.Max, so each range
                // always includes 0.
                double[] dMinValue = new double[3];
                double[] dMaxValue = new double[3];

                MakeSectionPointData(ref pPosDatLst, ref dMinValue, ref dMaxValue, count);

                switch (iGraphType)
                {
                    case (int)CamProfileGraphKind.Stroke:
                        // The stroke range still comes from m_graphData; only velocity,
                        // acceleration and jerk use the recomputed values.
                        dMin = m_dataAccessor.m_graphData.dMinStroke;
                        dMax = m_dataAccessor.m_graphData.dMaxStroke;
                        break;
                    case (int)CamProfileGraphKind.Velocity:
                        dMin = dMinValue[0];
                        dMax = dMaxValue[0];

                        break;
                    case (int)CamProfileGraphKind.Acceleration:
                        dMin = dMinValue[1];
                        dMax = dMaxValue[1];
                        break;
                    case (int)CamProfileGraphKind.Jerk:
                        dMin = dMinValue[2];
                        dMax = dMaxValue[2];
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// サンプリングデータから速度、加速度、躍度を算出する
        /// </summary>
        /// <param name="PosDatLst"></param>
        /// <param name="dMinValue"></param>
        /// <param name="dMaxValue"></param>
        /// <param name="iCount"></param>
        private void MakeSectionPointData(ref PointDataDialog.PosDatStruct[] PosDatLst, ref double[] dMinValue, ref double[] dMaxValue, int iCount)
        {
            double _1CycleTime = 0;
            double dDivCount = 0;

            _1CycleTime = m_dataAccessor.Get1CycleTime();
            dDivCount = m_dataAccessor.GetResolution();


            // Time per table step: the cycle time divided by the resolution.
            double dCalkSteroke = _1CycleTime / dDivCount;

            int work = 1;

            double conversionUnit = 1.0;

            // Derivatives are multiplied by 60 whenever the output unit is not Cycle.
            if ((int)CamOutputUnit.Cycle != m_InOutUnit.wUnitOut)
            {
                conversionUnit = 60.0;
            }

            //速度算出
            for (int nCount = 0; nCount < iCount; ++nCount)
            {
                // Forward difference. Example: strokes 0, 2, 5 with a step of 0.01 and factor 1
                // give velocities 200, 300, and then 300 copied for the last row.
                if ((iCount - work) > nCount)
                {
                    PosDatLst[nCount].dVel = (PosDatLst[nCount + 1].dStroke - PosDatLst[nCount].dStroke) * conversionUnit / dCalkSteroke;
                }
                else
                {
                    PosDatLst[nCount].dVel = PosDatLst[nCount - 1].dVel;
                }

                dMinValue[0] = Math.Min(dMinValue[0], PosDatLst[nCount].dVel);
                dMaxValue[0] = Math.Max(dMaxValue[0], PosDatLst[nCount].dVel);
            }

            // Each later pass copies one more trailing row from its predecessor: one row for
            // velocity, two for acceleration and three for jerk. The list therefore needs at least
            // four rows.
            work++;

            //加速度算出
            for (int nCount = 0; nCount < iCount; ++nCount)
            {
                if ((iCount - work) > nCount)
                {
                    // Uses the velocities from the previous pass, so the passes must run in this
                    // order.
                    PosDatLst[nCount].dAcc = (PosDatLst[nCount + 1].dVel - PosDatLst[nCount].dVel) * conversionUnit / dCalkSteroke;
                }
                else
                {
                    PosDatLst[nCount].dAcc = PosDatLst[nCount - 1].dAcc;
                }

                dMinValue[1] = Math.Min(dMinValue[1], PosDatLst[nCount].dAcc);
                dMaxValue[1] = Math.Max(dMaxValue[1], PosDatLst[nCount].dAcc);
            }
            work++;

            //躍度算出
            for (int nCount = 0; nCount < iCount; ++nCount)
            {

                if ((iCount - work) > nCount)
                {
                    // Uses the accelerations from the previous pass; each result updates the
                    // running jerk minimum and maximum.
                    PosDatLst[nCount].dJerk = (PosDatLst[nCount + 1].dAcc - PosDatLst[nCount].dAcc) * conversionUnit / dCalkSteroke;
                }
                else
                {
                    PosDatLst[nCount].dJerk = PosDatLst[nCount - 1].dJerk;
                }

                dMinValue[2] = Math.Min(dMinValue[2], PosDatLst[nCount].dJerk);
                dMaxValue[2] = Math.Max(dMaxValue[2], PosDatLst[nCount].dJerk);
            }

        }

        /// <summary>
        /// グラフタイトル文字列を取得する
        /// </summary>
        /// <param name="szHori"></param>
        /// <param name="szVert"></param>
        /// <returns></returns>
        private bool GetGraphTitleText(int iGraphType,out string szHori,out string szVert)
        {
            bool result = false;
            szVert = "";
            szHori = "";

            // With no graph data, both strings stay empty and the method returns false.
            if (m_dataAccessor.m_graphData != null)
            {
                string work = "";

                result = true;

                switch (iGraphType)
                {
                    case (int)CamProfileGraphKind.Stroke:
                        work = m_InOutUnit.GetUnitOutText(false);
                        if ("" != work)
                        {
                            // Unit text longer than 20 characters is cut to 20 and followed by the
                            // localized ID_DotDotDot string before it is wrapped in the unit
                            // format.
                            if (20 < work.Length)
                            {
                                work = work.Substring(0, 20) + m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_DotDotDot);
                            }
                            work = String.Format(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_ParameterUnit), work);
                        }
                        // szVert, the second out argument, gets the graph title plus its unit.
                        // szHori, the first, gets the axis label chosen for the graph kind.
                        szVert = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_TitleStroke) + work;
                        szHori = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_DegreeAxis);
                        break;
                    case (int)CamProfileGraphKind.Velocity:
                        string szAccUnit = string.Empty;
                        // This case reads the velocity unit string through GetVelStr.
                        szAccUnit = m_InOutUnit.GetVelStr();
                        if ("" != szAccUnit)
                        {
                            if (20 < szAccUnit.Length)
                            {
                                szAccUnit = szAccUnit.Substring(0, 20) + m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_DotDotDot);
                            }
                            szAccUnit = String.Format(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_ParameterUnit), szAccUnit);
                        }
                        //速度
                        szVert = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_TitleVelocity) + szAccUnit;
                        szHori = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_VelocityDegreeAxis);
                        break;
                    case (int)CamProfileGraphKind.Acceleration:
                        string szSpeedUnit = string.Empty;
                        // This case reads the acceleration unit string through GetAccStr.
                        szSpeedUnit = m_InOutUnit.GetAccStr();
                        if ("" != szSpeedUnit)
                        {
                            if (20 < szSpeedUnit.Length)
                            {
                                szSpeedUnit = szSpeedUnit.Substring(0, 20) + m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_DotDotDot);
                            }
                            szSpeedUnit = String.Format(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_ParameterUnit), szSpeedUnit);
                        }
                        //加速度
                        szVert = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_TitleAcceler) + szSpeedUnit;
                        szHori = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_AccelerDegreeAxis);
                        break;
                    case (int)CamProfileGraphKind.Jerk:
                        string szJerkUnit = string.Empty;
                        // The jerk unit comes from GetJumpStr and gets the same 20-character cut
                        // as the other units.
                        szJerkUnit = m_InOutUnit.GetJumpStr();
                        if ("" != szJerkUnit)
                        {
                            if (20 < szJerkUnit.Length)
                            {
                                szJerkUnit = szJerkUnit.Substring(0, 20) + m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_DotDotDot);
                            }
                            szJerkUnit = String.Format(m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_ParameterUnit), szJerkUnit);
                        }
                        //躍度
                        szVert = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_TitleJerk) + szJerkUnit;
                        szHori = m_resourceController.GetString((GXW3StringID)StringTableEnum.ID_JerkDegreeAxis);
                        break;
                    default:
                        // Graph kinds outside the four cases return false with empty strings.
                        result = false;
                        break;
                }
            }

            return result;

        }

    }
}
