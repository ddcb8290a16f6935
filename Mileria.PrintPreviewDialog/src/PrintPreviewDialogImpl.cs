using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Windows.Forms.Design;

using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

namespace Mileria.PrintPreviewDialog
{
    #region 【Mileria.PrintPreviewDialog.PrintPreviewDialogImpl】

    /// <summary>
    /// supports implement for Mileria.PrintPreviewDialog.PrintPreviewDialog
    /// </summary>
    internal class PrintPreviewDialogImpl : UltraPrintPreviewDialog
    {
        #region 【Member Variables】

        /// <summary>value list for previewing dynamically.</summary>
        private ValueList m_vlistItems;

        #region 【Localization】

        /// <summary>pointer to current number format information</summary>
        private System.Globalization.NumberFormatInfo m_numberFormatInfoForGXW3App;

        #endregion

        #endregion

        #region 【Custom Event】

        /// <summary>Preview jump event (own standard event distribution of preview items)</summary>
        internal event PreviewJumpEventHandler PreviewJump;

        /// <summary>Preview print event (own standard event of preview print)</summary>
        internal event PrintEventHandler Print;

        /// <summary>Before Dynamic Event (to surely display last page at dynamic preview)</summary>
        internal event BeforeDynamicEventHandler BeforeDynamic;

        /// <summary>After Dynamic event (to confirm results of the dynamic page creation)</summary>
        internal event AfterDynamicEventHandler AfterDynamic;
        #endregion

        #region 【DllImport】

        /// <summary>
        /// PostMessage API
        /// </summary>
        /// <param name="hWnd">handle of target window</param>
        /// <param name="msg">window message</param>
        /// <param name="wParam">message parameter</param>
        /// <param name="lParam">message parameter</param>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr PostMessage(IntPtr hWnd, Int32 msg, Int32 wParam, Int32 lParam);

        /// <summary>
        /// RegisterWindowMessage API
        /// </summary>
        /// <param name="lpString">window message</param>
        /// <returns>window message</returns>
        [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern uint RegisterWindowMessage(string lpString);
        #endregion

        #region 【Property】

        /// <summary>Print document</summary>
        internal PrintDocument Document
        {
            get
            {
                return m_DynamicViewDocument;
            }
            set
            {
                // Initialize Flag
                m_bCreatedDynamicPage = false;

                // Copying of print document
                m_DynamicViewDocument = value;

                // Display preview
                base.Document = value;

                if (value != null)
                {
                    // copying of PrintDocment
                    PrintDocument printDocumentCtrl = new PrintDocument();
                    printDocumentCtrl.DefaultPageSettings = value.DefaultPageSettings;
                    printDocumentCtrl.DocumentName = value.DocumentName;
                    printDocumentCtrl.OriginAtMargins = value.OriginAtMargins;
                    // The copy renders through the same print controller as the caller's document.
                    printDocumentCtrl.PrintController = value.PrintController;
                    printDocumentCtrl.PrinterSettings = value.PrinterSettings;
                    // The handler removes itself from base.Document when it runs, so it fires once
                    // per copy that the Document setter creates.
                    printDocumentCtrl.EndPrint += printDocumentCtrl_OnEndPrint;

                    // The base dialog previews a copy that shares the settings of the caller's
                    // document and carries the EndPrint hook; that first built-in pass is what
                    // triggers the page-by-page build, while the caller's own document is kept for
                    // AddPage.
                    base.Document = printDocumentCtrl;
                }
            }
        }

        /// <summary>Event processing at the time of the completion of print object</summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event parameter</param>
        private void printDocumentCtrl_OnEndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Delete event handler
            base.Document.EndPrint -= printDocumentCtrl_OnEndPrint;

            // do event
            EventArgs args = new EventArgs();
            // BeforeDynamic is raised before the first page message is posted, so subscribers run
            // before any page is added.
            OnBeforeDynamic(args);

            // Start repeat process
            KickDynamicPageAdd();
        }

        /// <summary>コピー済みのドキュメント</summary>
        private PrintDocument DynamicViewDocument
        {
            get
            {
                return m_DynamicViewDocument;
            }
        }
        #endregion

        #region 【Type of preferences necessary】
        private Type typeUltraPrintPreviewDialog = typeof(UltraPrintPreviewDialog);
        private Type typeUltraPrintPreviewControl = typeof(UltraPrintPreviewControl);
        private Type typeUltraPrintPreviewThumbnail = typeof(UltraPrintPreviewThumbnail);
        private Type typeUltraPreviewPageInfoCollection = typeof(UltraPreviewPageInfoCollection);
        private Type typeUltraPreviewPageInfo = typeof(UltraPreviewPageInfo);
        private Type typePreviewMetrics;
        private PropertyInfo piUltraPrintPreviewControl_Metrics;
        private PropertyInfo piUltraPrintPreviewThumbnail_Metrics;
        private MethodInfo miUltraPrintPreviewDialog_UpdateCurrentPageInfo;
        private MethodInfo miUltraPrintPreviewControl_get_PageInfo;
        private MethodInfo miUltraPrintPreviewControl_OnPropertyChanged;
        private MethodInfo miUltraPrintPreviewThumbnail_OnPropertyChanged;
        private MethodInfo mUltraPreviewPageInfoCollection_Add;
        private MethodInfo mUltraPreviewPageInfo_InitializePreviewPageInfo;
        private MethodInfo mPreviewMetrics_CalculatePageNumberSizeInfo;
        #endregion

        #region 【Member variable】

        private PrintDocument m_DynamicViewDocument;

        // Flag
        private bool m_bCreatedDynamicPage = false;
        private bool m_bFirstView = false;
        private bool m_bCalledOnBeginPrint = false;

        /// <summary>window message for adding pages</summary>
        private static uint m_lMsgKickDynamicPageAdd = RegisterWindowMessage("Mileria.PrintPreviewDialog.PrintPreviewDialogImpl.MSG_KICK_DYNAMIC_PAGE_ADD");

        #endregion

        #region 【For screen setting】
        /// <summary>
        /// width of combobox for print item
        /// </summary>
        protected readonly int WIDTH_COMBO_PRINT_ITEM = 260;

        /// <summary>
        /// width of combobox for item name
        /// </summary>
        protected readonly int WIDTH_COMBO_DATA_NAME = 260;
        #endregion

        #region 【Method】

        /// <summary>
        /// constructor of a PrintPreviewDialogImpl
        /// </summary>
        /// <param name="vlistItems">value list of printing items</param>
        /// <param name="numberFormatInfoForGXW3App">pointer to current number format info</param>
        internal PrintPreviewDialogImpl
            (
                ValueList vlistItems,
                System.Globalization.NumberFormatInfo numberFormatInfoForGXW3App
            )
        {
            // take item list
            m_vlistItems = vlistItems;

            // take number format info
            m_numberFormatInfoForGXW3App = numberFormatInfoForGXW3App;

            // Initialize flag
            base.DisplayPreviewStatus = false;

            // prepare own preview screen
            CustomUltraPrintPreviewDialog(this, m_vlistItems);

            // attach event at the time of load screen (for dynamic preview)
            this.Load += OnLoad_InitDynamicPreview;
        }

        /// <summary>
        /// change the font name of a PrintPreviewDialogImpl
        /// </summary>
        private void ChangeFontNameAll()
        {
            Utility.ChangeFontName(this);
            Utility.ChangeFontName(base.ToolbarsManager, this);
            Utility.ChangeFontName(base.StatusBar);
            Utility.ChangeFontName(base.PreviewSettings, this);
            Utility.ChangeFontName(base.ThumbnailSettings, this);
        }

        /// <summary>
        /// customize UltraPrintPreviewDialog（button and menu）
        /// </summary>
        ///<param name="ppd">UltraPrintPreviewDialog for customization</param>
        /// <param name="vlistItems">value list of printing items</param>
        private bool CustomUltraPrintPreviewDialog(UltraPrintPreviewDialog ppd, ValueList vlistItems)
        {
            //Tool Menu add
            //item combo        :target of jump
            //input text        :target of jump
            //display button    :click do jump

            // define delegate ------------------------------------------

            // define keydown process
            UltraToolbarsManager ultraToolbarsManager = null;
            UltraPrintPreviewControl ultraPrintPreviewControl1 = null;

            // get UltraToolbarsManager ultraToolbarsManager1 from base class
            FieldInfo fi = typeof(UltraPrintPreviewDialog).GetField("ultraToolbarsManager1", BindingFlags.NonPublic | BindingFlags.Instance);
            ultraToolbarsManager = fi.GetValue(ppd) as UltraToolbarsManager;
            ultraPrintPreviewControl1 = FindCtrl(ppd.Controls, typeof(UltraPrintPreviewControl)) as UltraPrintPreviewControl;

            MethodInfo miUltraPrintPreviewDialog_ultraToolbarsManager1_ToolKeyDown = typeUltraPrintPreviewDialog.GetMethod("ultraToolbarsManager1_ToolKeyDown", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(object), typeof(ToolKeyEventArgs) }, null);

            Type typeZoomWrapper = typeUltraPrintPreviewDialog.Assembly.GetType("Infragistics.Win.Printing.UltraPrintPreviewDialog+ZoomWrapper");
            MethodInfo miZoomWrapper_UpdateZoom = typeZoomWrapper.GetMethod("UpdateZoom", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Infragistics.Win.Printing.PreviewSettings) }, null);
            ConstructorInfo ciZoomWrapper = typeZoomWrapper.GetConstructor
            (
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(double) },
                null
            );


            // code as same as Infragistics UltraPrintPreviewDialog.OpenDialog  ----------
            // Set preview screen of Infragistics to toolbars
            ppd.Style = ToolbarStyle.Office2003;


            ToolKeyEventHandler KeyDownHandler;

            // The delegate is bound to this instance and the base class's private handler, so
            // removing it detaches the built-in Enter handling for Zoom and Current Page and
            // leaves the handler below as the only one.
            KeyDownHandler = (ToolKeyEventHandler)System.Delegate.CreateDelegate(typeof(ToolKeyEventHandler), this, miUltraPrintPreviewDialog_ultraToolbarsManager1_ToolKeyDown);

            // Delete event handler of keydown that Infragistics has originally
            ultraToolbarsManager.ToolKeyDown -= KeyDownHandler;


            #region ------------------------ add event handler of keydown -------------------------------
            // Since event handler of keydown that Infragistics has original is also executed, confirm the parameter so as not to doubly execute

            // add keydown process
            ultraToolbarsManager.ToolKeyDown += new ToolKeyEventHandler
            (
                delegate(object sender, ToolKeyEventArgs e)
                {
                    switch (e.Tool.Key)
                    {
                        case "Zoom":
                        {// at the time of input and enter in item box of magnification

                            // Judge whether item Enter is pushed
                            if (e.KeyData == Keys.Return)
                            {
                                ComboBoxTool zoomTool = e.Tool as ComboBoxTool;
                                // A chosen list entry already holds a zoom wrapper object as its
                                // value, so it is applied directly without parsing the text.
                                if (zoomTool.SelectedIndex >= 0)
                                {
                                    // a listed zoom item is selected: its value is the zoom wrapper

                                    //udpate zoom
                                    miZoomWrapper_UpdateZoom.Invoke
                                    (
                                        zoomTool.Value, new object[] { ultraPrintPreviewControl1.Settings }
                                    );
                                    return;
                                }
                                // input zoom
                                double iPage = 0;
                                // The percent sign is removed before parsing; for example "150%"
                                // becomes 150, which is applied as a factor of 1.5.
                                string strPercentage = ((TextBoxTool)zoomTool).Text.Replace("%", "");
                                bool bParseResult = false;

                                try
                                {
                                    //localization
                                    bParseResult = double.TryParse(strPercentage, System.Globalization.NumberStyles.Float, m_numberFormatInfoForGXW3App, out iPage);
                                }
                                catch (Exception)
                                {
                                }

                                if (bParseResult)
                                {
                                    if (iPage < 0)
                                    {
                                        // A negative entry is made positive, so "-50" is applied
                                        // as 50 percent.
                                        iPage = -iPage;
                                    }

                                    // The zoom factor is a percentage divided by 100.
                                    object objZoomWrapper = ciZoomWrapper.Invoke(new object[] { (double)(iPage / 100) });
                                    miZoomWrapper_UpdateZoom.Invoke(objZoomWrapper, new object[] { ultraPrintPreviewControl1.Settings });
                                }
                            }
                        }
                        break;

                        case "Current Page":
                        {// at the time of input and enter in item box of item number

                            // Judge whether item Enter is pushed
                            bool bPageChanged = false;
                            if (e.KeyData == Keys.Return)
                            {
                                // update display
                                TextBoxTool currentPageTool = e.Tool as TextBoxTool;

                                double iPage = 1;	// default value

                                try
                                {
                                    //localization
                                    bPageChanged = double.TryParse(currentPageTool.Text, System.Globalization.NumberStyles.Integer, m_numberFormatInfoForGXW3App, out iPage);
                                }
                                catch
                                {
                                }

                                if (bPageChanged)
                                {
                                    // protective measures
                                    if (iPage > ultraPrintPreviewControl1.PageCount)
                                    {
                                        iPage = ultraPrintPreviewControl1.PageCount;
                                        currentPageTool.Text = iPage.ToString();
                                    }

                                    // jump item number value confirmed completion of input 
                                    if (iPage > 0
                                        && iPage <= ultraPrintPreviewControl1.PageCount)
                                    {
                                        ultraPrintPreviewControl1.CurrentPage = (Int32)iPage;
                                        // The whole text is selected so the next number typed
                                        // replaces it.
                                        currentPageTool.SelectionStart = 0;
                                        currentPageTool.SelectionLength = currentPageTool.Text.Length;
                                    }
                                }
                            }
                        }
                        break;

                        default:
                        break;
                    }
                }
            );
            #endregion

            #region ------------------------ add event handler of click -------------------------------

            // add event of process of tools
            ultraToolbarsManager.ToolClick += new ToolClickEventHandler
            (
                delegate(object sender, ToolClickEventArgs e)
                {
                    switch (e.Tool.Key)
                    {
                        case "DoPrint":
                        {
                            // do print tool button

                            var tbButton = e.Tool as ButtonTool;
                            // Only a click on the button itself fires the event, not a click on
                            // another tool type that uses the same key.
                            if (tbButton == null)
                                return;

                            EventArgs args = new EventArgs();
                            OnPrint(args);
                        }
                        break;
                        case "ShowPreviewJump":
                        {
                            // display jump target tool button

                            var tbButton = e.Tool as ButtonTool;
                            if (tbButton == null)
                                return;

                            PreviewJumpEventArgs args = new PreviewJumpEventArgs();
                            ComboBoxTool comboPrintItem = ultraToolbarsManager.Tools["PreviewJumpTargetItem"] as ComboBoxTool;
                            ComboBoxTool comboDataName = ultraToolbarsManager.Tools["PreviewJumpTargetData"] as ComboBoxTool;

                            //pass info of stPrintItemInfo information and stPrintDataInfo to PreviewJumpEventArgs
                            args.ItemInfo = ((stPrintItemInfo)comboPrintItem.Value).itemInfo;
                            args.dataInfo = ((stPrintDataInfo)comboDataName.Value).dataInfo;

                            OnPreviewJump(args);
                        }
                        break;
                        // print item number selection changed
                        case "PreviewJumpTargetItem":
                        case "PreviewJumpTargetData":
                        {
                            // for item combo
                            ComboBoxTool tool = e.Tool as ComboBoxTool;

                            if ((null != tool)
                                && (false == tool.IsInEditMode))
                            {
                                // A click on a jump combo puts it into edit mode, so the list can
                                // be used at once.
                                tool.IsInEditMode = true;
                            }
                        }
                        break;
                        default:
                        break;
                    }
                }
            );


            // simulate preview screen narrowed by the number of pages
            ultraToolbarsManager.ToolValueChanged += new ToolEventHandler
            (
                delegate(object sender, ToolEventArgs e)
                {
                    switch (e.Tool.Key)
                    {
                        case "PreviewJumpTargetItem":
                        {
                            // change of print item combo

                            // detect change of print item

                            // get tool of selected print item
                            ComboBoxTool comboItem = e.Tool as ComboBoxTool;
                            if (comboItem == null)
                                return;

                            // get tool of selected data name
                            ComboBoxTool comboData = ultraToolbarsManager.Tools["PreviewJumpTargetData"] as ComboBoxTool;
                            if (comboData == null)
                                return;

                            // request data name based on selected item number
                            ValueList listData = new ValueList(0);
                            Mileria.PrintPreviewDialog.Utility.ChangeFontName(listData, comboData.Control);
                            listData.DropDownListAlignment = DropDownListAlignment.Left;

                            // The data list is rebuilt from the selected print item on every
                            // change, and the first entry is selected, so the two combos always
                            // stay matched.
                            foreach (stPrintDataInfo targetData in ((stPrintItemInfo)comboItem.Value).dataInfoList)
                            {
                                listData.ValueListItems.Add(targetData, targetData.dataName);
                            }

                            comboData.ValueList = listData;
                            // make value of item 0 of valuelist selected by default
                            comboData.SelectedIndex = 0;
                        }
                        break;
                        case "PreviewJumpTargetData":
                        {
                            // change of data name combo: nothing to do
                        }
                        break;
                        default:
                        break;
                    }
                }
            );


            // -------------toolbars setting connecting with the followings-------------
            if (ultraPrintPreviewControl1 != null)
                ultraPrintPreviewControl1.MouseWheel +=
                    new MouseEventHandler
                    (
                        delegate(object sender, MouseEventArgs e)
                        {
                            // The wheel changes the zoom only while Ctrl is held; without Ctrl the
                            // control keeps its normal scrolling.
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                if (e is HandledMouseEventArgs)
                                {
                                    HandledMouseEventArgs handledEvent = e as HandledMouseEventArgs;
                                    if (handledEvent != null)
                                    {
                                        // Marking the event as handled stops the control from also
                                        // scrolling on the same wheel notch.
                                        handledEvent.Handled = true;
                                    }
                                }

                                // A positive delta, meaning the wheel turned away from the user,
                                // zooms in; zero or a negative delta zooms out.
                                if (e.Delta > 0)
                                {
                                    if (ultraPrintPreviewControl1 != null)
                                        ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.ZoomIn);
                                }
                                else
                                {
                                    if (ultraPrintPreviewControl1 != null)
                                        ultraPrintPreviewControl1.PerformAction(UltraPrintPreviewControlAction.ZoomOut);
                                }
                            }
                        }
                    );


            // initial setting
            ((StateButtonTool)ultraToolbarsManager.Tools["Continuous"]).Checked = false;                       // no continuous setting of page
            ppd.PreviewMouseAction = PreviewMouseAction.Hand;                                                   // by default, the hand tool is selected for the mouse


            // add content of ZoomList
            // 1. add event at the time of NumberDialog initialized since update of ZoomList occurs the followings 
            //    ・The first time by remove of combo of view excepting scale of zoom
            //    ・The second time by remove of "width of margin" item

            // regist event of onLoad
            this.Load += new EventHandler(OnLoad_CustomPrintPreviewZoomList);
            #endregion

            // add process of ultraToolbarsManager in frame of the followings --------------------------
            // the first time -----------------------------------------
            //1. display of preview statement in status bar

            // cut the former section by the preview statement since preview statement (base1 of 1/1) of pinpont is unnecessary
            UltraStatusBar ultraStatusBar = ppd.StatusBar;
            foreach (UltraStatusPanel panel in ultraStatusBar.Panels)
            {
                // Default-style panels are hidden and disabled, and a page number panel is
                // inserted at index 0 in their place.
                if (Infragistics.Win.UltraWinStatusBar.PanelStyle.Default == panel.Style)
                {
                    panel.Visible = false;    // display of preview statement
                    panel.Enabled = false;    // preview statement input enter at the time of manipulation
                }
            }

            // add new preview statement
            UltraStatusPanel uStatusPanel = new UltraStatusPanel();
            uStatusPanel.Padding = new System.Drawing.Size(2, 0);
            uStatusPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            uStatusPanel.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.PageNumber;
            ultraStatusBar.Panels.Insert(0, uStatusPanel);


            ///////////////////////////////// toolbars setting> /////////////////////////////////////
            // setting relating to menu of print
            ultraToolbarsManager.LockToolbars = true;                                                        // key operation not to allow the change of toolbars
            ultraToolbarsManager.ShowQuickCustomizeButton = false;                                          // do not display customized toolbars at the time of pressed shift key
            ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;   // customize toolbars
            ultraToolbarsManager.RuntimeCustomizationOptions = RuntimeCustomizationOptions.AllowAlwaysShowMenus //on during runtime to show full menu -> runtime to show always full menu
                                                | RuntimeCustomizationOptions.AllowDocking;                                                       // on during runtime non-docking of customized toolbars is allowed 
            // -- narrow process toolbars that IG offer and (customized toolbars) (necessary for setting from methodology for the combobox) ------------------
            // exclude function of print and preview currently supported
            string[] strNarrowWindow = 
			{
			    "Print",			            // print button
			    "Previous View",		        // display previous page
			    "Next View",		            // next display
			    "Hand Tool",		            // move tool										
			    "Snapshot Tool",	            // copy screen										
			    "Dynamic Zoom Tool",	        // dynamic display								
			    "Zoom Out Tool",		        // display reduction										
			    "Zoom In Tool",		            // display enlargement										
			    "Margin Width",		            // margin area (not display margin line)								
			    "Continuous",		            // continuous page					
			    "Page Layout",		            // way of print layout										
			    "ClosePreview",		     	    // preview end
			};
            // Each name must exist in the toolbar collection; a missing key would throw during
            // construction.
            foreach (string strToolName in strNarrowWindow)
            {
                ultraToolbarsManager.Tools[strToolName].SharedProps.Visible = false;
                ultraToolbarsManager.Tools[strToolName].SharedProps.Enabled = false;
            }

            // delete menu file of the original application
            ultraToolbarsManager.Toolbars["MenuBar"].IsMainMenuBar = false;
            ultraToolbarsManager.Toolbars["MenuBar"].Visible = false;

            // display of custom tools(target jump combo) by removed menu file of the original application is less because standard toolbars engage
            string[] strToolbarsName = 
			{
				"Standard",					// standard toolbars
				"View",						// view toolbars
				"MenuBar"					// menu bar
			};

            int iDogledRowNumber = 0;
            foreach (string strToolbarsName1 in strToolbarsName)
            {
                ultraToolbarsManager.Toolbars[strToolbarsName1].ShowInToolbarList = false;						// non-display of toolbars name at the time of "menu>toolbars"
                ultraToolbarsManager.Toolbars[strToolbarsName1].DockedColumn = 0;
                // Each toolbar goes on its own row in the order of the array.
                ultraToolbarsManager.Toolbars[strToolbarsName1].DockedRow = iDogledRowNumber;
                ultraToolbarsManager.Toolbars[strToolbarsName1].Settings.FillEntireRow = DefaultableBoolean.True;
                ultraToolbarsManager.Toolbars[strToolbarsName1].Settings.AllowHiding = DefaultableBoolean.False; // not to crose the toolbars                 
                ultraToolbarsManager.Toolbars[strToolbarsName1].Settings.AllowCustomize = DefaultableBoolean.False; // not to change
                ultraToolbarsManager.Toolbars[strToolbarsName1].Settings.AllowFloating = DefaultableBoolean.False; // not to float the toolbars


                iDogledRowNumber++;
            }

            // setting of combobox setting and toolbar
            ComboBoxTool[] ultraComboPreviewJumpTargetItem = new ComboBoxTool[]
			{
				new ComboBoxTool("PreviewJumpTargetItem"),	            // for toolmenu
				new ComboBoxTool("PreviewJumpTargetItem"),	            // for tool bar
                new ComboBoxTool("PreviewJumpTargetItem")              // for normal menu
			};

            ComboBoxTool[] ultraComboPreviewJumpTargetData = new ComboBoxTool[]
			{
				new ComboBoxTool("PreviewJumpTargetData"),               // for toolmenu
				new ComboBoxTool("PreviewJumpTargetData"),               // for tool bar
                new ComboBoxTool("PreviewJumpTargetData")               // for normal menu
			};

            ButtonTool[] ultraButtonPreviewJumpTarget = new ButtonTool[]
			{
				new ButtonTool("ShowPreviewJump"),           // for toolmenu
				new ButtonTool("ShowPreviewJump"),           // for tool bar
                new ButtonTool("ShowPreviewJump")           // for normal menu

			};


            // setting of target item/name combo common setting for managing both side of toolmenu and toolbar
            Mileria.PrintPreviewDialog.Utility.ChangeFontName(vlistItems, ultraComboPreviewJumpTargetItem[2].Control);
            vlistItems.DropDownListAlignment = DropDownListAlignment.Left;
            ultraComboPreviewJumpTargetItem[2].SharedProps.Width = this.WIDTH_COMBO_PRINT_ITEM;
            ultraComboPreviewJumpTargetItem[2].DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // locarization
            ultraComboPreviewJumpTargetItem[2].SharedProps.Caption = GetOriginalResourceString("PrintPreview_Tool_Caption_PreviewJumpTargetItem", @"P&rint Item");
            ultraComboPreviewJumpTargetItem[2].SharedProps.Category = "View";
            // localization
            ultraComboPreviewJumpTargetItem[2].SharedProps.ToolTipText = GetOriginalResourceString("PrintPreview_Tool_ToolTip_PreviewJumpTargetItem", @"Print Item");
            ultraComboPreviewJumpTargetItem[2].ValueList = vlistItems;
            // Selecting index 0 requires at least one print item in vlistItems.
            ultraComboPreviewJumpTargetItem[2].SelectedIndex = 0;
            ultraComboPreviewJumpTargetItem[2].SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;

            ValueList vlistData = new ValueList(0);
            Mileria.PrintPreviewDialog.Utility.ChangeFontName(vlistData, ultraComboPreviewJumpTargetData[2].Control);
            vlistData.DropDownListAlignment = DropDownListAlignment.Left;

            // The data combo starts with the data entries of the first print item, which matches
            // the selection made above.
            foreach (stPrintDataInfo ultraDataNameItem in ((stPrintItemInfo)vlistItems.ValueListItems[0].DataValue).dataInfoList)
            {
                vlistData.ValueListItems.Add(ultraDataNameItem, ultraDataNameItem.dataName);
            }

            ultraComboPreviewJumpTargetData[2].SharedProps.Width = this.WIDTH_COMBO_DATA_NAME;
            ultraComboPreviewJumpTargetData[2].DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // localization
            ultraComboPreviewJumpTargetData[2].SharedProps.Caption = GetOriginalResourceString("PrintPreview_Tool_Caption_PreviewJumpTargetData", @"&Data Name");
            ultraComboPreviewJumpTargetData[2].SharedProps.Category = "View";
            // localization
            ultraComboPreviewJumpTargetData[2].SharedProps.ToolTipText = GetOriginalResourceString("PrintPreview_Tool_ToolTip_PreviewJumpTargetData", @"Data Name");
            ultraComboPreviewJumpTargetData[2].ValueList = vlistData;
            ultraComboPreviewJumpTargetData[2].SelectedIndex = 0;
            ultraComboPreviewJumpTargetData[2].SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;

            // setting of jump button
            // localization
            ultraButtonPreviewJumpTarget[2].SharedProps.Caption = GetOriginalResourceString("PrintPreview_Tool_Caption_ShowPreviewJump", @"Di&splay");         // button name

            ultraButtonPreviewJumpTarget[2].SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraButtonPreviewJumpTarget[2].SharedProps.ShowInCustomizer = false;	    // non-display "preview item / setting" of toolbars customized
            // localization
            ultraButtonPreviewJumpTarget[2].SharedProps.ToolTipText = GetOriginalResourceString("PrintPreview_Tool_ToolTip_ShowPreviewJump", @"Display");

            // to manage toolbars by name since toolbar key wears off
            ultraToolbarsManager.Tools.Add(ultraComboPreviewJumpTargetItem[2]);
            ultraToolbarsManager.Tools.Add(ultraComboPreviewJumpTargetData[2]);
            ultraToolbarsManager.Tools.Add(ultraButtonPreviewJumpTarget[2]);

            #region For toolMenu
            // setting dedicated toolmenu
            PopupMenuTool ultraViewMenu = ultraToolbarsManager.Tools["View"] as PopupMenuTool;
            if (ultraViewMenu != null)
            {
                ultraViewMenu.Tools.Add(ultraComboPreviewJumpTargetItem[0]);	                    // toolmenu 
                ultraViewMenu.Tools.Add(ultraComboPreviewJumpTargetData[0]);	                    // toolmenu 
                ultraViewMenu.Tools.Add(ultraButtonPreviewJumpTarget[0]);	                        // toolmenu 
            }

            // setting of toolbar dedicated (not refering to guide of IG but fear Add method)
            UltraToolbar PreviewToolbar = ultraToolbarsManager.Toolbars["View"];
            if (PreviewToolbar != null)
            {
                ultraComboPreviewJumpTargetItem[1].InstanceProps.IsFirstInGroup = true;
                PreviewToolbar.Tools.Add(ultraComboPreviewJumpTargetItem[1]);	// toolbar dedicated
                PreviewToolbar.Tools.Add(ultraComboPreviewJumpTargetData[1]);	// toolbar dedicated
                PreviewToolbar.Tools.Add(ultraButtonPreviewJumpTarget[1]);	    // toolbar dedicated
            }
            #endregion

            #region For printing display
            ButtonTool[] ultraButtonPreviewPrint = new ButtonTool[]
			{
				new ButtonTool("DoPrint"),	// for tool bar
				new ButtonTool("DoPrint"),	// for toolmenu
                new ButtonTool("DoPrint"),	// For context menu
                new ButtonTool("DoPrint")	// shared tool with the shortcut
			};

            // set up print menu on the graphical toolbar
            UltraToolbar ultraFileToolbar = ultraToolbarsManager.Toolbars["Standard"];

            if (ultraFileToolbar != null)
            {
                ToolBase tbPrint = ultraFileToolbar.Tools["Print"];


                ultraButtonPreviewPrint[0].InstanceProps.IsFirstInGroup = true;
            }

            // set up print menu on the tool menu
            PopupMenuTool ultraFileMenu = ultraToolbarsManager.Tools["File"] as PopupMenuTool;

            if (ultraFileMenu != null)
            {
                ToolBase tbPrint = ultraFileMenu.Tools["Print"];
            }

            // set up print menu on the tool menu (context menu)
            PopupMenuTool ultraContextMenu = ultraToolbarsManager.Tools["ContextMenuPreviewHand"] as PopupMenuTool;

            if (ultraContextMenu != null)
            {
                ToolBase tbPrint = ultraContextMenu.Tools["Print"];

                ultraButtonPreviewPrint[2].InstanceProps.IsFirstInGroup = true;
            }


            // The built-in Ctrl+P shortcut is cleared and moved to the custom DoPrint tool, so the
            // key raises Print for the host application instead of the built-in print.
            ButtonTool pbt = ultraToolbarsManager.Tools["Print"] as ButtonTool;
            pbt.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
            ultraButtonPreviewPrint[3].SharedPropsInternal.AppearancesSmall.Appearance = pbt.SharedPropsInternal.AppearancesSmall.Appearance;
            ultraButtonPreviewPrint[3].SharedProps.Caption = pbt.SharedProps.Caption;
            ultraButtonPreviewPrint[3].SharedProps.Category = pbt.SharedProps.Category;
            ultraButtonPreviewPrint[3].SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            ultraButtonPreviewPrint[3].SharedProps.AccessibleDescription = pbt.SharedProps.AccessibleDescription;
            ultraButtonPreviewPrint[3].SharedProps.Caption = ultraToolbarsManager.Tools["Print"].SharedProps.Caption;
            ultraButtonPreviewPrint[3].SharedProps.DisplayStyle = pbt.SharedProps.DisplayStyle;
            ultraButtonPreviewPrint[3].SharedProps.ShowInCustomizer = false;        // Disable display "print/preview item / setting"
            ultraButtonPreviewPrint[3].SharedProps.ToolTipText = ultraToolbarsManager.Tools["Print"].SharedProps.ToolTipText;
            ultraToolbarsManager.Tools.Add(ultraButtonPreviewPrint[3]);
            #endregion
            // Uses ultraFileToolbar, ultraFileMenu and ultraContextMenu without the null checks
            // made above, so the Standard toolbar, the File menu and the ContextMenuPreviewHand
            // menu must all exist.
            ultraFileToolbar.Tools.Insert(0, ultraButtonPreviewPrint[0]);	// for toolbar 
            ultraFileMenu.Tools.Insert(0, ultraButtonPreviewPrint[1]);	// for toolmenu
            ultraContextMenu.Tools.Add(ultraButtonPreviewPrint[2]);	// Add with "Print..." to context menu

            // ------------ change font name of the subwindow of preview screen ------------
            ChangeFontNameAll();

            this.ShowInTaskbar = true;
            this.ShowIcon = true;

            return (true);
        }

        /// <summary>
        /// remove the [Margin Width] item from the zoom list at the time of load
        /// </summary>
        private void OnLoad_CustomPrintPreviewZoomList(Object sender, EventArgs e)
        {
            UltraToolbarsManager ultraToolbarsManager = null;
            UltraPrintPreviewControl ultraPrintPreviewControl1 = null;

            // get UltraToolbarsManager ultraToolbarsManager1 from base class
            FieldInfo fi = typeof(UltraPrintPreviewDialog).GetField("ultraToolbarsManager1", BindingFlags.NonPublic | BindingFlags.Instance);
            ultraToolbarsManager = fi.GetValue(this) as UltraToolbarsManager;
            ultraPrintPreviewControl1 = FindCtrl(base.Controls, typeof(UltraPrintPreviewControl)) as UltraPrintPreviewControl;

            // display text of the [Margin Width] item of the zoom list
            String stZoomListItem_MarginWidth = Infragistics.Win.Printing.Resources.GetString("PrintPreview_ZoomListItem_MarginWidth");

            ToolBase comboZoomInc = ultraToolbarsManager.Tools["Zoom Increments"];

            // display of zoom list and toolbar
            ComboBoxTool comboZoom = ultraToolbarsManager.Tools["Zoom"] as ComboBoxTool;
            // The Zoom combo is expected to exist when Load runs.
            Mileria.PrintPreviewDialog.Utility.ChangeFontName(comboZoom.ValueList, comboZoom.Control);
            comboZoom.ValueList.DropDownListAlignment = DropDownListAlignment.Left;

            foreach (var item in comboZoom.ValueList.ValueListItems)
            {
                // The entry is matched by its localized display text, so the text comes from the
                // same resource the library uses.
                if (item.DisplayText.Equals(stZoomListItem_MarginWidth))
                {

                    // The loop stops right after Remove, because changing the collection ends the
                    // foreach.
                    comboZoom.ValueList.ValueListItems.Remove(item);
                    break;
                }
            }
        }

        /// <summary>
        /// find control corresponding to specified type
        /// </summary>
        /// <param name="ctrlCollection">collection of control</param>
        /// <param name="typeFind">type of a find control</param>
        /// <returns>control corresponding to typeFind</returns>
        private Control FindCtrl(Control.ControlCollection ctrlCollection, Type typeFind)
        {
            foreach (Control childCtrl in ctrlCollection)
            {
                // Types must match exactly, so a subclass does not match, only direct children are
                // searched, and the first match is returned.
                if (childCtrl != null && typeFind.Equals(childCtrl.GetType()))
                {
                    return childCtrl;
                }
            }

            return null;
        }

        /// <summary>
        /// activate preview jump event
        /// </summary>
        /// <param name="e">preview jump event arguments</param>
        protected virtual void OnPreviewJump(PreviewJumpEventArgs e)
        {
            if (this.PreviewJump != null)
            {
                this.PreviewJump(this, e);
            }
        }

        /// <summary>
        /// activate preview print event
        /// </summary>
        /// <param name="e">preview print event arguments</param>
        protected virtual void OnPrint(EventArgs e)
        {
            if (this.Print != null)
            {
                this.Print(this, e);
            }

        }

        /// <summary>
        /// activate before add pages event
        /// </summary>
        /// <param name="e">event argument</param>
        protected virtual void OnBeforeDynamic(EventArgs e)
        {
            if (this.BeforeDynamic != null)
            {
                this.BeforeDynamic(this, e);
            }
        }

        /// <summary>
        /// activate after add pages event
        /// </summary>
        /// <param name="e">event argument</param>
        protected virtual void OnAfterDynamic(AfterDynamicEventArgs e)
        {
            if (this.AfterDynamic != null)
            {
                this.AfterDynamic(this, e);
            }
        }

        /// <summary>
        /// Processing at the timing loaded Form (only display. It does not actually display dynamically yet.)
        /// </summary>
        private void OnLoad_InitDynamicPreview(object sender, EventArgs e)
        {
            // The reflection lookups run at Load, before any page message can be handled, because
            // AddPage relies on these fields.
            piUltraPrintPreviewControl_Metrics = typeUltraPrintPreviewControl.GetProperty("Metrics", BindingFlags.NonPublic | BindingFlags.Instance);
            piUltraPrintPreviewThumbnail_Metrics = typeUltraPrintPreviewThumbnail.GetProperty("Metrics", BindingFlags.NonPublic | BindingFlags.Instance);
            typePreviewMetrics = piUltraPrintPreviewControl_Metrics.PropertyType;
            miUltraPrintPreviewDialog_UpdateCurrentPageInfo = typeUltraPrintPreviewDialog.GetMethod("UpdateCurrentPageInfo", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, new Type[] { }, null);
            miUltraPrintPreviewControl_get_PageInfo = typeUltraPrintPreviewControl.GetMethod("get_PageInfo", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, new Type[] { }, null);
            miUltraPrintPreviewControl_OnPropertyChanged = typeUltraPrintPreviewControl.GetMethod("OnPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, new Type[] { typeof(Infragistics.Win.PropertyChangedEventArgs) }, null);
            miUltraPrintPreviewThumbnail_OnPropertyChanged = typeUltraPrintPreviewThumbnail.GetMethod("OnPropertyChanged", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, new Type[] { typeof(Infragistics.Win.PropertyChangedEventArgs) }, null);
            mUltraPreviewPageInfoCollection_Add = typeUltraPreviewPageInfoCollection.GetMethod("Add", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(int), typeof(Rectangle) }, null);
            mUltraPreviewPageInfo_InitializePreviewPageInfo = typeUltraPreviewPageInfo.GetMethod("InitializePreviewPageInfo", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(Image), typeof(Size) }, null);
            mPreviewMetrics_CalculatePageNumberSizeInfo = typePreviewMetrics.GetMethod("CalculatePageNumberSizeInfo", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, new Type[] { }, null);
        }

        /// <summary>
        /// add pages
        /// </summary>
        /// <param name="objCtrl">preview control</param>
        /// <param name="objThumbnail">thumbnail control</param>
        private void AddPage(UltraPrintPreviewControl objCtrl, UltraPrintPreviewThumbnail objThumbnail)
        {
            // There is no document until the Document setter has run, so any message that arrives
            // before that does nothing.
            if ((DynamicViewDocument == null))
            {
                return;
            }

            bool bContinue = false;
            bool bCancel = false;
            System.Drawing.Printing.PrintPageEventArgs ppea = null;

            PreviewPrintController ppc = new PreviewPrintController();

            System.Drawing.Printing.PrintEventArgs printEventArgs = null;
            Type pArgs = typeof(System.Drawing.Printing.PrintEventArgs);
            ConstructorInfo pArgCon = null;
            pArgCon = pArgs.GetConstructor
            (
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(PrintAction) },
                null
            );
            // PrintEventArgs has no public constructor that takes a PrintAction, so it is built
            // through reflection with PrintToPreview.
            printEventArgs = pArgCon.Invoke(new object[] { PrintAction.PrintToPreview }) as System.Drawing.Printing.PrintEventArgs;

            // for only 1 time
            if (m_bCalledOnBeginPrint == false)
            {
                // Call PrintDocument on_beginPrint function
                m_bCalledOnBeginPrint = true;

                Type pDocument = DynamicViewDocument.GetType();
                MethodInfo pOnBeginPrint = null;
                pOnBeginPrint = pDocument.GetMethod
                (
                    "_OnBeginPrint",
                    BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                    null,
                    new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) },
                    null
                );
                pOnBeginPrint.Invoke(DynamicViewDocument, new object[] { printEventArgs });


                // In document, cancelling will be doing on_beginPrint function, it end out the process
                bCancel = printEventArgs.Cancel;
            }

            if (!bCancel)
            {
                // give pPage 1 piece worth of the aydata table + Delete retained information
                ppc.OnStartPrint(DynamicViewDocument, printEventArgs);

                ////Display of cover page
                bCancel = ppc.OnePrint(DynamicViewDocument, ref ppea, ref bContinue);
                // A missing PrintPageEventArgs is treated as a cancel so that nothing is added and
                // the run ends.
                if (ppea != null)
                {
                    bCancel = ppea.Cancel;
                }
                else
                {
                    bCancel = true;
                }

                if (!bCancel)
                {
                    // acquire print page information
                    System.Drawing.Printing.PreviewPageInfo[] pPages = ppc.GetPreviewPageInfo();

                    // add to preview page collection
                    try
                    {
                        // disable layout process
                        this.SuspendLayout();

                        // display in the top of preview item
                        // ***bug615，scorll information is cleared
                        // ***bug615 The bug of IG
                        objCtrl.Settings.ScrollMode = Infragistics.Win.UltraWinScrollBar.ScrollMode.SinglePageScroll;

                        // pCount dependent page information
                        UltraPreviewPageInfoCollection pPageInfo =
                            miUltraPrintPreviewControl_get_PageInfo.Invoke(objCtrl, new object[] { }) as UltraPreviewPageInfoCollection;

                        UltraPreviewPageInfo pPageInfoDefault = null;

                        // add page

                        if (!m_bFirstView)
                        {
                            m_bFirstView = true;
                            // The first page reuses the page entry that already exists in the
                            // collection, so the first pass overwrites slot 0 instead of adding a
                            // new one.
                            pPageInfoDefault = pPageInfo[0];
                        }
                        else
                        {
                            // from the others
                            Rectangle ActualClientRectangle = pPageInfo[0].MarginBounds;

                            // Each later page is appended at index Count + 1 and reuses the margin
                            // bounds of the first page; a null result from the reflected Add stops
                            // the run without posting another message and without raising
                            // AfterDynamic.
                            pPageInfoDefault = mUltraPreviewPageInfoCollection_Add.Invoke(pPageInfo, new object[] { pPageInfo.Count + 1, ActualClientRectangle }) as UltraPreviewPageInfo;
                            if (pPageInfoDefault == null)
                            {
                                return;
                            }
                        }

                        // true page information than the other setting
                        mUltraPreviewPageInfo_InitializePreviewPageInfo.Invoke
                            (
                                pPageInfoDefault,
                                new object[] 
                                {
                                    pPages[0].Image, 
                                    pPages[0].PhysicalSize
                                }
                            );

                        // update to page number mode of control
                        Infragistics.Shared.PropChangeInfo changeInfo = new Infragistics.Shared.PropChangeInfo(objCtrl, UltraPrintPreviewControlPropertyIds.PageCount, null);
                        Infragistics.Win.PropertyChangedEventArgs pPCArgs = new Infragistics.Win.PropertyChangedEventArgs(changeInfo);
                        miUltraPrintPreviewControl_OnPropertyChanged.Invoke(objCtrl, new object[] { pPCArgs });

                        // update to thumbnail page number mode of control
                        miUltraPrintPreviewThumbnail_OnPropertyChanged.Invoke(objThumbnail, new object[] { pPCArgs });

                        // update UI of main frame relating to page
                        miUltraPrintPreviewDialog_UpdateCurrentPageInfo.Invoke(this, new object[] { });

                        // update of page number width

                        // judge that digit is added of number by pageCount
                        int nPageNumberInt = objCtrl.PageCount;

                        // magnitude of 10
                        if (0 < nPageNumberInt)
                        {
                            // Reached only when the page count is positive, because Log10 of zero
                            // or a negative number is not a finite value.
                            double digit = Math.Log10(nPageNumberInt);

                            // digit is increased by number（when from 9 to 10, 99 to 100 ...）
                            if (0.0d == digit % 1)
                            {
                                // update of metrics relating to page information
                                mPreviewMetrics_CalculatePageNumberSizeInfo.Invoke(piUltraPrintPreviewControl_Metrics.GetValue(objCtrl, new Type[] { }), new Type[] { });
                                mPreviewMetrics_CalculatePageNumberSizeInfo.Invoke(piUltraPrintPreviewThumbnail_Metrics.GetValue(objThumbnail, new Type[] { }), new Type[] { });
                            }
                        }

                        // to show that it is added successfully
                        m_bCreatedDynamicPage = true;
                    }
                    finally
                    {
                        // validate layout process
                        this.ResumeLayout(false);
                    }
                }
            }

            // Once cancelled, a HasMorePages value of true is ignored and the run ends.
            if (bCancel)
            {
                // if you choose "cancel" because of print job, it will not be repeated
                bContinue = false;
            }

            if (bContinue)
            {
                #region -------------------- add repeat -------------------

                // The chain continues only after at least one page has been added, so a document
                // that produces nothing cannot keep posting messages forever.
                if (DynamicViewDocument != null
                    && m_bCreatedDynamicPage)
                {
                    // sure to have added by at least 1 piece, repetition continues
                    PostMessage(this.Handle, (int)m_lMsgKickDynamicPageAdd, 0, 0);
                }
                #endregion

                return;
            }

            // cleanup PrintCOntroller
            Type pDocument_ = DynamicViewDocument.GetType();
            MethodInfo pOnEndPrint = null;
            pOnEndPrint = pDocument_.GetMethod
            (
                "_OnEndPrint",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) },
                null
            );
            pOnEndPrint.Invoke(DynamicViewDocument, new object[] { printEventArgs });


            // no page was added: clear the document of the preview
            if (!m_bCreatedDynamicPage)
            {
                // With no page created, the preview document is set to null so that no empty
                // document is left shown.
                base.Document = null;
            }

            // notify the result of the dynamic page creation
            AfterDynamicEventArgs args = new AfterDynamicEventArgs();
            // Subscribers learn whether at least one page was created in this run.
            args.bCreatedDynamicPage = m_bCreatedDynamicPage;
            OnAfterDynamic(args);
        }

        /// <summary>
        /// start adding pages
        /// </summary>
        private void KickDynamicPageAdd()
        {
            // Resetting both flags makes the next AddPage reuse page slot 0 and call _OnBeginPrint
            // again for the new run.
            m_bFirstView = false;
            m_bCalledOnBeginPrint = false;

            // The message is posted rather than AddPage being called directly, so pages are added
            // only after the current EndPrint handling has returned.
            PostMessage(this.Handle, (int)m_lMsgKickDynamicPageAdd, 0, 0);
        }

        /// <summary>
        /// window procedure
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base window procedure always runs first; the registered message is handled in
            // addition to it.
            base.WndProc(ref m);

            // The message id comes from RegisterWindowMessage, so it is compared with the stored
            // value rather than a constant.
            if (m.Msg == m_lMsgKickDynamicPageAdd)
            {
                AddPage(FindCtrl(base.Controls, typeof(UltraPrintPreviewControl)) as UltraPrintPreviewControl, FindCtrl(base.Controls, typeof(UltraPrintPreviewThumbnail)) as UltraPrintPreviewThumbnail);
            }
        }

        /// <summary>
        /// get the localized message from the specified resources
        /// </summary>
        /// <param name="name">name of resources</param>
        /// <param name="defaultValue">default value used when the specified message isn't defined in the specified resources</param>
        /// <returns>localized message if found. otherwise, default value.</returns>
        protected virtual string GetOriginalResourceString(string name, string defaultValue)
        {
            string original = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);
            // A null from the customizer means the resource is not defined, and then the default
            // text is used; an empty string is returned as it is.
            if (original == null)
            {
                original = defaultValue;
            }
            return original;
        }
        #endregion
    }
    #endregion
}
