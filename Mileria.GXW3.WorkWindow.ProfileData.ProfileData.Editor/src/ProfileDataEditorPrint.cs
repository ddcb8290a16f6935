/*
 * Prints cam or rotary-cutter profile data through a caller-supplied print document.
 * ProfileDataEditorPrint.Initialize picks one sub-editor print control by profile type and
 * interpolation method and stores it in m_ctrlActive, so it must run before GetPrintDocument.
 * GetPrintDocument then builds a new PrintDocument whose event handlers print a graph page through
 * the active control and relay grid pages to that control's own PrintDocument by calling its
 * protected On* methods through reflection. strOriginalHeadder is shared state: the handlers
 * switch it between graph and detail header strings, and OnRequestOriginalHeader hands it to the
 * caller's document. OptionPrint reads the list, graph and detail print flags from the project
 * once, when it is constructed, and CAM_LISTHEADER_ITEM holds one header column's name, width and
 * value.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed;
using System.Drawing.Printing;
using System.Reflection;

using Model                     = Mileria.GXW3.Entity.Managed.Base;
using Entity                    = Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// Owns the sub-editor print control chosen by Initialize and assembles the print job that
    /// drives it.
    /// </summary>
    public class ProfileDataEditorPrint : UserControl
    {
        #region メンバー変数定義

        /// <summary>
        /// Each Initialize call creates at most one of these four and points m_ctrlActive at it;
        /// Dispose and Terminate act on each one that is non-null.
        /// </summary>
        protected CamLineInterpolationEditorPrint           m_ctrlCamLine           = null;             // カムデータ（直線補間）編集用コントロール
        protected CamSectionInterpolationEditorPrint        m_ctrlCamSection        = null;             // カムデータ（有効長補間）編集用コントロール
        protected CamSplineInterpolationEditorPrint         m_ctrlCamSpline         = null;             // カムデータ（スプライン補間）編集用コントロール
        protected RotCutterEditorPrint                      m_ctrlRotCutter         = null;             // 回転カッター編集用コントロール

        /// <summary>
        /// The string table is created with the control and supplies every header text used below.
        /// </summary>
        private StringTable m_resourceControllerPathDataPrint = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// Header text for the page being printed; STR_CP4007 is used while a graph page is pending
        /// and STR_CP4008 for detail pages.
        /// </summary>
        protected string strOriginalHeadder = "";
        /// <summary>
        /// PrintPage starts another track while m_iTrackIdx is below this list's count; with the
        /// list left empty as constructed, 0 &lt; 0 is false and the job ends after the first
        /// track.
        /// </summary>
        private List<ulong> m_listTrackElementID = null;
        private int m_iTrackIdx = 0;

        /// <summary>
        /// Stays null until Initialize matches a supported case; GetPrintDocument dereferences it,
        /// so a null here ends in its catch block and a null return.
        /// </summary>
        protected ISubEditorPrint                           m_ctrlActive            = null;             // 編集制御対象コントロール
        protected string                                    m_szHeaderText          = "";               // 表示するヘッダ文字列

        /// <summary>
        /// Set by OnCancel.
        /// </summary>
        protected bool                                      m_bCancel               = false;

        /// <summary>
        /// The caller's document; GetPrintDocument unsubscribes from the previous one before
        /// subscribing to a new one.
        /// </summary>
        protected IPrintDocument m_mucPrintDocument = null;
        /// <summary>
        /// Built in the constructor, so the print flags reflect the project settings at that
        /// moment.
        /// </summary>
        OptionPrint m_optPrint = null;

        /// <summary>
        /// False while the graph page of the current track is still to be printed.
        /// </summary>
        private bool m_bIsGraphPrintDone = false;

        #endregion

        #region メソッド

        #region 構築

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ProfileDataEditorPrint()
        {
            // OptionPrint reads the project print settings here, once per instance.
            m_optPrint = new OptionPrint();
            m_listTrackElementID = new List<ulong>();
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~ProfileDataEditorPrint()
        {
            // The finalizer forwards to Terminate; after Dispose has nulled the sub-controls,
            // Terminate finds none and returns -1.
            Terminate();
        }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        /// <param name="disposing">マネージ リソースとネイティブ リソースの両方を破棄する場合は true、マネージ リソースのみを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Sub-controls are disposed only on an explicit Dispose, not from the finalizer path.
            if (disposing)
            {
                #region メンバー変数開放

                if (m_ctrlCamSpline != null) { m_ctrlCamSpline.Dispose(); m_ctrlCamSpline = null; }
                if (m_ctrlCamLine != null) { m_ctrlCamLine.Dispose(); m_ctrlCamLine = null; }
                if (m_ctrlCamSection != null) { m_ctrlCamSection.Dispose(); m_ctrlCamSection = null; }
                if (m_ctrlRotCutter != null) { m_ctrlRotCutter.Dispose(); m_ctrlRotCutter = null; }

                #endregion
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="ullElementID">対象とする要素の要素ＩＤ。</param>
        /// <param name="iProfileType">プロファイルのタイプ</param>
        /// <param name="iInterPolationMethod">補間方法</param>
        /// <returns>初期化した場合は true。</returns>
        public bool Initialize(ulong ullElementID, int iProfileType, int iInterPolationMethod)
        {
            bool bRet = false;
            // Yields 0 when the project root or the tree-view bridge cannot be found.
            ulong ullTreeViewElementID = ConvProjectID2TreeViewID(ullElementID);

            // Profile type 99 selects a cam control by interpolation method (0 line, 1 section, 2
            // spline); any other method creates nothing, so on a first call m_ctrlActive stays
            // null and the result is false.
            if (iProfileType == 99)
            {
                m_szHeaderText = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4003);

                switch (iInterPolationMethod)
                {
                    case 2:
                        m_ctrlCamSpline = new CamSplineInterpolationEditorPrint();
                        m_ctrlActive = m_ctrlCamSpline;
                        break;

                    case 1:
                        m_ctrlCamSection = new CamSectionInterpolationEditorPrint();
                        m_ctrlActive = m_ctrlCamSection;
                        break;

                    case 0:
                        m_ctrlCamLine = new CamLineInterpolationEditorPrint();
                        m_ctrlActive = m_ctrlCamLine;
                        break;
                }

                if (m_ctrlActive != null)
                {
                    // The sub-control receives both the project and the tree-view IDs.
                    bRet = m_ctrlActive.InitializeCtrl(ullElementID, ullTreeViewElementID, 99);
                }
            }
            else if (iProfileType == 123)
            {
                // Profile type 123 always creates the rotary cutter control, whatever the
                // interpolation method.
                m_szHeaderText = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4004);

                m_ctrlRotCutter = new RotCutterEditorPrint();
                m_ctrlActive = m_ctrlRotCutter;
                bRet = m_ctrlActive.InitializeCtrl(ullElementID, ullTreeViewElementID, 123);
            }

            // False for any profile type other than 99 or 123.
            return bRet;
        }

        #endregion

        #region 印刷

        /// <summary>
        /// Returns a new PrintDocument that relays to the active control, or null when the control
        /// reports no graph data or setup throws.
        /// </summary>
        public PrintDocument GetPrintDocument(IPrintDocument mucPrintDocument)
        {
            // Unhooking first keeps a document from a previous call from still calling this
            // control's handlers.
            if (this.m_mucPrintDocument != null)
            {
                this.m_mucPrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
                this.m_mucPrintDocument.Cancel -= new CancelEventHandler(OnCancel);
            }
            this.m_mucPrintDocument = mucPrintDocument;
            if (this.m_mucPrintDocument != null)
            {
                this.m_mucPrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
                this.m_mucPrintDocument.Cancel += new CancelEventHandler(OnCancel);
            }

            MethodInfo ciOnBeginPrint = null;
            MethodInfo ciOnEndPrint = null;
            MethodInfo ciOnPrintPage = null;
            MethodInfo ciOnQueryPageSettings = null;
            Type printDocumentType = typeof(PrintDocument);
            // OnBeginPrint, OnEndPrint, OnPrintPage and OnQueryPageSettings are protected in
            // PrintDocument, so reflection is the only way to raise the grid document's events and
            // run its paging logic inside this document's print loop.
            ciOnBeginPrint = printDocumentType.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            ciOnEndPrint = printDocumentType.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs) }, null);
            ciOnPrintPage = printDocumentType.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintPageEventArgs) }, null);
            ciOnQueryPageSettings = printDocumentType.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(QueryPageSettingsEventArgs) }, null);

            // Carries cancel state between handlers; BeginPrint replaces it with the real event
            // arguments.
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            // Captured by every handler; null before BeginPrint and again after the last page has
            // ended the grid document.
            PrintDocument pdActive = null;
            PrintDocument document = new PrintDocument();
            try
            {
                // Sets the header before printing starts; BeginPrint repeats the same choice so
                // each print run of this document starts with the correct header.
                if (m_optPrint.IsPrintGraph)
                {
                    strOriginalHeadder = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4007);
                }
                else //グラフ出力分けない場合は最初から詳細一覧印刷
                {
                    strOriginalHeadder = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4008);
                }

                if (m_optPrint.IsPrintDetail)
                {
                    // Detail data is fetched once here, before any page event.
                    m_ctrlActive.GetDetailData();
                }

                document.BeginPrint += delegate(object sender, PrintEventArgs e)
                {
                    m_bIsGraphPrintDone = false;
                    strOriginalHeadder = m_optPrint.IsPrintGraph
                        ? m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4007)
                        : m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4008);
                    // The casts below require the supplied IPrintDocument to also be a
                    // PrintDocument; the grid document takes its page settings, name, origin,
                    // controller and printer from it.
                    pdActive = m_ctrlActive.GetFlexGridPrintDocument();
                    pdActive.DefaultPageSettings = ((PrintDocument)mucPrintDocument).DefaultPageSettings;
                    pdActive.DocumentName = ((PrintDocument)mucPrintDocument).DocumentName;
                    pdActive.OriginAtMargins = ((PrintDocument)mucPrintDocument).OriginAtMargins;
                    // Sharing the controller makes the grid document render to the same target,
                    // such as a preview or a printer, as the caller's document.
                    pdActive.PrintController = ((PrintDocument)mucPrintDocument).PrintController;
                    pdActive.PrinterSettings = ((PrintDocument)mucPrintDocument).PrinterSettings;

                    ciOnBeginPrint.Invoke(pdActive, new object[] { e });
                    // Saved so later OnBeginPrint and OnEndPrint calls on the grid document reuse
                    // these arguments.
                    eLastPrintEventArgs = e;
                };
                document.EndPrint += delegate(object sender, PrintEventArgs e)
                {
                    // Skipped when the final PrintPage has already ended the grid document and
                    // cleared pdActive.
                    if (pdActive != null)
                    {
                        ciOnEndPrint.Invoke(pdActive, new object[] { e });
                    }
                };
                // Trace with graph and detail both on: page 1 draws the graph and sets
                // HasMorePages; pages 2 and on are grid pages until the grid reports no more. With
                // graph off the flag is set at once, so every page is a grid page.
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    if (pdActive != null)
                    {
                        //グラフ印刷を行わない場合は最初からグラフ印刷済みの設定とする
                        if (m_optPrint.IsPrintGraph == false)
                        {
                            m_bIsGraphPrintDone = true;
                        }

                        //グラフを描画
                        if (m_bIsGraphPrintDone == false)
                        {
                            // Draws the profile header and graph onto this page, then copies the
                            // page's cancel state into the saved arguments.
                            m_ctrlActive.PrintGraph(e, eLastPrintEventArgs);
                            eLastPrintEventArgs.Cancel = e.Cancel;
                            // A graph page is followed by detail pages only when the detail option
                            // is set; otherwise this page is the last.
                            e.HasMorePages = m_optPrint.IsPrintDetail ? true : false;

                            if (e.HasMorePages == true)
                            {
                                strOriginalHeadder = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4008);
                            }
                            m_bIsGraphPrintDone = true;
                        }
                        else //一覧を書く
                        {
                            // The grid document's OnPrintPage decides e.HasMorePages according to
                            // its own pagination.
                            pdActive = m_ctrlActive.GetFlexGridPrintDocument();
                            ciOnPrintPage.Invoke(pdActive, new object[] { e });
                            eLastPrintEventArgs.Cancel = e.Cancel;
                        }

                        //印刷終了
                        if (e.Cancel == false && e.HasMorePages == false)
                        {
                            //アウトライン印刷にて他の軌跡印刷がある場合
                            if (m_iTrackIdx < m_listTrackElementID.Count())
                            {
                                //次の軌跡印刷を行う
                                e.HasMorePages = true;

                                // A following track restarts with the graph header when graph
                                // printing is on, otherwise with the detail header.
                                if (m_optPrint.IsPrintGraph == false)
                                {
                                    strOriginalHeadder = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4008);
                                }
                                else
                                {
                                    strOriginalHeadder = m_resourceControllerPathDataPrint.GetString(GXW3StringID.STR_CP4007);
                                }

                                pdActive = m_ctrlActive.GetFlexGridPrintDocument();
                                // Restarts the grid document for the next track and copies any
                                // cancel it sets back to the page event.
                                ciOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                e.Cancel = eLastPrintEventArgs.Cancel;

                                // Makes the next track begin with its graph page again.
                                m_bIsGraphPrintDone = false;
                            }
                            else
                            {
                                // Ends the grid document here and clears pdActive so the
                                // document's EndPrint does not end it a second time.
                                ciOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                e.Cancel = eLastPrintEventArgs.Cancel;

                                pdActive = null;
                            }
                        }
                    }
                };
                // Lets the grid document adjust the page settings of each page it prints.
                document.QueryPageSettings += new QueryPageSettingsEventHandler( delegate(object sender, QueryPageSettingsEventArgs e)
                {
                    if (pdActive != null)
                    {
                        ciOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                    }
                });

                //空印刷（グラフ無し）の場合は、印刷全体が空印刷扱いとする
                if (m_ctrlActive.IsHasGraphData() == false)
                {
                    // With no graph data the caller's document is told to skip the whole job, and
                    // no document is returned; pdActive is normally still null here because
                    // BeginPrint has not run yet.
                    SkipPrintMessageInfo skipPrintMessageInfo = null;
                    skipPrintMessageInfo = new SkipPrintMessageInfo();
                    skipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.NONE_PRINTING;
                    this.m_mucPrintDocument.SkipPrintMessageInfo = skipPrintMessageInfo;

                    if (pdActive != null)
                    {
                        pdActive.Dispose();
                        pdActive = null;
                    }
                    document.Dispose();
                    return null;
                }                
            }
            catch
            {
                // Any setup exception, including a null m_ctrlActive, disposes the document and
                // leads to a null return.
                document.Dispose();
                document = null;
            }
            return document;
        }

        #endregion

        #region 終了

        /// <summary>
        /// メンバー変数の開放などを行います。
        /// </summary>
        /// <returns>成功した場合は 0、それ以外はゼロ以外。</returns>
        public int Terminate()
        {
            // Returns -1 when no sub-control exists; otherwise the result of the last non-null one
            // in the order spline, section, line, rotary cutter.
            int iRet = -1;

            if (m_ctrlCamSpline != null)
            {
                iRet = m_ctrlCamSpline.Terminate();
            }

            if (m_ctrlCamSection != null)
            {
                iRet = m_ctrlCamSection.Terminate();
            }

            if (m_ctrlCamLine != null)
            {
                iRet = m_ctrlCamLine.Terminate();
            }

            if (m_ctrlRotCutter != null)
            {
                iRet = m_ctrlRotCutter.Terminate();
            }

            return iRet;
        }

        #endregion

        #endregion

        #region イベント

        /// <summary>
        /// Appends whatever header is current when the caller's document raises the event.
        /// </summary>
        void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            e.szOriginalHeader.Add(strOriginalHeadder);
        }

        protected void OnCancel()
        {
            this.m_bCancel = true;
        }


        #endregion

        ///////////////////////////////////////////////////////////
        private ulong ConvProjectID2TreeViewID(ulong ulProjectID)
        {
            // 0 is returned unless both the project root and its tree-view bridge are found.
            ulong ulRet = 0;

            EntityProvider entityProvier = new EntityProvider();
            Entity.Managed.Framework.IRoot root = entityProvier.FindRoot("Project");

            if (root != null)
            {
                Model.ProjectInfo.TreeView.IProjectAndTreeViewBridge bridge =
                    (Model.ProjectInfo.TreeView.IProjectAndTreeViewBridge)root.FindFirstDescendant(Model.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge);

                if (bridge != null)
                {
                    ulRet = bridge.GetTreeViewElementId(ulProjectID);
                }
            }

            return ulRet;
        }

    }

    public class CamLineInterpolationEditorPrint : CamLineInterpolationEditor, ISubEditorPrint
    {
        /// <summary>
        /// Passes true to the base editor's constructor.
        /// </summary>
        public CamLineInterpolationEditorPrint()
            :base(/*isEnglish*/true)
        {
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="ullElementID">対象とする要素の要素ＩＤ。</param>
        /// <param name="iProfileType">プロファイルのタイプ</param>
        /// <returns>初期化に成功した場合は true、それ以外は false。</returns>
        public bool InitializeCtrl(ulong ullElementID, ulong ullTreeViewID, int iProfileType)
        {
            // Stored before initializing because PrintGraph passes it to the list header; the
            // tree-view ID is given for two of the base parameters.
            this.m_iProfileType = iProfileType;
            return this.Initialize(ullElementID, ullTreeViewID, ullTreeViewID, iProfileType);
        }

        public void PrintGraph(PrintPageEventArgs pageEventArgs, PrintEventArgs printEventArgs)
        {
            // Filled from the element's title and name, the input type, the cycle limits and the
            // point count, then drawn as a header above the graph.
            CAM_PROFILE_INFO profileInfo = new CAM_PROFILE_INFO();

            #region プロファイル情報セット
            try
            {
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    Entity.Managed.Framework.IElement elem = entityProvider.FindElement(this.m_ullElementID);

                    // The element must implement IOperateProfileData; a failed lookup or cast
                    // throws, and the exception passes on to the print loop.
                    profileInfo.szComment = ((Model.ProjectInfo.Project.IOperateProfileData)elem).Title;
                    profileInfo.szName = ((Model.ProjectInfo.Project.IOperateProfileData)elem).Name;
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

            profileInfo.szInputType = this.GetInputTypeString();

            double dMax       = 0.0F;           // カム曲線出力の最大値を取得します。
            double dMin       = 0.0F;           // カム曲線出力の最小値を取得します。
            double dCycle     = 0.0F;           // カム１周期距離を取得します。
            ushort usCount    = 0;              // 1サイクル間の分割数を取得します。
            string sName      = string.Empty;   // カム１周期距離の単位名を取得します。

            this.m_dataAccessor.Get1CycleValue(ref dCycle, ref usCount, ref sName);
            // A unit suffix is built from STR_CP1005 only when a unit name exists; an empty name
            // leaves the maximum and minimum with no unit.
            string sUnit = ("" != sName) ? string.Format(CamLineInterpolationEditor.m_resourceController.GetString(GXW3StringID.STR_CP1005), sName) : "";
            this.m_dataAccessor.Get1CycleLimit(ref dMax, ref dMin);

            // The same format string applies to both limits; for example, a format of {0:F1} with
            // dMax 360 gives "360.0" followed by the suffix.
            string szFormat = this.m_InOutUnit.Get1CycleFormat();
            profileInfo.szMaxValue = String.Format(szFormat, dMax) + sUnit;
            profileInfo.szMinValue = String.Format(szFormat, dMin) + sUnit;

            int iCount = 0;

            iCount = this.m_dataAccessor.GetPositionAryCount();

            // Resolution is the position array's element count as text, for example 360 points
            // gives "360".
            profileInfo.szResolution = iCount.ToString();
            profileInfo.dStartPoint = 0.0F;
            #endregion

            // The drawer writes to the page's Graphics; the graph is drawn after the list header,
            // with both arguments 0.
            PrintCamDrawer camPrintDrawer = new PrintCamDrawer(this.m_dataAccessor, m_InOutUnit, pageEventArgs, printEventArgs);
            camPrintDrawer.PrintListHeader(this.m_iProfileType, profileInfo);
            camPrintDrawer.PrintGraph(0, 0);
        }

        public PrintDocument GetFlexGridPrintDocument()
        {
            return this.objFlexGridData.GetFlexGridPrintDocument();
        }
        /// <summary>
        /// This control needs no preloaded detail data, and IsHasGraphData returns true, so
        /// GetPrintDocument never takes its skip path for it.
        /// </summary>
        public void GetDetailData()
        {
            //nothing to do
        }
        public bool IsHasGraphData()
        {
            return true;
        }
    }

    /// <summary>
    /// 印刷設定データ取得用
    /// </summary>
    class OptionPrint
    {
        /// <summary>
        /// Filled only when GetOptionPrintInfo receives a non-zero element ID; the constructor
        /// passes none, so it stays null.
        /// </summary>
        private List<ulong> m_listTrackId = null;

        #region プロパティ

        public bool IsPrintList
        {
            get { return m_bPrintList; }
        }

        public bool IsPrintGraph
        {
            get { return m_bPrintGraph; }
        }

        public bool IsPrintDetail
        {
            get { return m_bPrintDetail; }
        }

        #endregion

        /// <summary>
        /// All three flags stay false when the project root or its print data is not found.
        /// </summary>
        private bool m_bPrintList;
        private bool m_bPrintGraph;
        private bool m_bPrintDetail;

        #region メソッド

        public OptionPrint()
        {
            // Called without an element ID, so only the three flags are read.
            GetOptionPrintInfo();
        }

        /// <summary>
        /// 印刷のオプション設定情報を取得
        /// </summary>
        /// <param name="ulElementId">子データの場合は指定しない（０）</param>
        private bool GetOptionPrintInfo(ulong ulElementId = 0UL)
        {
            // True only when the project's profile print data was found; the constructor ignores
            // this result.
            bool bRet = false;

            try
            {
                Entity.Managed.Framework.IRoot root = (new EntityProvider()).FindRoot("Project");
                if (root != null)
                {
                    //印刷情報取得
                    Model.ProjectInfo.Print.IPrintDataProfileData dataPrint = (Model.ProjectInfo.Print.IPrintDataProfileData)root.FindFirstDescendant(Model.ProjectInfo.Print.Types.PrintDataProfileData);

                    if (dataPrint != null)
                    {
                        m_bPrintList   = dataPrint.PrintList;
                        m_bPrintDetail = dataPrint.PrintDetail;
                        m_bPrintGraph  = dataPrint.PrintGraph;

                        if (ulElementId != 0UL)
                        {
                            // Only for a non-zero element ID is that element's track list
                            // requested.
                            dataPrint.GetPrintTrackItemInfo(ulElementId, out m_listTrackId);
                        }

                        bRet = true;
                    }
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

            return bRet;
        }
        #endregion

    }

    /// <summary>
    /// 印刷ヘッダー項目構造体
    /// </summary>
    public struct CAM_LISTHEADER_ITEM
    {
        public int iWidth;
        public string szColName;
        public string szValue;

        /// <summary>
        /// Sets the column name and width and leaves the value empty.
        /// </summary>
        public CAM_LISTHEADER_ITEM(string szString, int iWidth)
        {
            this.szColName = szString;
            this.iWidth = iWidth;
            this.szValue = "";
        }

        /// <summary>
        /// Sets only the column name; the width becomes -1 and the value empty.
        /// </summary>
        public CAM_LISTHEADER_ITEM(string szString)
        {
            this.szColName = szString;
            this.iWidth = -1;
            this.szValue = "";
        }
    }
}
