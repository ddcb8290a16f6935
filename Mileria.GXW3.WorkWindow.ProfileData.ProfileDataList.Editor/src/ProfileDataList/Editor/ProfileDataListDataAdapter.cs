/*
 * Builds the rows of a profile data list from cam data and rotary cutter elements held in two
 * element arrays, and draws a small 161 by 71 pixel graph image for each row. Rows are built
 * either all at once (GetAllFilterElementsInfo, PrintGetElementsInfo) or in stages. In the staged
 * path, GetAllElementID, SortAllElementID and FilterAllElementID produce an ordered ID list,
 * GetElementInfoFromIdList loads one visible range, and GetGraphListFromIdList fills rows still
 * left blank. Graph images come from a ProfileDataCalculator proxy whose points are drawn by
 * DrawScale and DrawGraphLine, which share the base point, size and scroll offset fields set just
 * before them. Folder filtering combines the selected combo item with a map from tree view ID to
 * folder name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.WorkWindow.ProfileData.Common;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProfileDataCalculator = Mileria.GXW3.Controller.Managed.ProfileDataCalculator;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{

    public partial class ProfileDataListDataAdapter
    {
        /// <summary>
        /// 横線の太さ.
        /// </summary>
        private const int FRAME_LINE_WIDTH = 1;

        /// <summary>
        /// プロファイルの線の太さ.
        /// </summary>
        private const int GRAPH_LINE_WIDTH = 2;

        /// <summary>
        /// グラフのサイズ(横).
        /// </summary>
        private const int GRAPH_MAX_WIDTH = 161;

        /// <summary>
        /// グラフのサイズ(縦).
        /// </summary>
        private const int GRAPH_MAX_HEIGHT = 71;

        /// <summary>
        /// CAMデータの要素取得.
        /// </summary>
        private IElement[] m_ElementlistCamData = null;

        /// <summary>
        /// ロータリーカッターデータの要素取得.
        /// </summary>
        private IElement[] m_ElementlistRotaryCutter = null;
        /// <summary>
        /// Tree view IDs in navigation order. GetAllFilterElementsInfo orders its rows by this list
        /// and drops rows whose ID is not in it, and GetNaviTreeIdList hands out this same
        /// instance.
        /// </summary>
        private List<ulong> m_ulSortedTreeIDAry = new List<ulong>();
        /// <summary>
        /// Folder name per tree view ID, used to fill szParent of rows and szFolder of ID records;
        /// an ID with no entry gets an empty folder name.
        /// </summary>
        private Dictionary<ulong, string> m_DicUserFolder = new Dictionary<ulong, string>();
        /// <summary>
        /// login user can see all project elements, 
        /// the first item is "All"
        /// </summary>
        private List<CComboxItem> m_lstUserFolderList = new List<CComboxItem>();
        /// <summary>
        /// user selected Foldername from CComboxItem
        /// </summary>
        private CComboxItem m_stSelectedUserFolder;

        //
        // Graph Area
        //
        //
        private Point m_GraphSize = new Point(0, 0);	// プロファイルグラフエリアのサイズ
        /// <summary>
        /// Top-left corner of the graph area; DrawGraphLine also uses its Y as the upper clip bound
        /// for profile lines.
        /// </summary>
        private Point m_pntBase = new Point(0, 0);	// プロファイルグラフエリアの基準座標
        /// <summary>
        /// Color of the frame, the quarter lines and the midline drawn by DrawScale.
        /// </summary>
        private Color m_colorDefaultBorder = Color.Black;
        /// <summary>
        /// Light gray of the 35 fine vertical grid lines.
        /// </summary>
        private Color m_colorDefaultLine = Color.FromArgb(204, 204, 204);
        /// <summary>
        /// Fill color painted over the graph area by DrawScale unless m_isSampleGraph is set.
        /// </summary>
        private Color m_colorBackground = Color.FromArgb(255, 255, 255);	// グラフの背景色

        //
        // Line
        //
        private Color m_colorStroke = Color.FromArgb(0, 0, 255);	// Stroke プロファイルライン
        /// <summary>
        /// Keep both line colors different from Color.Black, since DrawGraphLine draws nothing
        /// while its pen color is still black.
        /// </summary>
        private Color m_colorVel = Color.FromArgb(0, 122, 0);		// Velocity プロファイルライン

        /// <summary>
        /// Values passed as the int type argument of DrawGraphLine; NONE matches no case there, so
        /// nothing is drawn for it.
        /// </summary>
        private enum LINE_TYPE : int
        {
            STROKE = 0, // 位置
            VELOCITY = 1,// 速度
            NONE = 2, // None mode
        };

        /// <summary>
        /// Codes compared with the result of GetInterpolationMethodAssign: 0 linear, 1 section, 2
        /// spline. NONE has no case in the graph switches, so such rows get the gray placeholder,
        /// and GetSetMethod substitutes an empty method name into its format.
        /// </summary>
        private enum PROFILE_INTERPOLATION_METHOD : int
        {
            PROFILE_INTERPOLATION_METHOD_LINE = 0,	// 1次補間
            PROFILE_INTERPOLATION_METHOD_SECTION,	// 不連統補間
            PROFILE_INTERPOLATION_METHOD_SPLINE,		// ｽﾌﾟﾗｲﾝ補間
            PROFILE_INTERPOLATION_METHOD_NONE,		// IB72622
        };

        /// <summary>
        /// ﾘｿｰｽ文字列取得用.
        /// </summary>
        private StringTable m_StringTable = null;
        /// <summary>
        /// ステータス表示用文字列.
        /// </summary>
        private stItemSzInfo[] m_StatusItemTbl = null;
        /// <summary>
        /// 出力座標/入力座標表示用文字列.
        /// </summary>
        private stItemSzInfo[] m_CoordinatesStatusItemTbl = null;
        /// <summary>
        /// 計算方法表示用文字列.
        /// </summary>
        private stItemSzInfo[] m_MethodItemTbl = null;
        /// <summary>
        /// ハイフン表示用文字列.
        /// </summary>
        private string m_szHyphen;

        /// <summary>
        /// 描画スクロールオフセット
        /// </summary>
        private Point m_pSrcollOffset;
        /// <summary>
        /// 画像描画サンプルかどうか
        /// </summary>
        bool m_isSampleGraph;

        /// <summary>
        /// Nothing is set here. The element arrays stay null, so the counting and row-building
        /// methods yield zero rows until they are assigned.
        /// </summary>
        public ProfileDataListDataAdapter()
        {
        }

        /// <summary>
        /// 指定要素の数を取得する.
        /// </summary>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <returns>要素の数</returns>
        /// <exception cref="None">なし</exception>
        private int GetSpecElementNum(UInt32 uSpecElementType)
        {
            // Counts the slots in the array for the given type, null entries included. A null
            // array, or any type other than cam data or rotary cutter, gives 0, so callers can
            // loop up to this count without checking the array themselves.
            int iElementNum = 0;
            if (Project.Types.CamData == uSpecElementType)
            {
                if (null != m_ElementlistCamData)
                {
                    iElementNum = m_ElementlistCamData.Length;
                }
                else
                {
                    iElementNum = 0;
                }
            }
            else if (Project.Types.RotaryCutter == uSpecElementType)
            {
                if (null != m_ElementlistRotaryCutter)
                {
                    iElementNum = m_ElementlistRotaryCutter.Length;
                }
                else
                {
                    iElementNum = 0;
                }
            }
            else
            {
            }
            return iElementNum;
        }

        /// <summary>
        /// 全ての要素の数を取得する.
        /// </summary>
        /// <returns>要素の数</returns>
        public int GetAllElementsNum()
        {
            // Sum of the cam data and rotary cutter slot counts; null slots are counted too, so
            // this can be larger than the number of rows actually built.
            int iElementNum = 0;
            iElementNum += GetSpecElementNum(Project.Types.CamData);
            iElementNum += GetSpecElementNum(Project.Types.RotaryCutter);
            return iElementNum;
        }

        /// <summary>
        /// 指定要素の情報を取得する.
        /// </summary>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <param name="SpecElementInfo">要素プロパティのディクショナリ</param>
        /// <param name="SpecElementNum">要素の数</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        private bool GetSpecElementInfo(UInt32 uSpecElementType, out List<ProfileDataListItem> SpecElementInfo, out int SpecElementNum)
        {
            // Builds one row per non-null element of the given type, in array order, and
            // SpecElementNum counts only those rows. GetSpecElementNum never returns a negative
            // value, so the guard below is always entered. The method therefore returns true even
            // when no rows are built; an unknown type gives a count of 0 and an empty list.
            bool bRet = false;
            SpecElementInfo = new List<ProfileDataListItem>();
            SpecElementInfo.Clear();
            SpecElementNum = 0;
            int iElemCount = GetSpecElementNum(uSpecElementType);
            if (0 <= iElemCount)
            {
                Project.IOperateProfileData EntityIF = null;
                List<ProfileDataListItem> lstEntityInfo = new List<ProfileDataListItem>();
                Bitmap bmpGraphData = null;
                lstEntityInfo.Clear();

                EntityProvider entityProv = new EntityProvider();
                if (null != entityProv)
                {
                    IRoot myEntity = entityProv.FindRoot("Project");
                    if (null != myEntity)
                    {
                        UInt64 entID = myEntity.RootId;
                    }
                }

                // Each slot is cast to the profile data interface and null slots are skipped. For
                // any other type the count is already 0, so the loop body does not run.
                for (int i = 0; i < iElemCount; i++)
                {
                    if (Project.Types.CamData == uSpecElementType)
                    {
                        if (null == m_ElementlistCamData[i])
                        {
                            continue;
                        }
                        EntityIF = (Project.IOperateProfileData)(this.m_ElementlistCamData[i]);
                        if (null == EntityIF)
                        {
                            continue;
                        }
                    }
                    else if (Project.Types.RotaryCutter == uSpecElementType)
                    {
                        if (null == m_ElementlistRotaryCutter[i])
                        {
                            continue;
                        }
                        EntityIF = (Project.IOperateProfileData)(this.m_ElementlistRotaryCutter[i]);
                        if (null == EntityIF)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        EntityIF = null;
                        break;
                    }
                    // Every read of the entity happens inside the scope returned by
                    // GetRefCountObjectRetainScope, which is disposed when the block ends.
                    using(var scope = EntityIF.GetRefCountObjectRetainScope())
                    {
                        ProfileDataListItem stItemInfo = new ProfileDataListItem();
                        bmpGraphData = null;

                        stItemInfo.uProfileType = uSpecElementType;
                        stItemInfo.ulElementPrjID = EntityIF.ElemId;
                        // GetGraphData assigns a fresh 161 by 71 bitmap before any of its early
                        // returns. On the false path bmpGraphData is therefore a blank image, and
                        // the placeholder below paints onto it: a black frame from 0,0 to 160,70
                        // with a gray fill over the 159 by 69 interior.
                        bRet = GetGraphData(EntityIF, out bmpGraphData);
                        if (bRet)
                        {
                            stItemInfo.bmpGraph = bmpGraphData;
                        }
                        else
                        {
                            Graphics graph = Graphics.FromImage(bmpGraphData);

                            Pen pen_A = new Pen(Color.Black, 1);
                            SolidBrush pBrush = new SolidBrush(Color.Gray);
                            graph.DrawRectangle(pen_A, 0, 0, 160, 70);
                            graph.FillRectangle(pBrush, 1, 1, 159, 69);
                            stItemInfo.bmpGraph = bmpGraphData;
                            pBrush.Dispose();
                            pBrush = null;
                            pen_A.Dispose();
                            pen_A = null;
                            graph.Dispose();
                        }

                        // The text columns are filled by the per-column helpers. GetPropertyData
                        // fills the same fields the same way for the paged and single-row paths,
                        // so a change to one column belongs in both places.
                        stItemInfo.szProfileName = GetProfileName(i, uSpecElementType, EntityIF.Name, EntityIF);
                        stItemInfo.szMethod = GetSetMethod(i, uSpecElementType, EntityIF.GetInterpolationMethodAssign(), EntityIF);
                        stItemInfo.szTrackNo = GetTrackNo(i, uSpecElementType, EntityIF);
                        stItemInfo.szResolution = GetResolution(i, uSpecElementType, EntityIF.GetResolve(), EntityIF);
                        stItemInfo.szComment = GetComment(uSpecElementType, EntityIF);

                        int profileId = EntityIF.GetProfileID();
                        stItemInfo.szProfileID = string.Format("{0}", profileId);

                        // The folder lookup is keyed by the tree view ID, not the project ID.
                        // TransProjectIDtoTreeViewID returns 0 when it cannot map the ID, and
                        // unless m_DicUserFolder holds a 0 key, szParent then stays empty.
                        var elementId = TransProjectIDtoTreeViewID(EntityIF.ElemId);
                        stItemInfo.ulTreeViewID = elementId;

                        // Parent is dereferenced directly, so every element must have one; its
                        // element ID becomes the row's parent ID, separate from the folder name
                        // looked up below.
                        stItemInfo.ulElementParentID = EntityIF.Parent.ElemId;
                        string szUserFolder = "";
                        if (m_DicUserFolder.TryGetValue(elementId, out szUserFolder))
                        {
                            stItemInfo.szParent = szUserFolder;
                        }
                        else
                        {
                            stItemInfo.szParent = "";
                        }
                        // Each status column maps the value 1 to entry 1 of its table and any
                        // other value to entry 0, so both tables need at least two entries.
                        int iStatus = EntityIF.GetPeriodic();
                        stItemInfo.szRepOper = (1 == iStatus) ? (m_StatusItemTbl[1].szText) : (m_StatusItemTbl[0].szText);
                        int iCoordinatesStatusInput = EntityIF.GetInputAbsolute();
                        stItemInfo.szInAbsCoord = (1 == iCoordinatesStatusInput) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);
                        int iCoordinatesStatusOut = EntityIF.GetOutputAbsolute();
                        stItemInfo.szOutAbsCoord = (1 == iCoordinatesStatusOut) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);
                        stItemInfo.iDataAccessType = EntityIF.GetDataAccessType();

                        lstEntityInfo.Add(stItemInfo);
                        SpecElementNum++;
                    }
                }
                SpecElementInfo = lstEntityInfo;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 表示用全ての要素の情報を取得する.
        /// </summary>
        /// <param name="AllElementsInfo">要素プロパティのディクショナリ</param>
        /// <param name="AllElementsNum">要素の数</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        private bool GetAllElementsInfo(out List<ProfileDataListItem> AllElementsInfo, out int AllElementsNum)
        {
            // Concatenates cam data rows first and rotary cutter rows second. The rotary cutter
            // pass runs only when the cam data pass returns true, and the count is the sum of both
            // row counts.
            bool bRet = false;
            AllElementsInfo = new List<ProfileDataListItem>();
            AllElementsInfo.Clear();
            AllElementsNum = 0;

            List<ProfileDataListItem> SpecElementInfo = null;
            int SpecElementNum = 0;

            SpecElementInfo = null;
            SpecElementNum = 0;

            bRet = GetSpecElementInfo(Project.Types.CamData, out SpecElementInfo, out SpecElementNum);
            if (bRet)
            {
                AllElementsInfo.AddRange(SpecElementInfo);
                AllElementsNum += SpecElementNum;

                SpecElementInfo = null;
                SpecElementNum = 0;

                bRet = GetSpecElementInfo(Project.Types.RotaryCutter, out SpecElementInfo, out SpecElementNum);
                if (bRet)
                {
                    AllElementsInfo.AddRange(SpecElementInfo);
                    AllElementsNum += SpecElementNum;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// フィルターオプション種別に合わせて、表示用全ての要素の情報を取得する.
        /// </summary>
        /// <param name="AllFilterElementsInfo">要素プロパティのディクショナリ</param>
        /// <param name="AllFilterElementsNum">要素の数</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        public bool GetAllFilterElementsInfo(out List<ProfileDataListItem> AllFilterElementsInfo, out int AllFilterElementsNum)
        {
            // Produces the rows shown for the current folder selection, in tree view order. The
            // result holds only rows whose tree view ID appears in m_ulSortedTreeIDAry, ordered as
            // that list is. Rows missing from the list are dropped, and an ID listed twice yields
            // its row twice.
            bool bRet = false;
            AllFilterElementsInfo = new List<ProfileDataListItem>();
            AllFilterElementsInfo.Clear();
            AllFilterElementsNum = 0;
            List<ProfileDataListItem> FilteredElementsInfo = new List<ProfileDataListItem>();
            FilteredElementsInfo.Clear();

            List<ProfileDataListItem> AllElementsInfo = null;
            int AllElementsNum = 0;

            bRet = GetAllElementsInfo(out AllElementsInfo, out AllElementsNum);
            if (!bRet)
            {
                return bRet;
            }

            // The selection counts as "All" only when its ID is ulong.MaxValue and its name equals
            // the localized All text. A sentinel built by SetAllUserFolderSelected with any other
            // name falls into the folder-name filter instead.
            var All = m_StringTable.GetString(GXW3StringID.WC_STR_0_WCALL);// "All";

            if ((ulong.MaxValue == m_stSelectedUserFolder.stFilter.llElementID)
                && (m_stSelectedUserFolder.stFilter.szFolderName.CompareTo(All) == 0))
            {
                FilteredElementsInfo = AllElementsInfo;
            }
            else
            {
                // Folder matching compares names, not IDs, against the szParent each row got from
                // m_DicUserFolder; rows without a folder have an empty szParent. Example:
                // selecting folder A over rows 10 (A), 20 (B) and 30 (A) keeps rows 10 and 30.
                foreach (var item in AllElementsInfo)
                {
                    if (m_stSelectedUserFolder.stFilter.szFolderName.CompareTo(item.szParent) == 0)
                    {
                        FilteredElementsInfo.Add(item);
                    }
                }
            }

            // Ordering pass, nested over both lists. Continuing the example, a sorted list of 30,
            // 20, 10 gives row 30 then row 10, and AllFilterElementsNum ends at 2.
            foreach (ulong orderedItem in m_ulSortedTreeIDAry)
            {
                foreach (var item in FilteredElementsInfo)
                {
                    if (orderedItem == item.ulTreeViewID)
                    {
                        AllFilterElementsInfo.Add(item);
                        AllFilterElementsNum++;
                    }
                }
            }
            bRet = true;

            return bRet;
        }

        /// <summary>
        /// グラフ画像を取得する.
        /// </summary>
        /// <param name="EntityIF">Project要素のインターフェース</param>
        /// <param name="bmpGraphData">グラフ画像</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        private bool GetGraphData(Project.IOperateProfileData EntityIF, out Bitmap bmpGraphData)
        {
            // Renders the profile graph of one entity into a new 161 by 71 bitmap, which is
            // assigned to the out parameter before any other step. A false result leaves that
            // bitmap blank. This happens for an unsupported type, a zero tree view ID, failed
            // proxy initialization, an unsupported interpolation method or missing graph data. The
            // Graphics object and the calculator proxy are released in the finally block on every
            // path.
            bool bRet = false;
            bmpGraphData = new Bitmap(GRAPH_MAX_WIDTH, GRAPH_MAX_HEIGHT);
            Graphics graph = Graphics.FromImage(bmpGraphData);

            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.Result result = 0;
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CamGraphData graphData = null;
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CProfileDataProxy pProfProx = null;

            try
            {
                if (Project.Types.CamData == EntityIF.Type)
                {
                    // TransProjectIDtoTreeViewID returns 0 when it cannot map the project ID, and
                    // in that case no graph is drawn.
                    ulong entID = TransProjectIDtoTreeViewID(EntityIF.Id);
                    if (0 == entID)
                    {
                        return bRet;
                    }
                    EntityProvider entityProv = new EntityProvider();
                    IElement pElement = entityProv.FindElement(entID);

                    string DataBaseDirPath = "";
                    const int WC_X1_Y1_GRAPH_MODE = 99;
                    pProfProx = new ProfileDataCalculator.CProfileDataProxy();
                    graphData = new ProfileDataCalculator.CamGraphData();
                    string szDLLFilePath = Assembly.GetExecutingAssembly().Location;
                    // The proxy is initialized with the project ID, an empty database directory,
                    // this type's graph mode value and the location of the running assembly; any
                    // result other than WC_OK leaves the bitmap blank.
                    result = pProfProx.Initialize(EntityIF.Id, DataBaseDirPath, WC_X1_Y1_GRAPH_MODE, szDLLFilePath);
                    if (ProfileDataCalculator.Result.WC_OK != result)
                    {
                        return false;
                    }
                    // Only the three known interpolation methods create cam data.
                    // PROFILE_INTERPOLATION_METHOD_NONE or any other value returns false, and the
                    // caller then paints the gray placeholder.
                    switch (EntityIF.GetInterpolationMethodAssign())
                    {
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_LINE:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_LINEAR_MODE);
                            break;
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SECTION:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_STIFFNESS_MODE);
                            break;
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SPLINE:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_SPLINE_MODE);
                            break;
                        default:
                            return bRet;
                    }
                    // The argument order here puts the height (71) before the width (161).
                    pProfProx.SetGraphSize(0, 0, GRAPH_MAX_HEIGHT, GRAPH_MAX_WIDTH);

                    int iVertex = 0;	// 表示形態(0:加速度,1:速度,2:位置)
                    // Spline data is requested with display form 2 and the other methods with
                    // display form 0, using the codes listed beside iVertex.
                    if ((int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SPLINE == EntityIF.GetInterpolationMethodAssign())
                    {
                        iVertex = 2;
                    }
                    else
                    {
                        iVertex = 0;
                    }
                    bool bSelect = true;
                    bool bGetList = pProfProx.GetListGraphData(ref graphData, iVertex, bSelect);
                    if (!bGetList)
                    {
                        return bRet;
                    }

                    // DrawScale and DrawGraphLine read these shared fields, so they are set right
                    // before drawing. The scale is drawn at base 0,0 with size 160 by 70 and no
                    // offset. SetSrcollOffset(5, 21) then stores -5,-21, shifting every plotted
                    // point 5 pixels left and 21 up.
                    Point pntBase = new Point(0, 0);
                    Point size = new Point(160, 70);
                    SetBasePoint(pntBase);
                    SetSize(size);
                    SetSrcollOffset(0, 0);
                    DrawScale(graph);
                    SetSrcollOffset(5, 21);

                    // Velocity is drawn before stroke, so the stroke line lies on top where the
                    // two overlap.
                    DrawGraphLine(graph, (int)LINE_TYPE.VELOCITY, GRAPH_LINE_WIDTH, ref graphData);
                    DrawGraphLine(graph, (int)LINE_TYPE.STROKE, GRAPH_LINE_WIDTH, ref graphData);

                    // Disposing here and nulling the references keeps the finally block from
                    // disposing the same objects a second time.
                    graph.Dispose();
                    graph = null;

                    pProfProx.Dispose();
                    pProfProx = null;

                    bRet = true;
                }
                else if (Project.Types.RotaryCutter == EntityIF.Type)
                {
                    // The rotary cutter branch follows the same steps with its own graph mode
                    // value. It builds data with MakeCamSplineData instead of choosing an
                    // interpolation mode, and it always requests display form 0.
                    ulong entID = TransProjectIDtoTreeViewID(EntityIF.Id);
                    if (0 == entID)
                    {
                        return bRet;
                    }
                    EntityProvider entityProv = new EntityProvider();
                    IElement pElement = entityProv.FindElement(entID);

                    string DataBaseDirPath = "";
                    const int WC_X1_Y1_GRAPH_MODE = 123;
                    pProfProx = new ProfileDataCalculator.CProfileDataProxy();
                    graphData = new ProfileDataCalculator.CamGraphData();
                    string szDLLFilePath = Assembly.GetExecutingAssembly().Location;
                    result = pProfProx.Initialize(EntityIF.Id, DataBaseDirPath, WC_X1_Y1_GRAPH_MODE, szDLLFilePath);
                    if (ProfileDataCalculator.Result.WC_OK != result)
                    {
                        return false;
                    }
                    pProfProx.CreateNewRotaryCutterData();

                    bool bMake = pProfProx.MakeCamSplineData();
                    if (!bMake)
                    {
                        return bRet;
                    }
                    pProfProx.SetGraphSize(0, 0, GRAPH_MAX_HEIGHT, GRAPH_MAX_WIDTH);

                    int iVertex = 0;	// 表示形態(0:加速度,1:速度,2:位置)
                    bool bSelect = true;
                    bool bGetList = pProfProx.GetListGraphData(ref graphData, iVertex, bSelect);
                    if (!bGetList)
                    {
                        return bRet;
                    }

                    Point pntBase = new Point(0, 0);
                    Point size = new Point(160, 70);
                    SetBasePoint(pntBase);
                    SetSize(size);
                    SetSrcollOffset(0, 0);
                    DrawScale(graph);
                    SetSrcollOffset(5, 21);

                    DrawGraphLine(graph, (int)LINE_TYPE.VELOCITY, GRAPH_LINE_WIDTH, ref graphData);
                    DrawGraphLine(graph, (int)LINE_TYPE.STROKE, GRAPH_LINE_WIDTH, ref graphData);

                    graph.Dispose();
                    graph = null;

                    pProfProx.Dispose();
                    pProfProx = null;

                    bRet = true;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (null != graph)
                {
                    graph.Dispose();
                    graph = null;
                }
                if (null != pProfProx)
                {
                    pProfProx.Dispose();
                    pProfProx = null;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Paints the same gray placeholder that the row builders draw inline, then disposes the
        /// Graphics passed in, so the caller must not use it afterwards; it returns true in every
        /// case.
        /// </summary>
        private bool DrawCommonGrayGraph(Graphics graph)
        {
            Pen pen_A = new Pen(Color.Black, 1);
            SolidBrush pBrush = new SolidBrush(Color.Gray);
            graph.DrawRectangle(pen_A, 0, 0, 160, 70);
            graph.FillRectangle(pBrush, 1, 1, 159, 69);

            pBrush.Dispose();
            pBrush = null;
            pen_A.Dispose();
            pen_A = null;
            graph.Dispose();
            graph = null;

            return true;
        }

        /// <summary>
        /// プロファイル名を取得する.
        /// </summary>
        /// <param name="iIndex">選択行</param>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <param name="szName">要素名称</param>
        /// <returns>プロファイル名</returns>
        /// <exception cref="None">なし</exception>
        private string GetProfileName(int iIndex, UInt32 uSpecElementType, string szName, Project.IOperateProfileData Entity)
        {
            // The element name is shown as is; the other arguments do not change the result.
            return szName;
        }

        /// <summary>
        /// 計算方法を取得する.
        /// </summary>
        /// <param name="iIndex">選択行</param>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <returns>計算方法</returns>
        /// <exception cref="None">なし</exception>
        private string GetSetMethod(int iIndex, UInt32 uSpecElementType, int iInterpolationMethodAssign, Project.IOperateProfileData Entity)
        {
            // Cam data rows get the C1 interpolation format string with the method name
            // substituted as {0}; an unknown method substitutes an empty string. Rotary cutter
            // rows get the NONE entry, and any other type gets an empty string. The table indexes
            // come from stItemTbl.ID, whose order differs from PROFILE_INTERPOLATION_METHOD:
            // section is code 1 but uses the ID_2 entry.
            string szSetMethod = "";
            if (Project.Types.CamData == uSpecElementType)
            {
                string szHeadData = "";
                switch (iInterpolationMethodAssign)
                {
                    case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_LINE:
                        szHeadData = m_MethodItemTbl[(int)Common.stItemTbl.ID.ID_0_METHODITEM_LINEAR].szText;
                        break;
                    case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SPLINE:
                        szHeadData = m_MethodItemTbl[(int)Common.stItemTbl.ID.ID_1_METHODITEM_SPLINE].szText;
                        break;
                    case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SECTION:
                        szHeadData = m_MethodItemTbl[(int)Common.stItemTbl.ID.ID_2_METHODITEM_NDAI].szText;
                        break;
                    default:
                        break;
                }
                szSetMethod = string.Format(m_MethodItemTbl[(int)Common.stItemTbl.ID.ID_4_METHODITEM_C1INTERPOLATION].szText, szHeadData);
            }
            else if (Project.Types.RotaryCutter == uSpecElementType)
            {
                szSetMethod = m_MethodItemTbl[(int)Common.stItemTbl.ID.ID_3_METHODITEM_NONE].szText;
            }
            return szSetMethod;
        }

        /// <summary>
        /// トラック番号を取得する.
        /// </summary>
        /// <param name="iIndex">選択行</param>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <returns>トラック番号</returns>
        /// <exception cref="ExceptionFromGetTrackNo">What(メッセージ)</exception>
        private string GetTrackNo(int iIndex, UInt32 uSpecElementType, Project.IOperateProfileData Entity)
        {
            // Both supported types read the same string resource, so this column shows one fixed
            // text for every row; other types get an empty string.
            string szTrackNo = "";
            try
            {
                if (Project.Types.CamData == uSpecElementType)
                {
                    szTrackNo = m_StringTable.GetString((GXW3StringID)84023);
                }
                else if (Project.Types.RotaryCutter == uSpecElementType)
                {
                    szTrackNo = m_StringTable.GetString((GXW3StringID)84023);
                }
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return szTrackNo;
        }

        /// <summary>
        /// 分解能を取得する.
        /// </summary>
        /// <param name="iIndex">選択行</param>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <returns>分解能</returns>
        /// <exception cref="None">なし</exception>
        private string GetResolution(int iIndex, UInt32 uSpecElementType, int iResolution, Project.IOperateProfileData Entity)
        {
            // The resolution integer is formatted as plain decimal text, so 360 becomes "360";
            // other types get an empty string.
            string szResolution = "";
            if (Project.Types.CamData == uSpecElementType)
            {
                szResolution = string.Format("{0}", iResolution);
            }
            else if (Project.Types.RotaryCutter == uSpecElementType)
            {
                szResolution = string.Format("{0}", iResolution);
            }
            return szResolution;
        }

        /// <summary>
        /// UserFolderListのデータリスト.
        /// </summary>
        /// <param name="szUserFolder"></param>
        private void SetUserFolderList(ulong llElementID, string szUserFolder)
        {
            // Adds a folder entry unless one with the same element ID is already stored. The first
            // name seen for an ID wins, and later names for that ID are ignored.
            bool bAddList = true;
            foreach (var item in m_lstUserFolderList)
            {
                if (item.stFilter.llElementID == llElementID)
                {
                    bAddList = false;
                    break;
                }
            }
            if (bAddList)
            {
                var newItem = new CComboxItem(new ST_FILTERINFO(llElementID, szUserFolder));
                m_lstUserFolderList.Add(newItem);
            }

        }

        /// <summary>
        /// UserFolderList(All, Folder A, Folder B...)
        /// </summary>
        /// <returns></returns>
        public List<CComboxItem> GetUserFolderList()
        {
            // Returns a new list whose first item is the "All" entry, built with ulong.MaxValue as
            // its ID and the localized All text, followed by the stored folders in insertion
            // order.
            List<CComboxItem> colEntries = new List<CComboxItem>();
            var allItem = new CComboxItem(new ST_FILTERINFO(ulong.MaxValue, m_StringTable.GetString(GXW3StringID.WC_STR_0_WCALL)));
            colEntries.Add(allItem);
            colEntries.AddRange(m_lstUserFolderList);
            return colEntries;
        }

        public virtual void SetAllUserFolderSelected(string szAllFolderName)
        {
            // Builds the sentinel selection with ID ulong.MaxValue. The filter methods treat it as
            // "All" only when szAllFolderName equals the localized All text.
            this.SetSelectedUserFolder(new CComboxItem(new ST_FILTERINFO(ulong.MaxValue, szAllFolderName)));
        }
        public virtual void SetSelectedUserFolder(CComboxItem stSelectedItem)
        {
            // Stores the item read by GetAllFilterElementsInfo and FilterAllElementID; one of the
            // two setters must run before either of those methods is called.
            m_stSelectedUserFolder = stSelectedItem;
        }
        /// <summary>
        /// コメントの変更.
        /// </summary>
        /// <param name="stItem"></param>
        /// <param name="szComment"></param>
        /// <returns></returns>
        public virtual UInt64 SetComment(ProfileDataListItem stItem, string szComment)
        {
            // Writes the comment to every element in the row type's array whose Id equals the
            // row's project ID, as both Title and label comment, and returns 0 in every case. Each
            // element is also cast directly to IReferenceLabelParameter, which throws
            // InvalidCastException for an element that does not implement it.
            UInt64 ulIDRet = 0;

            if (Project.Types.CamData == stItem.uProfileType)
            {
                foreach (IElement Elem in m_ElementlistCamData)
                {
                    Project.IOperateProfileData camData = (Project.IOperateProfileData)Elem;
                    Project.IReferenceLabelParameter referenceLabel = (Project.IReferenceLabelParameter)Elem;
                    if (null != camData && camData.Id == stItem.ulElementPrjID)
                    {
                        camData.Title = szComment;
                        referenceLabel.UpdateLabelComment(szComment);
                    }
                }
            }
            else if (Project.Types.RotaryCutter == stItem.uProfileType)
            {
                foreach (IElement Elem in m_ElementlistRotaryCutter)
                {
                    Project.IOperateProfileData camData = (Project.IOperateProfileData)Elem;
                    Project.IReferenceLabelParameter referenceLabel = (Project.IReferenceLabelParameter)Elem;
                    if (null != camData && camData.Id == stItem.ulElementPrjID)
                    {
                        camData.Title = szComment;
                        referenceLabel.UpdateLabelComment(szComment);
                    }
                }
            }
            return ulIDRet;
        }
        /// <summary>
        /// コメントを取得する.
        /// </summary>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <param name="EntityIF">Project要素のインターフェース</param>
        /// <returns></returns>
        /// <exception cref="ExceptionFromGetComment">What(メッセージ)</exception>
        private string GetComment(UInt32 uSpecElementType, Project.IOperateProfileData EntityIF)
        {
            // The comment column is the entity's Title, which SetComment writes; other types get
            // an empty string.
            string szComment = "";
            try
            {
                if ((Project.Types.CamData == uSpecElementType) || (Project.Types.RotaryCutter == uSpecElementType))
                {
                    szComment = EntityIF.Title;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return szComment;
        }

        /// <summary>
        /// Dispose処理.
        /// </summary>
        /// <returns></returns>
        public virtual void Dispose()
        {
            // Only suppresses finalization; no fields are released here.
            GC.SuppressFinalize(this);
        }

        protected UInt64 TransProjectIDtoTreeViewID(UInt64 ulProjectID)
        {
            // Maps a project element ID to its tree view element ID through the first
            // ProjectAndTreeViewBridge descendant of the Project root. It returns 0 when the root
            // or the bridge is missing, and callers such as GetGraphData treat 0 as no mapping.
            UInt64 ulTreeViewID = 0;
            EntityProvider entityProv = new EntityProvider();
            IRoot tempRoot = null;

            //projectルートの要素を取得する
            tempRoot = entityProv.FindRoot("Project");

            if (null == tempRoot)
            {
                return ulTreeViewID;
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge entBridge
                = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge)tempRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge);

            if (entBridge == null)
            {
                return ulTreeViewID;
            }

            ulTreeViewID = entBridge.GetTreeViewElementId(ulProjectID);

            return ulTreeViewID;
        }
        /// <summary>
        /// Tree上にジャンプ可能か確認する
        /// </summary>
        /// <param name="ulProjectID"></param>
        /// <returns></returns>
        public bool CanJump(UInt64 ulProjectID, uint uProfileType)
        {
            // The result depends only on whether FindElement returns an element for the ID; the
            // profile type does not affect it.
            bool bRet = false;

            EntityProvider entityProv = new EntityProvider();
            IElement pElement = entityProv.FindElement(ulProjectID);
            if (null != pElement)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// List<CComboxItem> m_lstUserFolderList.Clear();
        /// </summary>
        public void ClearUserFolderList()
        {
            // Empties the stored folders. The "All" entry is not affected, because
            // GetUserFolderList adds it on each call.
            m_lstUserFolderList.Clear();
        }

        /// <summary>
        /// Get All Element Id.
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        public bool GetAllElementID(out List<ST_ELEMENT_ID> lstElemId, out int lstElemNum)
        {
            // Flattens cam data elements, then rotary cutter elements, into ID records. Each
            // record holds the project ID, the tree view ID from the bridge, and the folder name
            // looked up by tree view ID, or an empty string when there is none. Null arrays and
            // null slots add no record. This is the first step of the paged path, followed by
            // SortAllElementID and FilterAllElementID.
            bool bRet = false;
            lstElemId = new List<ST_ELEMENT_ID>();
            lstElemId.Clear();
            lstElemNum = 0;

            try
            {
                ST_ELEMENT_ID stElemId = new ST_ELEMENT_ID();
                string szValue = "";
                var eleElementList = new List<IElement[]>();
                eleElementList.Add(m_ElementlistCamData);
                eleElementList.Add(m_ElementlistRotaryCutter);
                foreach (var innerList in eleElementList)
                {
                    if (null != innerList)
                    {
                        foreach (var item in innerList)
                        {
                            if (null == item)
                            {
                                continue;
                            }
                            stElemId.Clear();
                            stElemId.ulProjectId = item.ElemId;
                            stElemId.ulTreeViewId = TransProjectIDtoTreeViewID(stElemId.ulProjectId);
                            szValue = "";
                            if (m_DicUserFolder.TryGetValue(stElemId.ulTreeViewId, out szValue))
                            {
                                stElemId.szFolder = szValue;
                            }
                            else
                            {
                                stElemId.szFolder = "";
                            }
                            lstElemId.Add(stElemId);
                        }
                        lstElemNum += innerList.Count();
                    }
                }
                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return bRet;
        }

        /// <summary>
        /// Sort All Element Id By TreeView Id
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        public bool SortAllElementID(List<ST_ELEMENT_ID> lstElemId, List<UInt64> lstTreeId, out List<ST_ELEMENT_ID> lstSortedElemId)
        {
            // Reorders records to follow lstTreeId, using the same nested match as
            // GetAllFilterElementsInfo. Records whose tree view ID is absent are dropped, and a
            // repeated tree ID repeats its records. Example: records with tree IDs 7 and 9 and an
            // lstTreeId of 9, 7, 5 give 9 then 7.
            bool bRet = false;
            lstSortedElemId = new List<ST_ELEMENT_ID>();
            lstSortedElemId.Clear();

            try
            {
                foreach (UInt64 treeId in lstTreeId)
                {
                    foreach (var item in lstElemId)
                    {
                        if (treeId == item.ulTreeViewId)
                        {
                            lstSortedElemId.Add(item);
                        }
                    }
                }
                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return bRet;
        }

        /// <summary>
        /// Filter All Element Id By User Folder Name
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        public bool FilterAllElementID(List<ST_ELEMENT_ID> lstElemId, string szUserFolder, out List<ST_ELEMENT_ID> lstFilteredElemId)
        {
            // The "All" check reads the stored selection, not szUserFolder. When it holds, the
            // input list itself is returned, so later changes to either reference show in both.
            // Otherwise the method keeps, in their original order, the records whose folder equals
            // szUserFolder under ordinal string equality.
            bool bRet = false;
            lstFilteredElemId = new List<ST_ELEMENT_ID>();
            lstFilteredElemId.Clear();

            try
            {
                var All = m_StringTable.GetString(GXW3StringID.WC_STR_0_WCALL);// "All";

                if ((ulong.MaxValue == m_stSelectedUserFolder.stFilter.llElementID)
                    && (m_stSelectedUserFolder.stFilter.szFolderName.CompareTo(All) == 0))
                {
                    lstFilteredElemId = lstElemId;
                    bRet = true;
                    return bRet;
                }

                foreach (var item in lstElemId)
                {
                    if (item.szFolder == szUserFolder)
                    {
                        lstFilteredElemId.Add(item);
                    }
                }
                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return bRet;
        }

        /// <summary>
        /// Get Element Information List By Id List
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        public bool GetElementInfoFromIdList(List<ST_ELEMENT_ID> lstElemId, int iStartIndex, int iNum, out List<ProfileDataListItem> lstElementInfo, out int iElementInfoNum)
        {
            // Builds one row per ID, so the result keeps the full length of the ID list. Only rows
            // whose index runs from iStartIndex to iStartIndex + iNum - 1 get a graph and their
            // properties; the rest get the empty values from InitPropertyData and no bitmap.
            // Example: 20 IDs, start 5 and count 3 load rows 5, 6 and 7. Every ID must resolve to
            // an element, since the type is read before the range test.
            bool bRet = false;
            lstElementInfo = new List<ProfileDataListItem>();
            lstElementInfo.Clear();
            iElementInfoNum = 0;

            try
            {
                EntityProvider entityProv = new EntityProvider();
                Project.IOperateProfileData EntityIF = null;
                List<ProfileDataListItem> lstEntityInfo = new List<ProfileDataListItem>();
                lstEntityInfo.Clear();
                Bitmap bmpGraphData = null;

                UInt32 uSpecElementType;
                EntityProvider entityProvider = new EntityProvider();
                if (null != entityProvider)
                {
                    IRoot myEntity = entityProvider.FindRoot("Project");
                    if (null != myEntity)
                    {
                        UInt64 entID = myEntity.RootId;
                    }
                }

                for (int i = 0; i < lstElemId.Count; i++)
                {
                    EntityIF = (Project.IOperateProfileData)(entityProv.FindElement(lstElemId[i].ulProjectId));
                    uSpecElementType = EntityIF.Type;
                    ProfileDataListItem stItemInfo = new ProfileDataListItem();
                    stItemInfo.uProfileType = uSpecElementType;
                    stItemInfo.ulElementPrjID = EntityIF.ElemId;

                    // Range test: rows outside it are added as placeholders.
                    if ((i >= iStartIndex) && (i < iStartIndex + iNum))
                    {
                        using(var scope = EntityIF.GetRefCountObjectRetainScope())
                        {
                            // The interpolation method is read from the entity here and passed in,
                            // so GetGraphDataFromElementId works from the ID record and these
                            // arguments.
                            bRet = GetGraphDataFromElementId(lstElemId[i], uSpecElementType, EntityIF.GetInterpolationMethodAssign(), out bmpGraphData);
                            if (bRet)
                            {
                                stItemInfo.bmpGraph = bmpGraphData;
                            }
                            else
                            {
                                // Same gray placeholder as in GetSpecElementInfo, drawn on the
                                // blank bitmap that a false result leaves.
                                Graphics graph = Graphics.FromImage(bmpGraphData);

                                Pen pen_A = new Pen(Color.Black, 1);
                                SolidBrush pBrush = new SolidBrush(Color.Gray);
                                graph.DrawRectangle(pen_A, 0, 0, 160, 70);
                                graph.FillRectangle(pBrush, 1, 1, 159, 69);
                                stItemInfo.bmpGraph = bmpGraphData;

                                pBrush.Dispose();
                                pBrush = null;
                                pen_A.Dispose();
                                pen_A = null;
                                graph.Dispose();
                            }
                            GetPropertyData(i, EntityIF, stItemInfo);
                        }
                    }
                    else
                    {
                        // Rows outside the range keep an empty profile name, which
                        // GetGraphListFromIdList later uses to tell which rows still need loading.
                        InitPropertyData(stItemInfo);
                    }

                    lstEntityInfo.Add(stItemInfo);
                    iElementInfoNum++;

                }
                lstElementInfo = lstEntityInfo;
                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return bRet;
        }

        public CComboxItem GetSelectedUserFolder()
        {
            return m_stSelectedUserFolder;
        }

        public List<UInt64> GetNaviTreeIdList()
        {
            // Returns the stored list itself, so changes the caller makes alter the order
            // GetAllFilterElementsInfo uses.
            return m_ulSortedTreeIDAry;
        }

        /// <summary>
        /// Get Element Information List By Id List
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        public bool GetGraphListFromIdList(List<ST_ELEMENT_ID> lstElemId, int iStartIndex, int iNum, ref List<ProfileDataListItem> lstElementInfo)
        {
            // Fills rows of an existing list in place for one range, and lstElementInfo must line
            // up with lstElemId by index. The end index is clamped to the ID count: 12 IDs with
            // start 10 and count 5 process rows 10 and 11. Only rows whose profile name is still
            // empty are touched, and the method returns true once the loop ends.
            bool bRet = false;
            try
            {
                int endIndex = 0;
                if (iStartIndex + iNum < lstElemId.Count)
                {
                    endIndex = iStartIndex + iNum;
                }
                else
                {
                    endIndex = lstElemId.Count;
                }

                EntityProvider entityProv = new EntityProvider();
                List<Bitmap> lstGraphData = new List<Bitmap>();
                Project.IOperateProfileData EntityIF = null;
                Bitmap bmpGraphData = null;
                lstGraphData.Clear();
                for (int i = iStartIndex; i < endIndex; i++)
                {
                    bmpGraphData = null;
                    EntityIF = (Project.IOperateProfileData)(entityProv.FindElement(lstElemId[i].ulProjectId));

                    // A non-empty name marks a row already loaded by GetElementInfoFromIdList or
                    // an earlier call, so that row is skipped entirely.
                    if (string.IsNullOrEmpty(lstElementInfo[i].szProfileName))
                    {
                        using(var scope = EntityIF.GetRefCountObjectRetainScope())
                        {
                            GetPropertyData(i, EntityIF, lstElementInfo[i]);

                            // Properties are refreshed first. A row that already has a bitmap
                            // keeps it and skips graph drawing.
                            if (null != lstElementInfo[i].bmpGraph)
                            {
                                continue;
                            }
                            uint entType = EntityIF.Type;
                            bRet = GetGraphDataFromElementId(lstElemId[i], entType, EntityIF.GetInterpolationMethodAssign(), out bmpGraphData);
                            if (!bRet)
                            {
                                Graphics graph = Graphics.FromImage(bmpGraphData);
                                Pen pen_A = new Pen(Color.Black, 1);
                                SolidBrush pBrush = new SolidBrush(Color.Gray);
                                graph.DrawRectangle(pen_A, 0, 0, 160, 70);
                                graph.FillRectangle(pBrush, 1, 1, 159, 69);

                                pBrush.Dispose();
                                pBrush = null;
                                pen_A.Dispose();
                                pen_A = null;
                                graph.Dispose();
                            }
                            // Both outcomes assign the bitmap: either the drawn graph or the gray
                            // placeholder.
                            lstElementInfo[i].bmpGraph = bmpGraphData;
                        }
                    }
                }
                bmpGraphData = null;
                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            return bRet;
        }
        /// <summary>
        /// グラフ画像を取得する.
        /// </summary>
        /// <param name="stElemId">要素ID</param>
        /// <param name="uSpecElementType">指定要素のプロジェクト型</param>
        /// <param name="iInterpolationMethodAssign">補間方法</param>
        /// <param name="bmpGraphData">グラフ画像</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        private bool GetGraphDataFromElementId(ST_ELEMENT_ID stElemId, UInt32 uSpecElementType, int iInterpolationMethodAssign, out Bitmap bmpGraphData)
        {
            // Runs the same drawing steps as GetGraphData, driven by an ID record plus a type and
            // interpolation method passed in. The proxy is initialized with the record's project
            // ID, and no zero-ID check is made. The bitmap is assigned first, and a false result
            // leaves it blank.
            bool bRet = false;
            bmpGraphData = new Bitmap(GRAPH_MAX_WIDTH, GRAPH_MAX_HEIGHT);
            Graphics graph = Graphics.FromImage(bmpGraphData);

            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.Result result = 0;
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CamGraphData graphData = null;
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CProfileDataProxy pProfProx = null;

            try
            {
                if (Project.Types.CamData == uSpecElementType)
                {
                    EntityProvider entityProv = new EntityProvider();
                    IElement pElement = entityProv.FindElement(stElemId.ulTreeViewId);

                    string DataBaseDirPath = "";
                    const int WC_X1_Y1_GRAPH_MODE = 99;
                    pProfProx = new ProfileDataCalculator.CProfileDataProxy();
                    graphData = new ProfileDataCalculator.CamGraphData();
                    string szDLLFilePath = Assembly.GetExecutingAssembly().Location;
                    result = pProfProx.Initialize(stElemId.ulProjectId, DataBaseDirPath, WC_X1_Y1_GRAPH_MODE, szDLLFilePath);
                    if (ProfileDataCalculator.Result.WC_OK != result)
                    {
                        return false;
                    }
                    // Method codes map as in GetGraphData: 0 selects linear mode, 1 stiffness mode
                    // and 2 spline mode; any other value returns false.
                    switch (iInterpolationMethodAssign)
                    {
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_LINE:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_LINEAR_MODE);
                            break;
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SECTION:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_STIFFNESS_MODE);
                            break;
                        case (int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SPLINE:
                            pProfProx.CreateNewCamData((ushort)ProfileDataCalculator.EnumInterpolationMode.WC_SPLINE_MODE);
                            break;
                        default:
                            return bRet;
                    }
                    pProfProx.SetGraphSize(0, 0, GRAPH_MAX_HEIGHT, GRAPH_MAX_WIDTH);

                    int iVertex = 0;	// 表示形態(0:加速度,1:速度,2:位置)
                    if ((int)PROFILE_INTERPOLATION_METHOD.PROFILE_INTERPOLATION_METHOD_SPLINE == iInterpolationMethodAssign)
                    {
                        iVertex = 2;
                    }
                    else
                    {
                        iVertex = 0;
                    }
                    bool bSelect = true;
                    bool bGetList = pProfProx.GetListGraphData(ref graphData, iVertex, bSelect);
                    if (!bGetList)
                    {
                        return bRet;
                    }

                    Point pntBase = new Point(0, 0);
                    Point size = new Point(160, 70);
                    SetBasePoint(pntBase);
                    SetSize(size);
                    SetSrcollOffset(0, 0);
                    DrawScale(graph);
                    SetSrcollOffset(5, 21);

                    DrawGraphLine(graph, (int)LINE_TYPE.VELOCITY, GRAPH_LINE_WIDTH, ref graphData);
                    DrawGraphLine(graph, (int)LINE_TYPE.STROKE, GRAPH_LINE_WIDTH, ref graphData);

                    graph.Dispose();
                    graph = null;

                    pProfProx.Dispose();
                    pProfProx = null;

                    bRet = true;
                }
                else if (Project.Types.RotaryCutter == uSpecElementType)
                {
                    EntityProvider entityProv = new EntityProvider();
                    IElement pElement = entityProv.FindElement(stElemId.ulTreeViewId);

                    string DataBaseDirPath = "";
                    const int WC_X1_Y1_GRAPH_MODE = 123;
                    pProfProx = new ProfileDataCalculator.CProfileDataProxy();
                    graphData = new ProfileDataCalculator.CamGraphData();
                    string szDLLFilePath = Assembly.GetExecutingAssembly().Location;
                    result = pProfProx.Initialize(stElemId.ulProjectId, DataBaseDirPath, WC_X1_Y1_GRAPH_MODE, szDLLFilePath);
                    if (ProfileDataCalculator.Result.WC_OK != result)
                    {
                        return false;
                    }
                    // Rotary cutter data skips the interpolation choice, and MakeCamSplineData
                    // must succeed before graph data is read.
                    pProfProx.CreateNewRotaryCutterData();
                    bool bMake = pProfProx.MakeCamSplineData();
                    if (!bMake)
                    {
                        return bRet;
                    }
                    pProfProx.SetGraphSize(0, 0, GRAPH_MAX_HEIGHT, GRAPH_MAX_WIDTH);

                    int iVertex = 0;	// 表示形態(0:加速度,1:速度,2:位置)
                    bool bSelect = true;
                    bool bGetList = pProfProx.GetListGraphData(ref graphData, iVertex, bSelect);
                    if (!bGetList)
                    {
                        return bRet;
                    }

                    // Same frame setup as the cam data branch: the scale is drawn at offset 0 and
                    // the lines at offset -5,-21.
                    Point pntBase = new Point(0, 0);
                    Point size = new Point(160, 70);
                    SetBasePoint(pntBase);
                    SetSize(size);
                    SetSrcollOffset(0, 0);
                    DrawScale(graph);
                    SetSrcollOffset(5, 21);

                    DrawGraphLine(graph, (int)LINE_TYPE.VELOCITY, GRAPH_LINE_WIDTH, ref graphData);
                    DrawGraphLine(graph, (int)LINE_TYPE.STROKE, GRAPH_LINE_WIDTH, ref graphData);

                    graph.Dispose();
                    graph = null;

                    pProfProx.Dispose();
                    pProfProx = null;

                    bRet = true;
                }
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (null != graph)
                {
                    graph.Dispose();
                    graph = null;
                }
                if (null != pProfProx)
                {
                    pProfProx.Dispose();
                    pProfProx = null;
                }
            }
            return bRet;
        }

        /// <summary>
        /// グラフエリアのサイズを設定する.
        /// </summary>
        /// <param name="size">横、縦サイズ</param>
        public void SetSize(Point size)
        {
            // X holds the width and Y the height of the graph area; DrawScale and DrawGraphLine
            // both read it.
            m_GraphSize = size;
        }

        /// <summary>
        /// グラフ描画の基準点を設定する.
        /// </summary>
        /// <param name="pntBase">基準点</param>
        public void SetBasePoint(Point pntBase)
        {
            // Sets the top-left corner of the frame, which is also the upper clip bound for lines
            // in DrawGraphLine.
            m_pntBase = pntBase;
        }

        /// <summary>
        /// スクロールオフセットを設定する.
        /// </summary>
        /// <param name="x">横軸</param>
        /// <param name="y">縦軸</param>
        public void SetSrcollOffset(int x, int y)
        {
            // The stored offset is the negation of the arguments, so SetSrcollOffset(5, 21) moves
            // drawing 5 pixels left and 21 up when added with Point.Offset.
            m_pSrcollOffset.X = (-1) * x;
            m_pSrcollOffset.Y = (-1) * y;
        }

        /// <summary>
        /// Draws the grid and frame for the area set by SetBasePoint and SetSize, shifted by the
        /// scroll offset. Unless m_isSampleGraph is set, the area is first filled with the
        /// background color. Then come 35 light vertical lines splitting the width into 36 parts
        /// and 3 black lines at the quarters. Last come the black frame and, when bDrawMidline is
        /// true, a horizontal midline.
        /// </summary>
        public void DrawScale(Graphics graph, bool bDrawMidline = true)
        {
            Pen pen_A = new Pen(m_colorDefaultBorder, 1);
            Pen pen_B = new Pen(m_colorDefaultLine, 1);
            SolidBrush pBrushFill = new SolidBrush(m_colorDefaultBorder);
            Point ptStart, ptEnd;
            ptStart = new Point();
            ptEnd = new Point();
            if (!m_isSampleGraph)
            {
                SolidBrush pBrush = new SolidBrush(m_colorBackground);
                Rectangle rectBackground;
                rectBackground = new Rectangle(m_pntBase.X, m_pntBase.Y, m_GraphSize.X, m_GraphSize.Y);
                rectBackground.Offset(m_pSrcollOffset);    // スクロールオフセット設定

                graph.FillRectangle(pBrush, rectBackground);
                pBrush.Dispose();
                pBrush = null;
            }
            // Integer division places line i at width * i / 36. With a width of 160, i = 1 gives x
            // 4 and i = 18 gives x 80, so the spacing alternates between 4 and 5 pixels.
            for (int i = 1; i < 36; i++)
            {
                int lineposX = (m_GraphSize.X * i) / 36 + m_pntBase.X;
                ptStart.X = lineposX;
                ptStart.Y = m_pntBase.Y;
                ptEnd.X = lineposX;
                ptEnd.Y = (m_GraphSize.Y) + m_pntBase.Y;

                ptStart.Offset(m_pSrcollOffset);    // スクロールオフセット設定
                ptEnd.Offset(m_pSrcollOffset);    // スクロールオフセット設定

                graph.DrawLine(pen_B, ptStart, ptEnd);
            }
            // Quarter lines fall at width * i / 4, that is x 40, 80 and 120 for a width of 160.
            // They are drawn after the light grid, so they cover it at x 80.
            for (short i = 1; i < 4; i++)
            {
                int lineposX = (m_GraphSize.X * i) / 4 + m_pntBase.X;
                ptStart.X = lineposX;
                ptStart.Y = m_pntBase.Y;
                ptEnd.X = lineposX;
                ptEnd.Y = (m_GraphSize.Y) + m_pntBase.Y;

                // スクロールオフセット設定
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);

                graph.DrawLine(pen_A, ptStart, ptEnd);
            }
            //グラフ表示エリア枠線描画
            Rectangle stRect = new Rectangle(m_pntBase.X, m_pntBase.Y, m_GraphSize.X, m_GraphSize.Y);
            stRect.Offset(m_pSrcollOffset);    // スクロールオフセット設定
            graph.DrawRectangle(pen_A, stRect);
            if (bDrawMidline)
            {
                ptStart.X = m_pntBase.X;
                // The midline sits at height / 2, which is y 35 for a height of 70.
                ptStart.Y = (m_GraphSize.Y) / 2 + m_pntBase.Y;
                ptEnd.X = (m_GraphSize.X) + m_pntBase.X;
                ptEnd.Y = (m_GraphSize.Y) / 2 + m_pntBase.Y;

                // スクロールオフセット設定
                ptStart.Offset(m_pSrcollOffset);
                ptEnd.Offset(m_pSrcollOffset);

                graph.DrawLine(pen_A, ptStart, ptEnd);
            }
            pen_A.Dispose();
            pen_A = null;
            pen_B.Dispose();
            pen_B = null;
            pBrushFill.Dispose();
            pBrushFill = null;
        }

        /// <summary>
        /// グラフを描画する.
        /// </summary>
        /// <param name="graph">描画先</param>
        /// <param name="type">描画するグラフの種別</param>
        /// <param name="lineWidth">線の太さ</param>
        /// <param name="graphData"></param>
        public void DrawGraphLine(Graphics graph, int type, int lineWidth, ref Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CamGraphData graphData)
        {
            // Draws one polyline from the graph data segment by segment, clipping it vertically to
            // the area and shifting it by the scroll offset. Black doubles as the not-set marker.
            // A type other than STROKE or VELOCITY leaves the pen black and the points null, so
            // nothing is drawn. Nothing is drawn either for a width of 0 or null point data.
            Color penColor = Color.Black;
            Mileria.GXW3.Controller.Managed.ProfileDataCalculator.CamPoint[] point = null;
            switch (type)
            {
                case (int)LINE_TYPE.STROKE:
                    penColor = m_colorStroke;
                    point = graphData.stroke;
                    break;

                case (int)LINE_TYPE.VELOCITY:
                    penColor = m_colorVel;
                    point = graphData.vel;
                    break;
            }

            if (penColor != Color.Black && point != null && lineWidth != 0)
            {
                Pen pen = new Pen(penColor, lineWidth); //描画		

                // Each segment joins point i - 1 to point i, so fewer than two points draw
                // nothing.
                int count = point.Count();
                for (int i = 1; i < count; i++)
                {
                    Point line1 = new Point(point[i - 1].x, point[i - 1].y);
                    Point line2 = new Point(point[i].x, point[i].y);

                    //表示エリアスタートより小さい点を修正
                    if (line1.Y < m_pntBase.Y && line2.Y >= m_pntBase.Y)
                    {
                        // A segment crossing the top bound has its upper end moved onto the bound.
                        // A segment with both ends above the bound is not clamped here and is
                        // dropped by the check further down.
                        line1.Y = m_pntBase.Y;
                    }
                    if (line2.Y < m_pntBase.Y && line1.Y >= m_pntBase.Y)
                    {
                        line2.Y = m_pntBase.Y;
                    }

                    //表示エリアの終端より大きい点を修正
                    int nLimitPosy = m_pntBase.Y + m_GraphSize.Y - m_pSrcollOffset.Y; //計算
                    // Segments with both ends at or below the bound are dropped; otherwise any end
                    // below it is pulled up to it. Example: ends at y 95 and 50 become 91 and 50,
                    // then y 70 and 29 after the offset.
                    if (line1.Y < nLimitPosy || line2.Y < nLimitPosy)
                    {
                        if (line1.Y >= nLimitPosy)
                        {
                            line1.Y = nLimitPosy;
                        }
                        if (line2.Y >= nLimitPosy)
                        {
                            line2.Y = nLimitPosy;
                        }

                        // Points with X equal to 0 are not drawn, so any segment touching x 0
                        // before the offset is skipped.
                        if (line1.X != 0 && line2.X != 0 && line1.Y >= m_pntBase.Y && line2.Y >= m_pntBase.Y)
                        {
                            // スクロールオフセット設定
                            line1.Offset(m_pSrcollOffset);
                            line2.Offset(m_pSrcollOffset);

                            graph.DrawLine(pen, line1, line2);
                        }
                    }
                }
                pen.Dispose();
                pen = null;
            }
        }

        /// <summary>
        /// Printエレメントを設定する.
        /// </summary>
        /// <param name="PrintElementsInfo">要素プロパティのディクショナリ</param>
        /// <param name="ul_ElementsIDPrint"></param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="None">なし</exception>
        public bool PrintGetElementsInfo(out List<ProfileDataListItem> PrintElementsInfo, List<UInt64> ul_ElementsIDPrint)
        {
            // Builds complete rows, graph included, for the given project IDs in the given order,
            // with no folder filtering or tree ordering; every ID must resolve to an element. It
            // returns true after the loop whatever the individual graph results, which only switch
            // a row to the gray placeholder.
            bool bRet = false;

            List<ProfileDataListItem> lstEntityInfo = new List<ProfileDataListItem>();
            EntityProvider entityProv = new EntityProvider();
            if (null != entityProv)
            {
                IRoot myEntity = entityProv.FindRoot("Project");
                if (null != myEntity)
                {
                    UInt64 entID = myEntity.RootId;
                }
            }

            for (int i = 0; i < ul_ElementsIDPrint.Count; i++)
            {
                Project.IOperateProfileData EntityIF = (Project.IOperateProfileData)(entityProv.FindElement(ul_ElementsIDPrint[i]));

                using(var scope = EntityIF.GetRefCountObjectRetainScope())
                {                  
                    ProfileDataListItem stItemInfo = new ProfileDataListItem();
                    stItemInfo.uProfileType = EntityIF.Type;
                    stItemInfo.ulElementPrjID = EntityIF.ElemId;
                    Bitmap bmpGraphData = null;
                    bRet = GetGraphData(EntityIF, out bmpGraphData);
                    if (bRet)
                    {
                        stItemInfo.bmpGraph = bmpGraphData;
                    }
                    else
                    {
                        Graphics graph = Graphics.FromImage(bmpGraphData);
                        Pen pen_A = new Pen(Color.Black, 1);
                        SolidBrush pBrush = new SolidBrush(Color.Gray);
                        graph.DrawRectangle(pen_A, 0, 0, 160, 70);
                        graph.FillRectangle(pBrush, 1, 1, 159, 69);
                        stItemInfo.bmpGraph = bmpGraphData;
                        pBrush.Dispose();
                        pBrush = null;
                        pen_A.Dispose();
                        pen_A = null;
                        graph.Dispose();
                    }
                    stItemInfo.szProfileName = GetProfileName(i, EntityIF.Type, EntityIF.Name, EntityIF);
                    stItemInfo.szMethod = GetSetMethod(i, EntityIF.Type, EntityIF.GetInterpolationMethodAssign(), EntityIF);
                    stItemInfo.szTrackNo = GetTrackNo(i, EntityIF.Type, EntityIF);
                    stItemInfo.szResolution = GetResolution(i, EntityIF.Type, EntityIF.GetResolve(), EntityIF);
                    stItemInfo.szComment = GetComment(EntityIF.Type, EntityIF);
                    int profileId = EntityIF.GetProfileID();
                    stItemInfo.szProfileID = string.Format("{0}", profileId);
                    var elementId = TransProjectIDtoTreeViewID(EntityIF.ElemId);
                    stItemInfo.ulTreeViewID = elementId;
                    stItemInfo.ulElementParentID = EntityIF.Parent.ElemId;
                    string szUserFolder = "";
                    if (m_DicUserFolder.TryGetValue(elementId, out szUserFolder))
                    {
                        stItemInfo.szParent = szUserFolder;
                    }
                    else
                    {
                        stItemInfo.szParent = "";
                    }
                    int iStatus = EntityIF.GetPeriodic();
                    stItemInfo.szRepOper = (1 == iStatus) ? (m_StatusItemTbl[1].szText) : (m_StatusItemTbl[0].szText);
                    int iCoordinatesStatusInput = EntityIF.GetInputAbsolute();
                    stItemInfo.szInAbsCoord = (1 == iCoordinatesStatusInput) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);
                    int iCoordinatesStatusOut = EntityIF.GetOutputAbsolute();
                    stItemInfo.szOutAbsCoord = (1 == iCoordinatesStatusOut) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);

                    lstEntityInfo.Add(stItemInfo);
                }
            }
            PrintElementsInfo = lstEntityInfo;
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// 解析Camデータの各プロパティを取得する.
        /// </summary>
        /// <param name="iIndex">選択行</param>
        /// <param name="EntityIF">Project要素のインターフェース</param>
        /// <param name="stItemInfo">要素プロパティのディクショナリ</param>
        /// <returns>正常：true、異常：false</returns>
        /// <exception cref="ExceptionFromGetPropertyData">What(メッセージ)</exception>
        public bool GetPropertyData(int iIndex, Project.IOperateProfileData EntityIF, ProfileDataListItem stItemInfo)
        {
            // Fills the text and ID fields of an existing row in place from the entity, the same
            // way GetSpecElementInfo does, and leaves bmpGraph untouched. It returns true on
            // success; exceptions from the entity reach the caller.
            bool bRet = false;
            try
            {
                stItemInfo.szProfileName = GetProfileName(iIndex, EntityIF.Type, EntityIF.Name, EntityIF);
                stItemInfo.szMethod = GetSetMethod(iIndex, EntityIF.Type, EntityIF.GetInterpolationMethodAssign(), EntityIF);
                stItemInfo.szTrackNo = GetTrackNo(iIndex, EntityIF.Type, EntityIF);
                stItemInfo.szResolution = GetResolution(iIndex, EntityIF.Type, EntityIF.GetResolve(), EntityIF);
                stItemInfo.szComment = GetComment(EntityIF.Type, EntityIF);
                int profileId = EntityIF.GetProfileID();
                stItemInfo.szProfileID = string.Format("{0}", profileId);
                var elementId = TransProjectIDtoTreeViewID(EntityIF.ElemId);
                stItemInfo.ulTreeViewID = elementId;
                stItemInfo.ulElementParentID = EntityIF.Parent.ElemId;
                string szUserFolder = "";
                if (m_DicUserFolder.TryGetValue(elementId, out szUserFolder))
                {
                    stItemInfo.szParent = szUserFolder;
                }
                else
                {
                    stItemInfo.szParent = "";
                }
                int iStatus = EntityIF.GetPeriodic();
                stItemInfo.szRepOper = (1 == iStatus) ? (m_StatusItemTbl[1].szText) : (m_StatusItemTbl[0].szText);
                int iCoordinatesStatusInput = EntityIF.GetInputAbsolute();
                stItemInfo.szInAbsCoord = (1 == iCoordinatesStatusInput) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);
                int iCoordinatesStatusOut = EntityIF.GetOutputAbsolute();
                stItemInfo.szOutAbsCoord = (1 == iCoordinatesStatusOut) ? (m_CoordinatesStatusItemTbl[1].szText) : (m_CoordinatesStatusItemTbl[0].szText);
                stItemInfo.iDataAccessType = EntityIF.GetDataAccessType();

                bRet = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return bRet;
        }

        public void InitPropertyData(ProfileDataListItem stItemInfo)
        {
            // Resets a row to the not-yet-loaded state: empty strings, zero IDs and editable
            // access. GetGraphListFromIdList finds such rows by their empty profile name.
            stItemInfo.szProfileName = "";
            stItemInfo.szMethod = "";
            stItemInfo.szTrackNo = "";
            stItemInfo.szResolution = "";
            stItemInfo.szComment = "";
            stItemInfo.szProfileID = "";
            stItemInfo.ulTreeViewID = 0;
            stItemInfo.ulElementParentID = 0;
            stItemInfo.szParent = "";
            stItemInfo.szRepOper = "";
            stItemInfo.szInAbsCoord = "";
            stItemInfo.szOutAbsCoord = "";
            stItemInfo.iDataAccessType = Project.PrjAccessPermission.DataAccessEditable;
        }

        public bool GetOneProfileData(UInt64 ullElementID, ProfileDataListItem profileData)
        {
            // Refreshes a single row from the element with the given ID. It returns false when no
            // element is found and otherwise the result of GetPropertyData; the bitmap is not
            // redrawn.
            bool bRet = true;
            Project.IOperateProfileData EntityIF = GetProjectElement(ullElementID);
            if (null == EntityIF)
            {
                bRet = false;
            }
            else
            {
                bRet = GetPropertyData(0, EntityIF, profileData);
            }
            return bRet;
        }

        public Project.IOperateProfileData GetProjectElement(UInt64 ullElementID)
        {
            // Looks up the ID and casts the result to the profile data interface. A null lookup
            // result stays null, which GetOneProfileData checks, while a found element that does
            // not implement the interface throws InvalidCastException.
            using(EntityProvider entityProv = new EntityProvider())
            {
                return (Project.IOperateProfileData)(entityProv.FindElement(ullElementID));
            }
        }
    }
}
