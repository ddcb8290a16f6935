/*
 * Hosts a tabbed comparison window: each opened comparison result gets a control made by a
 * registered creator, docked as a tab, and the frame keeps the breadcrumb navigator, detail table
 * and status bar in step with the tab being entered. Results arrive through InitialUpdate and
 * through the OpenPage events that child controls raise. OnOpenPage creates or reuses the control,
 * GetEnterPageIndex updates it and docks or closes its tab, and EnterPage selects it. The map of
 * controls keyed by result id, and the tab pages whose Tag holds those results, are shared state
 * that every close, delete and menu command changes together. The frame also chains the tabs'
 * print documents into one print job while switching print colours, and writes an XML verification
 * report.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Print.Managed;
using IColorFontInfo = Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo;
using ICultureInfo = Mileria.GXW3.Entity.Managed.Base.User.ICultureInfo;

namespace Mileria.GXW3.WorkWindow.Comparison
{
	/// <summary>
	/// Ties the frame presentation and abstraction to one child control per opened result. It
	/// disposes those controls, the presentation and the print document it holds.
	/// </summary>
	public class FrameControl : Control<FramePresentation, FrameAbstraction>, IDisposable
	{
		#region Fields

		/// <summary>
		/// Supplies the IControlCreator registered under a result's ControlCreatorKey when
		/// OnOpenPage meets a result that has no control yet.
		/// </summary>
		ServiceProvider _sProvider = new ServiceProvider();

		/// <summary>
		/// Maps a result Id to the control showing it; a tab reaches its control through its Tag
		/// result's Id. OnOpenPage adds entries, and RemoveTab, OnDeletePage and a closing
		/// GetEnterPageIndex remove them.
		/// </summary>
		Dictionary<UInt64, IBaseControl> _controls = new Dictionary<UInt64, IBaseControl>();
		private bool _disposed;
		/// <summary>
		/// Longest header text GetDispString leaves unchanged; longer text is cut down around three
		/// dots.
		/// </summary>
		private const int MaxHeaderDisplay = 38;
		/// <summary>
		/// Print document whose RequestOriginalHeader event this frame handles; GetPrintDocument
		/// moves the subscription to each new one, and Dispose releases it.
		/// </summary>
		private IPrintDocument m_gxw3PrintDocument;
		/// <summary>
		/// Cache for SummaryControl, filled on its first use and cleared in Dispose.
		/// </summary>
		private IBaseControl _summaryControl;
        /// <summary>
        /// Print header lines: CreateHeaderString fills all six for the first tab, GetPrintDocument
        /// refreshes the hierarchy and status lines for each later tab, and OnRequestOriginalHeader
        /// hands them out.
        /// </summary>
        private string m_srcHeader   = "";
        private string m_srcPrjHeader   = "";
        private string m_destHeader   = "";
        private string m_destPrjHeader   = "";
        private string m_hierarchyHeader   = "";
        private string m_statusHeader   = "";
        /// <summary>
        /// Id of the colour data block that ChangePrintDocumentColor and ResetPrintDocumentColor
        /// read and write.
        /// </summary>
        private readonly UInt32 COLOR_DATA_ID = 8;

		#endregion

		#region Properrties

		/// <summary>
		/// Optional callback that InitialUpdate uses to pass the abstraction's Title out; when it
		/// is null, no title is set.
		/// </summary>
		public TitleSetter SetTitle { get; set; }

		/// <summary>
		/// Control of the selected tab, found through the tab's Tag result id. With no selected
		/// tab, or no map entry for the id, it throws; the Can* queries and the command wrappers
		/// below catch that.
		/// </summary>
		private IBaseControl SelectedControl
		{
			get
			{
				IBaseResult result = (IBaseResult)this._presentation.TabControl.SelectedTab.Tag;
				UInt64 id = ((IElement)result).Id;
				return this._controls[id];
			}
		}

		/// <summary>
		/// Control of the summary tab, which is the page whose Name is empty; OnDockPage gives that
		/// Name only to the first tab docked.
		/// </summary>
		private IBaseControl SummaryControl
		{
			get
			{
				if (null != this._summaryControl)
				{
					return this._summaryControl;
				}
				else
				{
					TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
					int index = 0;
					// Stops at the first tab with an empty Name. Such a tab is required: without
					// one, index reaches pages.Count and pages[index] throws.
					for (; index < pages.Count; ++index)
					{
						if (String.Empty == pages[index].Name)
						{
							break;
						}
					}
					IBaseResult result = (IBaseResult)pages[index].Tag;
					UInt64 id = ((IElement)result).Id;
					this._summaryControl = this._controls[id];
					return this._summaryControl;
				}
			}
		}

		#endregion

		#region Destructor

		/// <summary>
		/// Finalizer path: Dispose(false) only calls TalderoManager.CloseTaldero and sets the
		/// disposed flag, leaving managed members alone.
		/// </summary>
		~FrameControl()
		{
			this.Dispose(false);
		}

        #endregion

		#region Methods

		/// <summary>
		/// Releases the abstraction, controls, presentation, summary control and print document,
		/// then suppresses the finalizer.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// TalderoManager.CloseTaldero runs on every call, including repeated calls and the finalizer.
		/// Controls are disposed only while _abstraction is still set.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			TalderoManager.CloseTaldero();
			if (!this._disposed)
			{
				if (disposing)
				{
					// Each non-null control in _controls is disposed and the map is cleared, so
					// later lookups by result id find nothing.
					if (null != this._abstraction)
					{
						this._abstraction.Dispose();
						this._abstraction = null;
						foreach (IBaseControl control in _controls.Values)
						{
							if (null != control)
							{
								control.Dispose();
							}
						}
						this._controls.Clear();
					}

					if (null != this._presentation)
					{
						this._presentation.Dispose();
						this._presentation = null;
					}

					if (this._summaryControl != null)
					{
						this._summaryControl.Dispose();
						this._summaryControl = null;
					}

					if ( null != this.m_gxw3PrintDocument)
					{
						this.m_gxw3PrintDocument.Dispose();
						this.m_gxw3PrintDocument = null;
					}
				}
			}
			// Set on every call, so only the first Dispose(true) releases anything.
			this._disposed = true;
		}

		/// <summary>
		/// Wires the presentation events to this frame, loads the pass and opens its first result.
		/// Each call subscribes the handlers again, so a second call would run every handler twice.
		/// </summary>
		public void InitialUpdate(UInt64 passId)
		{
			#region Register event.
			this._presentation.Navigator.BreadCrumbClick += new EventHandler(this.OnClickNavigator);
			this._presentation.DetailButton.Click += new EventHandler(this.OnClickDetailButton);

			// A right click on the frame background, the detail table or any header or label opens
			// the frame context menu through OnFrameClick.
			this._presentation.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DetailTable.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestDataLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestPrjLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestDataHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestPrjHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcDataLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcPrjLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcDataHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcPrjHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.DestHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcLabel.MouseDown += new MouseEventHandler(this.OnFrameClick);
			this._presentation.SrcHeader.MouseDown += new MouseEventHandler(this.OnFrameClick);

			this._presentation.TabControl.MouseClick += new MouseEventHandler(this.OnTabClick);

			this._presentation.FrameContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnFrameContextMenuOpening);
            // Menu items call the command methods, which act on the selected tab's control and
            // swallow its exceptions.
            this._presentation.NextDiffMenu.Click += delegate(object o, EventArgs e) { this.NextDiff(); };
			this._presentation.PrevDiffMenu.Click += delegate(object o, EventArgs e) { this.PrevDiff(); };
			this._presentation.EditCopyMenu.Click += delegate(object o, EventArgs e) { this.EditCopy(); };
			this._presentation.JumpMenu.Click += delegate(object o, EventArgs e) { this.Jump(); };
            this._presentation.ReturnSummaryMenu.Click += delegate(object o, EventArgs e) { this.ReturnSummary(); };
            this._presentation.CloseDetailMenu.Click += delegate(object o, EventArgs e) { this.CloseDetail(); };
            this._presentation.CloseAllMenu.Click += delegate(object o, EventArgs e) { this.CloseAll(); };
			this._presentation.ExportCsvMenu.Click += delegate(object o, EventArgs e) { this.ExportCsv(); };
            
            this._presentation.TabContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTabContextMenuOpening);
			this._presentation.CloseThisTabMenu.Click += delegate(object o, EventArgs e) { this.CloseThisTab(); };
            this._presentation.CloseRightTabsMenu.Click += delegate(object o, EventArgs e) { this.CloseRightTabs(); };
			this._presentation.CloseLeftTabsMenu.Click += delegate(object o, EventArgs e) { this.CloseLeftTabs(); };
            this._presentation.CloseOthersTabsMenu.Click += delegate(object o, EventArgs e) { this.CloseOthersTabs(); };
            this._presentation.CloseAllTabsMenu.Click += delegate(object o, EventArgs e) { this.CloseAllTabs(); };
			this._presentation.DisplaySwitchingMenu.Click += delegate(object o, EventArgs e) { this.DisplaySwitching(); };
            #endregion

            // Initialize returns the pass's first result. The colour/font and culture callbacks
            // are set only after it returns.
            IBaseResult result = this._abstraction.Initialize(passId);
            this._abstraction.ColorFontChanged = OnColorFontChanged;
            this._abstraction.CultureChanged = OnCultureChanged;
            {
                if (null != this.SetTitle)
                {
                    this.SetTitle(this._abstraction.Title);
                }
                // Opens the first result with recompare true and no parent. If it is docked, it
                // becomes the first tab and so gets the empty Name that marks the summary tab.
                this.OnOpenPage(result, true, null);
            }

			// Icons are set once here; texts and enabled states are set each time a menu opens.
			this._presentation.NextDiffMenu.Image            = this._abstraction.NextDiffImage;
			this._presentation.PrevDiffMenu.Image            = this._abstraction.PrevDiffImage;
			this._presentation.EditCopyMenu.Image            = this._abstraction.EditCopyImage;
			this._presentation.ReturnSummaryMenu.Image       = this._abstraction.ReturnSummaryImage;
			this._presentation.CloseDetailMenu.Image         = this._abstraction.CloseDetailImage;
			this._presentation.CloseAllMenu.Image            = this._abstraction.CloseAllImage;
			this._presentation.DisplaySwitchingMenu.Image    = this._abstraction.DisplaySwitchingImage;
			this._presentation.ExportCsvMenu.Image           = this._abstraction.ExportCsvlImage;
          }

		/// <summary>
		/// Refreshes the enabled state and text of each frame menu item just before the menu shows,
		/// so they follow the selected tab and the current culture.
		/// </summary>
		private void OnFrameContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            this._presentation.NextDiffMenu.Enabled            = this.CanNextDiff();
			this._presentation.NextDiffMenu.Text               = this._abstraction.NextDiffText;
            this._presentation.PrevDiffMenu.Enabled            = this.CanPrevDiff();
			this._presentation.PrevDiffMenu.Text               = this._abstraction.PrevDiffText;
            this._presentation.EditCopyMenu.Enabled            = this.CanEditCopy();
			this._presentation.EditCopyMenu.Text               = this._abstraction.EditCopyText;
            this._presentation.JumpMenu.Enabled                = this.CanJump();
			this._presentation.JumpMenu.Text                   = this._abstraction.JumpText;
            this._presentation.ReturnSummaryMenu.Enabled       = this.CanReturnSummary();
			this._presentation.ReturnSummaryMenu.Text          = this._abstraction.ReturnSummaryText;
			this._presentation.CloseDetailMenu.Enabled         = this.CanCloseDetail();
			this._presentation.CloseDetailMenu.Text            = this._abstraction.CloseDetailText;
			this._presentation.CloseAllMenu.Enabled            = this.CanCloseAll();
			this._presentation.CloseAllMenu.Text               = this._abstraction.CloseAllText;
            // CanDisplaySwitching returns null when switching does not apply, which disables the
            // item; otherwise its value sets the check mark. After an exception it returns false,
            // so the item stays enabled and unchecked.
            this._presentation.DisplaySwitchingMenu.Enabled    = (this.CanDisplaySwitching() == null ? false : true);
			this._presentation.DisplaySwitchingMenu.Checked    = (this.CanDisplaySwitching() == null ? false : (bool)this.CanDisplaySwitching());
			this._presentation.DisplaySwitchingMenu.Text       = this._abstraction.DisplaySwitchingText;
			this._presentation.ExportCsvMenu.Enabled           = this.CanExportCsv();
			this._presentation.ExportCsvMenu.Text              = this._abstraction.ExportCsvText;
			}

		/// <summary>
		/// Refreshes the tab context menu the same way, using the tab-closing queries.
		/// </summary>
		private void OnTabContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this._presentation.CloseThisTabMenu.Enabled        = this.CanCloseThisTab();
			this._presentation.CloseThisTabMenu.Text           = this._abstraction.CloseThisTabText;
			this._presentation.CloseRightTabsMenu.Enabled      = this.CanCloseRightTabs();
			this._presentation.CloseRightTabsMenu.Text         = this._abstraction.CloseRightTabsText;
			this._presentation.CloseLeftTabsMenu.Enabled       = this.CanCloseLeftTabs();
            this._presentation.CloseLeftTabsMenu.Text          = this._abstraction.CloseLeftTabsText;
			this._presentation.CloseOthersTabsMenu.Enabled     = this.CanCloseOthersTabs();
			this._presentation.CloseOthersTabsMenu.Text        = this._abstraction.CloseOthersTabsText;
			this._presentation.CloseAllTabsMenu.Enabled        = this.CanCloseAllTabs();
			this._presentation.CloseAllTabsMenu.Text           = this._abstraction.CloseAllTabsText;
		}

        /// <summary>
        /// Each Can* query asks the selected control and turns any exception, such as having no
        /// selected tab, into false. Each matching command swallows exceptions the same way.
        /// </summary>
        public bool CanEditCopy()
        {
            try
            {
                return this.SelectedControl.CanEditCopy();
            }
            catch (System.Exception)
            {
            }
            return false;
        }

		public void EditCopy()
		{
			try
			{
				this.SelectedControl.EditCopy();
			}
			catch (System.Exception)
			{
			}
		}

        public bool CanNextDiff()
        {
            try
            {
                return this.SelectedControl.CanNextDiff();
            }
            catch (System.Exception)
            {
            }
            return false;
        }

		public void NextDiff()
		{
			try
			{
				this.SelectedControl.NextDiff();
			}
			catch (System.Exception)
			{
			}
		}

        public bool CanPrevDiff()
        {
            try
            {
                return this.SelectedControl.CanPrevDiff();
            }
            catch (System.Exception)
            {
            }
            return false;
        }

		public void PrevDiff()
		{
			try
			{
				this.SelectedControl.PrevDiff();
			}
			catch (System.Exception)
			{
			}
		}

        public bool CanReturnSummary()
        {
            // True unless the summary tab, the one with an empty Name, is selected.
            return String.Empty != this._presentation.TabControl.SelectedTab.Name;
        }

		/// <summary>
		/// Enters the first tab with an empty Name; if there is none, nothing happens.
		/// </summary>
		public void ReturnSummary()
		{
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			int index = 0;
			for (; index < pages.Count; ++index)
			{
				if (String.Empty == pages[index].Name)
				{
					break;
				}
			}
			if (pages.Count != index)
			{
				this.EnterPage(index);
			}
		}

        public bool CanCloseDetail()
        {
            return String.Empty != this._presentation.TabControl.SelectedTab.Name;
        }

		/// <summary>
		/// Closes the selected tab and its control, then selects the tab to its left only when that
		/// tab's index is above 0. Example: closing index 3 selects index 2, while closing index 1
		/// leaves the selection to the TabControl.
		/// </summary>
		public void CloseDetail()
		{
			int index  = this._presentation.TabControl.SelectedIndex;
			TabPage page = this._presentation.TabControl.SelectedTab;
			this.RemoveTab(ref page);
			if (0 < index - 1)
			{
				this._presentation.TabControl.SelectTab(index - 1);
				this._presentation.TabControl.TabPages[index - 1].Focus();
			}
		}

        /// <summary>
        /// More than one open tab means there is something to close besides a lone tab.
        /// </summary>
        public bool CanCloseAll()
        {
            return 1 < this._presentation.TabControl.TabPages.Count;
        }

		/// <summary>
		/// Keeps only the summary tab. It walks right to left removing named tabs until it meets
		/// the summary tab, enters it, then removes every tab on its left from position 0. Example:
		/// tabs [A, S, B, C] with S unnamed remove C and B, enter S at index 1, then remove A,
		/// leaving [S]. With no unnamed tab, the first loop removes every tab and ends at index -1,
		/// so the second loop does nothing.
		/// </summary>
		public void CloseAll()
		{
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			int index = pages.Count - 1;
			for (; index >= 0; --index)
			{
				if (String.Empty != pages[index].Name)
				{
					TabPage page = pages[index];
					this.RemoveTab(ref page);
				}
				else
				{
					this.EnterPage(index);
					break;
				}
			}
			for (int idx = 0; idx < index; ++idx)
			{
				TabPage page = pages[0];
				this.RemoveTab(ref page);
			}
		}

        public bool CanExportCsv()
        {
            try
            {
                return this.SelectedControl.CanExportCsv();
            }
            catch (System.Exception)
            {
            }
            return false;
        }

		/// <summary>
		/// Asks for a CSV path named after the selected tab's title and writes the selected
		/// control's data there. After each failure it asks again, until a write succeeds or the
		/// dialog is cancelled.
		/// </summary>
		public void ExportCsv()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				IBaseResult result = (IBaseResult)this._presentation.TabControl.SelectedTab.Tag;
				// Directory separators and colons in the title become underscores, so the
				// suggested name is a single file name. With a backslash as separator, the title
				// Main:Unit\Block gives Main_Unit_Block.csv.
				string fileName = result.Title.Replace( Path.DirectorySeparatorChar , '_' );
				fileName        = fileName.Replace( ':' , '_' );
				dialog.FileName = fileName + ".csv";
				dialog.Title    = this._abstraction.ExportCsvDialogTitleText;
				dialog.Filter   = this._abstraction.ExportCsvDialogFilterText;
				dialog.FilterIndex = 1;
				Boolean canWrite = false;
				String fileAllPath = String.Empty;
				do
				{
					try
					{
						if (DialogResult.OK != dialog.ShowDialog())
						{
							return;
						}
						fileAllPath = dialog.FileName;
						// A name whose extension is not .csv in any letter case gets .csv
						// appended, so report stays report.csv after the append and report.txt
						// becomes report.txt.csv.
						if (".csv" != Path.GetExtension(fileAllPath).ToLower(GXW3CultureInfo.CurrentCulture))
						{
							fileAllPath += ".csv";
						}
						// An existing file is opened for reading and writing only to test access.
						// A locked or read-only file throws here, and the catch turns that into
						// canWrite false and the error message.
						if (File.Exists(fileAllPath))
						{
							using (FileStream fs = new FileStream(fileAllPath, FileMode.Open, FileAccess.ReadWrite))
							{
								canWrite = fs.CanWrite;
							}
						}
						else
						{
							canWrite = true;
						}

						if (canWrite)
						{
							// Builds the hierarchy text by joining the navigator items with " ->
							// "; items A, B and C give A -> B -> C.
							String strHierarchy = string.Empty;
							foreach (Object item in this._presentation.Navigator.Items)
							{
								if (String.Empty != strHierarchy)
								{
									strHierarchy += " -> ";
								}
								strHierarchy += item.ToString();
							}
							// Header and hierarchy texts are stored on the result before export so
							// the control can write them into the file.
							result.HierarchyLabel = strHierarchy;
							result.SrcHeader           = this._abstraction.SrcHeaderText;
							result.SrcPrjHeader           = this._abstraction.SrcPrjHeaderText;
							result.SrcDataHeader           = this._abstraction.SrcDataHeaderText;
							result.DestHeader       = this._abstraction.DestHeaderText;
							result.DestPrjHeader       = this._abstraction.DestPrjHeaderText;
							result.DestDataHeader = this._abstraction.DestDataHeaderText;
							result.StatusHeader = this._abstraction.StatusHeaderText;
							result.HierarchyHeader = this._abstraction.HierarchyHeaderText;
							// The control's own return value decides whether the loop ends or the
							// error message is shown and the dialog opens again.
							canWrite = this.SelectedControl.ExportCsv(fileAllPath);
						}
					}
					catch (System.Exception)
					{
						canWrite = false;
					}
					if(!canWrite)
					{
						// The message names the path that was tried; it is empty when the failure
						// came before the dialog returned a name.
						MessageBox.Show(String.Format(this._abstraction.ExportCsvErrorText, fileAllPath) , this._abstraction.MessageBoxTitleText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}while(!canWrite);
			}
		}

        public bool CanJump()
        {
            try
            {
                return this.SelectedControl.CanJump();
            }
            catch (System.Exception)
            {
            }
            return false;
        }

		public void Jump()
		{
			try
			{
				this.SelectedControl.Jump();
			}
			catch (System.Exception)
			{
			}
		}

        /// <summary>
        /// The tab-menu commands reuse the frame-menu logic: closing this tab is CloseDetail, and
        /// closing all tabs is CloseAll.
        /// </summary>
        public bool CanCloseThisTab()
        {
            return this.CanCloseDetail();
        }

		public void CloseThisTab()
		{
			this.CloseDetail();
		}

        /// <summary>
        /// True when any tab right of the selection has a non-empty Name, that is, any tab other
        /// than the summary tab.
        /// </summary>
        public bool CanCloseRightTabs()
        {
            Int32 currentIndex = this._presentation.TabControl.SelectedIndex;
            for (Int32 index = this._presentation.TabControl.TabPages.Count, i = currentIndex + 1; i < index; i++)
            {
                if (String.Empty != this._presentation.TabControl.TabPages[i].Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every tab except the summary tab, from the right end back to just after the
        /// selection. Going right to left keeps the lower indices valid while pages are removed.
        /// </summary>
        public void CloseRightTabs()
		{
			Int32 currentIndex = this._presentation.TabControl.SelectedIndex;
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			for (Int32 index = ( this._presentation.TabControl.TabPages.Count - 1 ) ; index > currentIndex; index --)
			{
				if (String.Empty != pages[index].Name)
				{
					TabPage page = pages[index];
					this.RemoveTab(ref page);
				}
			}
		}

        /// <summary>
        /// True when any tab left of the selection is not the summary tab.
        /// </summary>
        public bool CanCloseLeftTabs()
        {
            Int32 currentIndex = this._presentation.TabControl.SelectedIndex;
            Int32 pageCount = this._presentation.TabControl.TabPages.Count;
            for (Int32 index = currentIndex - 1; 0 <= index; index--)
            {
                if (String.Empty != this._presentation.TabControl.TabPages[index].Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every tab left of the selection except the summary tab.
        /// </summary>
        public void CloseLeftTabs()
		{
			Int32 currentIndex = this._presentation.TabControl.SelectedIndex;
			Int32 pageCount = this._presentation.TabControl.TabPages.Count;
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			int summaryIndex = -1;
			// The loop runs downwards without breaking, so summaryIndex ends as the lowest unnamed
			// index left of the selection, or -1.
			for (int index = currentIndex - 1; 0 <= index; --index)
			{
				if (String.Empty == this._presentation.TabControl.TabPages[index].Name)
				{
					summaryIndex = index;
				}
			}

			// With no summary tab on the left, the first currentIndex tabs are removed one by one
			// from position 0.
			if (-1 == summaryIndex)
			{
				for (Int32 index = 0; index < currentIndex; index++)
				{
					TabPage page = pages[0];
					this.RemoveTab(ref page);
				}
				return;
			}

			// First removes the tabs before the summary tab from position 0, which moves the
			// summary tab to position 0. Then it removes the tabs between the summary tab and the
			// selection from position 1. Example: tabs [A, S, B, C, D] with C selected at 3 and S
			// at 1 remove A, then 3 - 1 - 1 = 1 tab at position 1 (B), leaving [S, C, D].
			for(Int32 index = 0; index < summaryIndex; index++)
			{
				TabPage page = pages[0];
				this.RemoveTab(ref page);
			}
			for(Int32 index = 0; index < currentIndex - summaryIndex - 1; index++)
			{
				TabPage page = pages[1];
				this.RemoveTab(ref page);
			}
		}

        public bool CanCloseOthersTabs()
        {
            return this.CanCloseRightTabs() || this.CanCloseLeftTabs();
        }

        /// <summary>
        /// The right side is closed first, so the selected index is still the same when
        /// CloseLeftTabs reads it.
        /// </summary>
        public void CloseOthersTabs()
		{
			this.CloseRightTabs();
			this.CloseLeftTabs();
		}

        public bool CanCloseAllTabs()
        {
            return this.CanCloseAll();
        }

        public void CloseAllTabs()
		{
			this.CloseAll();
		}

        /// <summary>
        /// Passes on the selected control's three-state answer, where null means switching does not
        /// apply.
        /// </summary>
        public Nullable<Boolean> CanDisplaySwitching()
        {
            try
            {
                return this.SelectedControl.CanDisplaySwitching();
            }
            catch (System.Exception)
            {
            }
            return new Boolean?(false);
        }

        public void DisplaySwitching()
        {
            try
            {
                this.SelectedControl.DisplaySwitching();
            }
            catch (System.Exception)
            {
            }
        }

		/// <summary>
		/// Handles the first result and every OpenPage event a child control raises. It creates a
		/// control for a result not yet in _controls, then updates that control and shows or docks
		/// its tab. Any exception, including the one for an unregistered creator, is swallowed, so
		/// in that case nothing opens.
		/// </summary>
		private void OnOpenPage(Mileria.GXW3.Entity.Managed.Base.Comparison.IBaseResult result, Boolean recompare, IBaseControl parentControl)
        {
			
			try
			{
                IBaseControl ctrl;
                // initial is true when the result has no control yet or a null one; it later
                // chooses InitialUpdate over Update.
                Boolean initial = (!_controls.TryGetValue(result.Id, out ctrl) || ctrl == null);

                if (initial)
				{
                    IControlCreator creator;
                    if (!this._sProvider.ProvideService<IControlCreator>(out creator, result.ControlCreatorKey) ||
						null == creator)
					{
						throw new EnviromentException("Unregisterd PAC Control Creator.");
					}    
                    ctrl = creator.Create();
                    // The new control's events come back to this frame: OpenPage reaches this
                    // method again for child results, DeletePage removes pages, and the status and
                    // notify events refresh the status bar and the parent control.
                    ctrl.OpenPage += this.OnOpenPage;
					ctrl.DeletePage += this.OnDeletePage;
					ctrl.FindResultRelation = this._abstraction.FindResultRelation;
					ctrl.FrameContextMenu = this._presentation.FrameContextMenu;
					ctrl.UpdateStatusLabel += this.OnUpdateStatusLabel;
					ctrl.UpdateNotify += this.OnUpdateNotify;
					
                    // ParentControl is the control passed in with the OpenPage, or null for
                    // results opened from the frame. A null parent makes compare-result changes
                    // update the summary control instead.
                    ctrl.ParentControl = parentControl;
					_controls.Add(result.Id, ctrl);
				}

				// A visible result is updated and entered under a wait cursor. An invisible result
				// with this comparer key only has its report exported. Any other invisible result
				// still goes through GetEnterPageIndex, which updates it and docks a tab if it has
				// none.
				if (result.Visible)
				{
					using (new WaitCursor())
					{
						Int32 pageIndex = this.GetEnterPageIndex(result, recompare, initial, ctrl);
						this.EnterPage(pageIndex);
						this.SetForegroundTaldero(pageIndex);
					}
				}
                else if ( result.ComparerKey == "Mileria.GXW3.Controller.Comparison.Managed.Comparers.Label.ILabelDataComparer")
                {
                    ctrl.ExportReport( result );
				}
                else
				{
					this.GetEnterPageIndex(result, recompare, initial, ctrl);
				}
			}
			catch (System.Exception)
			{
			}
		}

        /// <summary>
        /// Handles only summary results. Each element listed in ResultList under ResultElementId is
        /// removed first, recursing into those that are summaries themselves; then the result's own
        /// tab, control and element are removed.
        /// </summary>
        private void OnDeletePage(IBaseResult result)
        {
            if (result is ISummaryResult)
            {
                // Delete Element
                ISummaryResult ret = (ISummaryResult)result;
                Int32 count = ret.ResultList.GetCount();
                for (int index = 0; index < count; ++index)
                {
                    string value;
                    if (ret.ResultList.At(index).TryGetValue("ResultElementId", out value)) 
                    {
                        // ToULong turns the stored id text into the element id used as the key in
                        // _controls and in the tabs' Tag.
                        UInt64 id = value.ToULong();
                        
                        ISummaryResult deleteRet = this._abstraction.FindElement(id) as ISummaryResult;
                        if (deleteRet != null)
                        {
                            OnDeletePage(deleteRet);
                        }
                        // RemoveTab(id) already disposes the control of any tab it finds; the
                        // lookup below handles a control whose result has no tab.
                        this.RemoveTab(id);
                        IBaseControl deleteControl;
                        this._controls.TryGetValue(id, out deleteControl);
                        this._controls.Remove(id);
                        if (deleteControl != null)
                        {
                            deleteControl.OpenPage -= this.OnOpenPage;
				            deleteControl.DeletePage -= this.OnDeletePage;
				            deleteControl.UpdateStatusLabel -= this.OnUpdateStatusLabel;
					        deleteControl.UpdateNotify -= this.OnUpdateNotify;
                            deleteControl.Dispose();
                            deleteControl = null;
                        }
                        // The element itself is removed from the abstraction last, after its tab
                        // and control are gone.
                        this._abstraction.RemoveElement(id);
                    }
                }

                this.RemoveTab(result.Id);
                IBaseControl deleteCtrl;
                this._controls.TryGetValue(result.Id, out deleteCtrl);
                this._controls.Remove(result.Id);
                if (deleteCtrl != null)
                {
                    deleteCtrl.OpenPage -= this.OnOpenPage;
				    deleteCtrl.DeletePage -= this.OnDeletePage;
				    deleteCtrl.UpdateStatusLabel -= this.OnUpdateStatusLabel;
					deleteCtrl.UpdateNotify -= this.OnUpdateNotify;
                    deleteCtrl.Dispose();
                    deleteCtrl = null;
                }
                
                this._abstraction.RemoveElement(result);
            }
        }

        /// <summary>
        /// Removes only the first tab whose Tag result has this id; with no match, nothing happens.
        /// </summary>
        private void RemoveTab(UInt64 id)
        {
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			for (int index = 0; index < pages.Count; ++index)
			{
				if (id == ((IBaseResult)pages[index].Tag).Id)
				{
					TabPage page = pages[index];
					this.RemoveTab(ref page);
					break;
				}
			}
        }

		/// <summary>
		/// Removes and disposes the tab, clears the caller's variable through ref, then drops and
		/// disposes the tab's control after detaching its event handlers. The id is read first
		/// because the page is disposed before the control is looked up.
		/// </summary>
		private void RemoveTab(ref TabPage page)
		{
			if (null == page)
			{
				return;
			}
			UInt64 id = ((IBaseResult)page.Tag).Id;
			
			if (this._presentation.TabControl.TabPages.Contains(page))
			{
            	this._presentation.TabControl.TabPages.Remove(page);
			}
			page.Dispose();
			page = null;

			IBaseControl ctrl;
            this._controls.TryGetValue(id, out ctrl);
            this._controls.Remove(id);
			if (null != ctrl)
			{
			    ctrl.OpenPage -= this.OnOpenPage;
				ctrl.DeletePage -= this.OnDeletePage;
				ctrl.UpdateStatusLabel -= this.OnUpdateStatusLabel;
				ctrl.UpdateNotify -= this.OnUpdateNotify;
				ctrl.Dispose();
				ctrl = null;
			}
		}

		/// <summary>
		/// Finds the result's tab and updates its control when recompare is set or the tab is new.
		/// If the compare result changed to one of the listed values it closes the page; otherwise
		/// a new result gets a tab docked. Returns the index of the tab to enter.
		/// </summary>
		private Int32 GetEnterPageIndex(IBaseResult result, Boolean recompare, Boolean initial, IBaseControl ctrl)
		{
			Int32 index = 0;
			TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
			for(;index < pages.Count; ++index)
			{
				if (((IElement)result).Id == ((IBaseResult)pages[index].Tag).Id)
				{
					break;
				}
			}
			// isNew is true when no tab holds this result, and then index equals pages.Count.
			Boolean isNew = (pages.Count == index);
			Boolean closePage = false;
			if (recompare || isNew)
			{
				// CompareResult is read before and after the control update; only a change leads
				// to the close test and a refresh of the parent or summary control.
				Int32 prevResult = result.CompareResult;
				if (initial)
				{
					ctrl.InitialUpdate(result, this._abstraction.ColorFontInfo);
				}
				else
				{
					ctrl.Update(result, this._abstraction.ColorFontInfo);
				}
				Int32 nextResult = result.CompareResult;
				if (prevResult != nextResult)
				{
					// The close test only checks whether the new value is one of these five; a
					// change to any other value keeps the page.
					closePage = (2 == nextResult ||
								 1 == nextResult ||
                                 7 == nextResult ||
                                 15 == nextResult ||
								 4 == nextResult );
					// A control without a parent was opened from the frame, so the summary control
					// is refreshed in its place.
					if (null == ctrl.ParentControl)
					{
						this.SummaryControl.Update(result, this._abstraction.ColorFontInfo);
					}
					else
					{
						ctrl.ParentControl.Update(result, this._abstraction.ColorFontInfo);
					}
				}
			}

			// Closing removes the tab if it already existed, drops and disposes the control,
			// removes the element, then moves index one to the left and redraws the navigator for
			// that tab. Example: a new result closed while 4 tabs are open goes from index 4 to 3,
			// the last tab; an existing tab at 2 gives 1.
			if (closePage)
			{
				if (!isNew)
				{
					TabPage deletePage = pages[index];
	            	pages.Remove(deletePage);
					if (null != deletePage)
					{
						deletePage.Dispose();
						deletePage = null;
					}
				}
				IBaseControl deleteCtrl;
				this._controls.TryGetValue(result.Id, out deleteCtrl);
                this._controls.Remove(result.Id);
				if (null != deleteCtrl)
				{
					deleteCtrl.Dispose();
					deleteCtrl = null;
				}
				this._abstraction.RemoveElement(result);
				index = index > 0 ? index - 1 : index;
				IBaseResult baseResult = (IBaseResult)pages[index].Tag;
				this.DrawNavigator(baseResult);
			}
			else if (isNew)
			{
				// A new result that is kept gets its tab appended. The tab must land at index, the
				// last position, or the method throws FatalException.
				this.OnDockPage(ctrl, result);
				if (index + 1 != pages.Count)
				{
					throw new FatalException("Wrong Implementation.");
				}
			}
			return index;
		}

		/// <summary>
		/// Builds a tab for the control's presentation and appends it. Only the first tab docked
		/// gets an empty Name, which is how the summary tab is recognised throughout the frame.
		/// Other tabs get Title plus their position, so Main at position 2 becomes Main2.
		/// </summary>
		private void OnDockPage(IBaseControl ctrl, IBaseResult result)
		{
			TabPage page = new TabPage();
			page.Location = new System.Drawing.Point(4, 23);
			page.Margin = new Padding(3, 2, 3, 2);
			page.Padding = new Padding(3, 2, 3, 2);
			page.Size = new System.Drawing.Size(800, 50);
			page.TabIndex = 0;
			page.UseVisualStyleBackColor = true;

            // Each creator key adds its icon to the shared ImageList once; tabs and navigator
            // buttons look icons up by that key.
            if (!this._presentation.TabControl.ImageList.Images.ContainsKey(result.ControlCreatorKey))
			{
				this._presentation.TabControl.ImageList.Images.Add(result.ControlCreatorKey, ctrl.Icon);
			}
			page.ImageKey = result.ControlCreatorKey;
			Int32 index = this._presentation.TabControl.TabPages.Count;
			page.Name = 0 == index ? System.String.Empty : result.Title + index.ToString();
			page.Text = result.Title;
			page.ToolTipText = result.Title;
			page.Tag = result;
			page.Enter += new EventHandler(this.OnEnterPage);
			// The control's Presentation is cast to Presentation and set to fill the page.
			Presentation dp = ((Presentation)ctrl.Presentation);
			page.Controls.Add(dp);
            dp.Dock = DockStyle.Fill;
			this._presentation.TabControl.Controls.Add(page);
		}

		/// <summary>
		/// Re-enters the selected tab. SelectedIndex is -1 when no tab is selected, and then
		/// nothing happens.
		/// </summary>
		public void Enter()
		{
			Int32 index = this._presentation.TabControl.SelectedIndex;
			if (index < 0)
			{
				return;
			}
			this.EnterPage(index);
		}

		/// <summary>
		/// Selects the tab at index and calls Enter on its control; returns false if the index or
		/// the control lookup throws.
		/// </summary>
		private Boolean EnterPage(Int32 index)
		{
			Boolean ret = true;
			try
			{
				this._presentation.TabControl.SelectTab(index);
				IBaseResult result = (IBaseResult)this._presentation.TabControl.TabPages[index].Tag;
				this._controls[result.Id].Enter();
			}
			catch(System.Exception)
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Runs when a tab is entered: refreshes the abstraction's colour/font state with null,
		/// then redraws the navigator, detail table and status bar from the tab's result.
		/// </summary>
		private void OnEnterPage(object sender, EventArgs e)
		{
			IBaseResult result = (IBaseResult)((TabPage)sender).Tag;
				this._abstraction.UpdateColorFont(null);
			this.DrawNavigator(result);
			this.DrawDetailTable(result);
			this.DrawStatusBar(result);
		}

		/// <summary>
		/// Rebuilds the breadcrumb from the result up through its parents until one is an
		/// IWorkWindowPass. Each level gets a button whose drop-down lists that level's child
		/// results. With no result, only the layout is refreshed, as after a colour or culture
		/// change.
		/// </summary>
		private void DrawNavigator(IBaseResult result = null)
		{
			this._presentation.Navigator.SuspendLayout();
			if (result != null)
			{
				IElement current = (IElement)result;
				ImageList.ImageCollection images = this._presentation.TabControl.ImageList.Images;
				this._presentation.Navigator.Prepare();
				do {
					result = (IBaseResult)current;
					BreadCrumbSplitButton button = this._presentation.Navigator.Add(result.Title, images[result.ControlCreatorKey], result);
					// Children of type BaseResult become drop-down entries, each with its creator
					// icon and its result as the tag that OnClickNavigator reads.
					IElement[] list = ((IElement)result).FindChildren(Mileria.GXW3.Entity.Managed.Base.Comparison.Types.BaseResult);
					foreach (IElement item in list)
					{
						IBaseResult block = (IBaseResult)item;
						button.Add(block.Title, images[block.ControlCreatorKey], block);
					}
					current = ((IElement)result).Parent;
				} while (!(current is IWorkWindowPass));
				this._presentation.Navigator.Perform();
			}
			this._presentation.Navigator.ResumeLayout(false);
			this._presentation.Navigator.PerformLayout();
		}

		/// <summary>
		/// Always reapplies fonts and header texts from the abstraction. Value labels change only
		/// when a result is passed, so a null call after a culture or colour change keeps the
		/// values already shown.
		/// </summary>
		private void DrawDetailTable(IBaseResult result = null)
		{
			this._presentation.DetailTableBackPanel.SuspendLayout();
			this._presentation.DetailTable.SuspendLayout();
			// HeaderParting************************************
            this._presentation.SrcHeader.Font           = this._abstraction.Font;
            this._presentation.SrcHeader.Text           = this._abstraction.SrcHeaderText;
            this._presentation.SrcPrjHeader.Font           = this._abstraction.Font;
            this._presentation.SrcPrjHeader.Text           = this._abstraction.SrcPrjHeaderText;
            this._presentation.SrcDataHeader.Font           = this._abstraction.Font;
            this._presentation.SrcDataHeader.Text           = this._abstraction.SrcDataHeaderText;
            this._presentation.DestHeader.Font       = this._abstraction.Font;
            this._presentation.DestHeader.Text       = this._abstraction.DestHeaderText;
            this._presentation.DestPrjHeader.Font       = this._abstraction.Font;
            this._presentation.DestPrjHeader.Text       = this._abstraction.DestPrjHeaderText;
            this._presentation.DestDataHeader.Font = this._abstraction.Font;
            this._presentation.DestDataHeader.Text = this._abstraction.DestDataHeaderText;
            this._presentation.SrcLabel.Font           = this._abstraction.Font;
            this._presentation.SrcPrjLabel.Font           = this._abstraction.Font;
            this._presentation.SrcDataLabel.Font           = this._abstraction.Font;
            this._presentation.DestLabel.Font       = this._abstraction.Font;
            this._presentation.DestPrjLabel.Font       = this._abstraction.Font;
			this._presentation.DestDataLabel.Font = this._abstraction.Font;

			// Value****************************************
			if (result != null)
			{
				this._presentation.SrcLabel.Text           = result.SrcLabel;
				this._presentation.SrcPrjLabel.Text           = result.SrcPrjLabel;
                this._presentation.SrcDataLabel.Text           = result.SrcDataLabel;
				this._presentation.DestLabel.Text       = result.DestLabel;
				this._presentation.DestPrjLabel.Text       = result.DestPrjLabel;
				this._presentation.DestDataLabel.Text = result.DestDataLabel;
			}

			this._presentation.DetailTable.ResumeLayout(false);
			this._presentation.DetailTable.PerformLayout();
			this._presentation.DetailTableBackPanel.ResumeLayout(false);
			this._presentation.DetailTableBackPanel.PerformLayout();
		}

		/// <summary>
		/// Reapplies the text, font and colours of the three legend headers; the status text
		/// changes only when a result is passed.
		/// </summary>
		private void DrawStatusBar(IBaseResult result = null)
		{
			this._presentation.StatusTable.SuspendLayout();

			// Diff
			this._presentation.DiffHeader.Text = this._abstraction.StatusDiffText;
			this._presentation.DiffHeader.Font = this._abstraction.Font;
			this._presentation.DiffHeader.BackColor = this._abstraction.DiffBackColor;
			this._presentation.DiffHeader.ForeColor = this._abstraction.DiffTextColor;

			// OnlySrc
			this._presentation.OnlySrcHeader.Text = this._abstraction.StatusOnlySrcText;
			this._presentation.OnlySrcHeader.Font = this._abstraction.Font;
			this._presentation.OnlySrcHeader.BackColor = this._abstraction.OnlySrcBackColor;
			this._presentation.OnlySrcHeader.ForeColor = this._abstraction.OnlySrcTextColor;

			// OnlyDest
			this._presentation.OnlyDestHeader.Text = this._abstraction.StatusOnlyDestText;
			this._presentation.OnlyDestHeader.Font = this._abstraction.Font;
			this._presentation.OnlyDestHeader.BackColor = this._abstraction.OnlyDestBackColor;
			this._presentation.OnlyDestHeader.ForeColor = this._abstraction.OnlyDestTextColor;

			// Value
			this._presentation.StatusLabel.Font = this._abstraction.Font;
			if (result != null)
			{
				// Diff
				this._presentation.StatusLabel.Text = result.StatusLabel;
			}

			this._presentation.StatusTable.ResumeLayout(false);
			this._presentation.StatusTable.PerformLayout();
		}

		/// <summary>
		/// Opens the result stored in the clicked breadcrumb item's Tag without recompare, so an
		/// existing tab is only entered again.
		/// </summary>
		private void OnClickNavigator(object sender, EventArgs e)
		{
			IBaseResult result = (IBaseResult)((ToolStripItem)sender).Tag;
			this.OnOpenPage(result, false, null);
		}

		/// <summary>
		/// Toggles the detail panel based on DetailTable's visibility, swaps the arrow icon, and
		/// sets the tooltip to the action the next click will perform.
		/// </summary>
		private void OnClickDetailButton(Object sender, EventArgs e)
		{
			String notation = String.Empty;
			if (this._presentation.DetailTable.Visible)
			{
				this._presentation.DetailTableBackPanel.Hide();
				this._presentation.DetailButton.Image = global::Mileria.GXW3.WorkWindow.Comparison.Properties.Resources.ArrowHead_Down;
				notation = this._abstraction.ShowDetailText;
			}
			else
			{
				this._presentation.DetailTableBackPanel.Show();
				this._presentation.DetailButton.Image = global::Mileria.GXW3.WorkWindow.Comparison.Properties.Resources.ArrowHead_Up;
				notation = this._abstraction.HideDetailText;
			}
			this._presentation.ToolTip.SetToolTip(this._presentation.DetailButton, notation);
		}

		/// <summary>
		/// Right button only: shows the frame menu at the click point, converted from the sender's
		/// coordinates to screen coordinates.
		/// </summary>
		private void OnFrameClick(Object sender, MouseEventArgs e)
		{
			if (MouseButtons.Right == e.Button)
			{
				Control ctrl = (Control)sender;
				this._presentation.FrameContextMenu.Show(ctrl.PointToScreen(e.Location));
			}
		}

		/// <summary>
		/// Same as OnFrameClick, but for the tab strip and its own menu.
		/// </summary>
		private void OnTabClick(Object sender, MouseEventArgs e)
		{
			if (MouseButtons.Right == e.Button)
			{
				Control ctrl = (Control)sender;
				this._presentation.TabContextMenu.Show(ctrl.PointToScreen(e.Location));
			}
		}

        /// <summary>
        /// Passes the new colour/font settings to every child control. It redraws the frame parts,
        /// without a result, only when the abstraction reports that the change applied. Always
        /// returns true. The print colour methods also call it, with null args.
        /// </summary>
        private Boolean OnColorFontChanged(IElement element, SignalArgs args)
        {
            // An element that is not an IColorFontInfo becomes null here, and that null is passed
            // on to the controls.
            IColorFontInfo colorFontInfo = element as IColorFontInfo;
            foreach (IBaseControl control in _controls.Values)
            {
                control.ChangeColorFont(colorFontInfo, args);
            }

			if (this._abstraction.UpdateColorFont(colorFontInfo))
        	{
            	this.DrawNavigator();
        		this.DrawDetailTable();
        		this.DrawStatusBar();
			}
            return true;
        }

        /// <summary>
        /// Passes the culture to every child control and always redraws the frame parts, which
        /// reloads their texts from the abstraction.
        /// </summary>
        private Boolean OnCultureChanged(IElement element, SignalArgs args)
        {
            ICultureInfo cultureInfo = element as ICultureInfo;
            foreach (IBaseControl control in _controls.Values)
            {
                control.ChangeCulture(cultureInfo, args);
            }
            this.DrawNavigator();
    		this.DrawDetailTable();
    		this.DrawStatusBar();
            return true;
        }

		/// <summary>
		/// Returns one PrintDocument that prints every tab in order. It forwards its events through
		/// reflection to the current tab's own print document, because OnBeginPrint, OnPrintPage
		/// and the related methods are protected.
		/// </summary>
		public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            System.Reflection.MethodInfo miOnBeginPrint = null;
            System.Reflection.MethodInfo miOnEndPrint = null;
            System.Reflection.MethodInfo miOnPrintPage = null;
            System.Reflection.MethodInfo miOnQueryPageSettings = null;
            PrintDocument pdActive = null;
            Type typePrintDocument = typeof(System.Drawing.Printing.PrintDocument);

            // Moves the header handler from the previous print document to the new one.
            if ( this.m_gxw3PrintDocument != null)
            {
                this.m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
            }

            this.m_gxw3PrintDocument = gxw3PrintDocument;
            if (this.m_gxw3PrintDocument != null)
            {
                this.m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
            }

            PrintDocument printDocument = new PrintDocument();
            PrintEventArgs lastPrintEventArgs = new PrintEventArgs();
            // Protected PrintDocument methods are found by name and parameter type; invoking them
            // on pdActive drives the inner document as if it were printing on its own.
            miOnBeginPrint = typePrintDocument.GetMethod("OnBeginPrint", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(PrintEventArgs) }, null);
            miOnEndPrint = typePrintDocument.GetMethod("OnEndPrint", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(PrintEventArgs) }, null);
            miOnPrintPage = typePrintDocument.GetMethod("OnPrintPage", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(PrintPageEventArgs) }, null);
            miOnQueryPageSettings = typePrintDocument.GetMethod("OnQueryPageSettings", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(QueryPageSettingsEventArgs) }, null);

            long lColorFontType = 0;
            System.Collections.Generic.Dictionary<uint, uint> currentBackColorDataList = null;
            // Print colours are switched on only while each inner print document is created, and
            // switched back right after.
            this.ChangePrintDocumentColor(ref lColorFontType, ref currentBackColorDataList);

            TabControl.TabPageCollection pages = this._presentation.TabControl.TabPages;
            System.Collections.IEnumerator es = pages.GetEnumerator();
            IBaseResult result = null;
            IBaseControl ctrl = null;
            // The handlers below capture the tab enumerator and advance it in PrintPage, so each
            // tab prints after the previous one's last page. The first tab also fills all the
            // header strings.
            if (es.MoveNext())
            {
                result = (IBaseResult)((TabPage)es.Current).Tag;
                this.CreateHeaderString(result);
                ctrl = this._controls[result.Id];
				pdActive = ctrl.GetPrintDocument(gxw3PrintDocument);
            }

            this.ResetPrintDocumentColor(lColorFontType, currentBackColorDataList);
            // BeginPrint starts the inner document and keeps the event args, which later carry
            // Cancel between the inner begin and end calls.
            printDocument.BeginPrint += delegate(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
            {
                    miOnBeginPrint.Invoke(pdActive, new Object[] { e });
                    lastPrintEventArgs = e;
            };
            // Returns at once when no inner document is active; otherwise it ends and disposes
            // that document and detaches the header handler.
            printDocument.EndPrint += delegate(System.Object sender, System.Drawing.Printing.PrintEventArgs e)
            {
                if (pdActive == null)
                {
                    return;
                }
                miOnEndPrint.Invoke(pdActive, new Object[] { e });
                pdActive.Dispose();
                pdActive = null;

                if (this.m_gxw3PrintDocument != null)
                {
                    this.m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
                }
            };
            // Forwards the page. When the inner document has no more pages and was not cancelled,
            // it is ended and disposed. If another tab follows, that tab's document is created
            // with print colours, the hierarchy and status headers are updated, HasMorePages is
            // set so the outer job continues, and the new document is begun. Cancel flags from the
            // inner begin and end calls are copied back onto the page event.
            printDocument.PrintPage += delegate(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                miOnPrintPage.Invoke(pdActive, new Object[] { e });
                lastPrintEventArgs.Cancel = e.Cancel;
                if (e.Cancel || e.HasMorePages)
                {
                    return;
                }
                miOnEndPrint.Invoke(pdActive, new Object[] { lastPrintEventArgs });
                e.Cancel = lastPrintEventArgs.Cancel;
                pdActive.Dispose();
                pdActive = null;
                if (lastPrintEventArgs.Cancel)
                {
                    return;
                }
                else
                {
                    if (es.MoveNext())
                    {
                        currentBackColorDataList = null;
                        this.ChangePrintDocumentColor(ref lColorFontType, ref currentBackColorDataList);

                        result = (IBaseResult)((TabPage)es.Current).Tag;
                        ctrl = this._controls[result.Id];
                        pdActive = ctrl.GetPrintDocument(gxw3PrintDocument);
                        this.ResetPrintDocumentColor(lColorFontType, currentBackColorDataList);

                        string strHierarchy = this.CreateHierarchyString(result);
                        m_hierarchyHeader = this._abstraction.HierarchyHeaderText + this.GetDispString(strHierarchy);
                        m_statusHeader = this._abstraction.StatusHeaderText + result.StatusLabel;

                        e.HasMorePages = true;
                        miOnBeginPrint.Invoke(pdActive, new Object[] { lastPrintEventArgs });
                        e.Cancel = lastPrintEventArgs.Cancel;
                    }
                }
            };
            // Page-settings queries are answered by the active inner document.
            printDocument.QueryPageSettings += delegate(System.Object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
            {
                    miOnQueryPageSettings.Invoke(pdActive, new Object[] { e });
            };
			return printDocument;
        }

        /// <summary>
        /// Reads the project's print colour/font type, which is 0 when no PrintDataCommon exists.
        /// Type 1 applies the Default colour/font info to all controls. Type 2 copies Default
        /// colours into the User data for five resource ids, saves the replaced colours in
        /// currentBackColorDataList, writes the data back and applies it. Other types change
        /// nothing. The dictionary is always replaced with a new one.
        /// </summary>
        private void ChangePrintDocumentColor(ref long lColorFontType, ref System.Collections.Generic.Dictionary<uint, uint> currentBackColorDataList)
        {
            lColorFontType = 0;
			currentBackColorDataList = new System.Collections.Generic.Dictionary<uint, uint>();

			using (EntityProvider provider = new EntityProvider())
			{
				Mileria.GXW3.Entity.Managed.Framework.IElement[] PrintDataCommonArray = provider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataCommon);
				if (PrintDataCommonArray.Length != 0)
				{
					Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataCommon printDataCommon = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.IPrintDataCommon)PrintDataCommonArray[0];
					lColorFontType = printDataCommon.ColorFontType;
				}

				if ( 1 == lColorFontType)
				{
					Mileria.GXW3.Entity.Managed.Framework.IRoot root = null;
					root = provider.FindRoot("Default");
					if (root != null)
					{
						Mileria.GXW3.Entity.Managed.Framework.IElement[] colorFontArray = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
						// Only a single ColorFontInfo under the root is used; none or several
						// leave the colours unchanged.
						if (colorFontArray != null && colorFontArray.Length == 1)
						{
							IColorFontInfo colorFontInfo = colorFontArray[0] as IColorFontInfo;
							this.OnColorFontChanged(colorFontInfo, null);
						}
					}
				}
				else if (2 == lColorFontType)
				{
					Mileria.GXW3.Entity.Managed.Framework.IRoot root = null;
					root = provider.FindRoot("User");
					if (root != null)
					{
						Mileria.GXW3.Entity.Managed.Framework.IElement[] colorFontArray = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
						if (colorFontArray != null && colorFontArray.Length == 1)
						{
							IColorFontInfo colorFontInfo = colorFontArray[0] as IColorFontInfo;
							Mileria.GXW3.Entity.Managed.Base.User.ColorFontData currentColorFontData = new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData();
							if (colorFontInfo.GetColorFontData(COLOR_DATA_ID, out currentColorFontData))
							{
								Mileria.GXW3.Entity.Managed.Base.User.ColorFontData defaultColorFontData = null;
								Boolean getDefaultData = false;
								root = null;
								root = provider.FindRoot("Default");
								if (root != null)
								{
										Mileria.GXW3.Entity.Managed.Framework.IElement[] defaultArray = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
									if (defaultArray != null && defaultArray.Length == 1)
									{
										IColorFontInfo defaultColorFontInfo = defaultArray[0] as IColorFontInfo;
										defaultColorFontData = new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData();
										getDefaultData = defaultColorFontInfo.GetColorFontData(COLOR_DATA_ID, out defaultColorFontData);
									}
								}
								// Swap Color
								if(getDefaultData && null != defaultColorFontData)
								{
										// For each of these resource ids, the first Default item
										// with the same id supplies the colour. Each user colour
										// is saved before it is replaced; a second item with the
										// same id would make Add throw.
										foreach (Mileria.GXW3.Entity.Managed.Base.User.ColorItem change in currentColorFontData.colorItemList)
									{
			                            if (10003u == change.dwResourceID ||
                                            10005u == change.dwResourceID ||
                                            10007u == change.dwResourceID ||
                                            10009u == change.dwResourceID ||
                                            10010u == change.dwResourceID )
			                            {
			                                foreach (Mileria.GXW3.Entity.Managed.Base.User.ColorItem def in defaultColorFontData.colorItemList)
			                                {
			                                    if (change.dwResourceID == def.dwResourceID)
			                                    {
			                                        currentBackColorDataList.Add(change.dwResourceID, change.color);
			                                        change.color = def.color;
			                                        break;
			                                    }
			                                }
			                            }
			                        }
		    	            	}

		            	    	// The changed data is written back to the User info, and it is
		            	    	// applied only if the write succeeds.
		            	    	if(colorFontInfo.SetColorFontData(currentColorFontData))
								{
									this.OnColorFontChanged(colorFontInfo, null);
								}
							}
						}
					}
				}
			}
        }
        /// <summary>
        /// Undoes ChangePrintDocumentColor. For type 2, the saved colours are put back into the
        /// User data by resource id and written. For types 1 and 2, the User info is then applied
        /// to all controls, restoring the screen colours.
        /// </summary>
        private void ResetPrintDocumentColor(long lColorFontType, System.Collections.Generic.Dictionary<uint, uint> currentBackColorDataList)
        {
            if (currentBackColorDataList == null)
            {
                return;
            }
            
			using (EntityProvider provider = new EntityProvider())
			{
				if (1 == lColorFontType || 2 == lColorFontType)
				{
					using (EntityProvider eProvider = new EntityProvider())
					{
						Mileria.GXW3.Entity.Managed.Framework.IRoot root = null;
						root = eProvider.FindRoot("User");
						if (root != null)
						{
							Mileria.GXW3.Entity.Managed.Framework.IElement[] colorFontArray = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
							if (colorFontArray != null && colorFontArray.Length == 1)
							{
								IColorFontInfo colorFontInfo = colorFontArray[0] as IColorFontInfo;
								if (2 == lColorFontType)
								{
									Mileria.GXW3.Entity.Managed.Base.User.ColorFontData currentColorFontData = new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData();
									if (colorFontInfo.GetColorFontData(COLOR_DATA_ID, out currentColorFontData))
									{
										foreach (Mileria.GXW3.Entity.Managed.Base.User.ColorItem change in currentColorFontData.colorItemList){
			                                if ( currentBackColorDataList.ContainsKey(change.dwResourceID))
			                                {
			                                    change.color = currentBackColorDataList[change.dwResourceID];
			                                }
			                            }

                                        colorFontInfo.SetColorFontData(currentColorFontData);
									}
								}

							    this.OnColorFontChanged(colorFontInfo, null);
							}
						}
					}
				}
			}
        }

        /// <summary>
        /// Hands the header lines to the print document in a fixed order: source, destination,
        /// source project, destination project, hierarchy, status.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            e.szOriginalHeader.Add(m_srcHeader);
            e.szOriginalHeader.Add(m_destHeader);
            e.szOriginalHeader.Add(m_srcPrjHeader);
            e.szOriginalHeader.Add(m_destPrjHeader);
            e.szOriginalHeader.Add(m_hierarchyHeader);
            e.szOriginalHeader.Add(m_statusHeader);
        }

        /// <summary>
        /// Fills all six header lines from a result; label and hierarchy texts are shortened by
        /// GetDispString, but project labels are not.
        /// </summary>
        private void CreateHeaderString(IBaseResult baseResult)
        {
            m_srcHeader = this._abstraction.SrcHeaderText + this.GetDispString(baseResult.SrcLabel);
            m_srcPrjHeader = this._abstraction.SrcPrjHeaderText + baseResult.SrcPrjLabel;
            m_destHeader = this._abstraction.DestHeaderText + this.GetDispString(baseResult.DestLabel);
            m_destPrjHeader = this._abstraction.DestPrjHeaderText + baseResult.DestPrjLabel;

            string strHierarchy = this.CreateHierarchyString(baseResult);
            m_hierarchyHeader = this._abstraction.HierarchyHeaderText + this.GetDispString(strHierarchy);
            m_statusHeader = this._abstraction.StatusHeaderText + baseResult.StatusLabel;
        }

        /// <summary>
        /// Leaves text of up to 38 characters as it is; longer text becomes its first 12
        /// characters, three dots and its last 26. Example: a 50-character text gives 12 + 3 + 26 =
        /// 41 characters.
        /// </summary>
        private string GetDispString(string value)
        {
            String strRetVal = value;
            Int32 nLength = value.Length;
            if (FrameControl.MaxHeaderDisplay < nLength)
            {
                Int32 nBegin = 12;
                Int32 nEnd = FrameControl.MaxHeaderDisplay - nBegin;

                strRetVal = value.Substring(0, nBegin);
                strRetVal += "...";
                strRetVal += value.Substring(nLength - nEnd, nEnd);
            }

            return strRetVal;

        }

        /// <summary>
        /// Joins titles from the result up to just below its IWorkWindowPass ancestor, root first.
        /// A result C under B under A gives A -&gt; B -&gt; C, because each parent's title is
        /// prepended while walking upwards.
        /// </summary>
        private string CreateHierarchyString(IBaseResult baseResult)
        {
            String strRetVal = String.Empty;
            IElement current = (IElement)baseResult;
			while( true ) {
            IBaseResult block = (IBaseResult)current;
            if (String.Empty != strRetVal)
            {
                strRetVal = " -> " + strRetVal;
            }

            strRetVal = block.Title + strRetVal;
			current = ((IElement)block).Parent;
			if ( current is IWorkWindowPass ) {
				break;
			}
			}

            return strRetVal;
        }

        /// <summary>
        /// Redraws the status bar from the result a child control reports; errors are ignored.
        /// </summary>
        private void OnUpdateStatusLabel(IBaseResult result)
        {
            try
            {
				this.DrawStatusBar(result);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Forwards an update from a child control's result to that control's parent control.
        /// Results with no control or no parent are ignored, unlike GetEnterPageIndex, which falls
        /// back to the summary control.
        /// </summary>
        private void OnUpdateNotify(IBaseResult ret)
        {
            try
            {
                IBaseControl parentControl;
                if (!_controls.TryGetValue(ret.Id, out parentControl) || parentControl == null)
                {
                    return;
                }

                if (null == parentControl.ParentControl)
                {
                    return;
                }
				parentControl.ParentControl.Update(ret, this._abstraction.ColorFontInfo);
            }
            catch (System.Exception)
            {
            }

        }

		/// <summary>
		/// Calls TalderoManager.SetForegroundTaldero only for diagram, LD and ST results.
		/// </summary>
		private void SetForegroundTaldero(int index)
		{
			UInt32 type = ((IBaseResult)this._presentation.TabControl.TabPages[index].Tag).Type;
			if (Mileria.GXW3.Entity.Managed.Base.Comparison.Types.DiagramResult == type ||
				Mileria.GXW3.Entity.Managed.Base.Comparison.Types.LdResult == type ||
				Mileria.GXW3.Entity.Managed.Base.Comparison.Types.StResult == type)
			{
				TalderoManager.SetForegroundTaldero();
			}
		}

        /// <summary>
        /// Runs a verification without user interaction: it sets up the frame, opens the element,
        /// lets the abstraction prepare a result list and paths, and writes an XML report to
        /// outputPath. A result list id of 0, or any exception, returns false; isCommon keeps
        /// whatever value it had been given by then.
        /// </summary>
        public bool SimpleVerifyProject(UInt64 elemId, out bool isCommon)
        {
            bool ret = true;
            isCommon = false;
            try
            {
                // Initialize is called with null arguments before InitialUpdate opens the element.
                this.Initialize(null, null);
                this.InitialUpdate(elemId);

                String outputPath = null;
                String srcPath = null;
                String dstPath = null;
                UInt64 resultListId = this._abstraction.ReadySimpleVerifyProject(elemId, out outputPath, out srcPath, out dstPath, out isCommon);
                if (0 == resultListId)
                {
                    return false;
        }

				// The file is created or overwritten and written as UTF-16, matching the encoding
				// named in the XML declaration. The control writes the detail entries between the
				// header and the footer.
				using (StreamWriter writer = new StreamWriter(new FileStream(outputPath, FileMode.Create), System.Text.Encoding.Unicode))
				{
                	writer.Write(this.GetXmlHeader(isCommon, srcPath, dstPath));
                	ret = this.OnSimpleVerifyProject(this, resultListId, writer);
                	writer.Write(this.GetXmlFooter());
				}
            }
            catch
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Forwards one compare result for a source/destination element pair to the control of the
        /// element's result list. A list id of 0, or any exception, returns false.
        /// </summary>
        public bool UpdateVerifyResult(UInt64 elemId, UInt64 srcElemId, UInt64 dstElemId, Int32 compareResult)
        {
            bool ret = true;
            try
            {
                UInt64 resultListId = this._abstraction.GetResultListId(elemId);
                if (0 == resultListId)
                {
                    return false;
                }

                ret = this.OnUpdateVerifyResult(this, resultListId, srcElemId, dstElemId, compareResult);
            }
            catch
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Opens the report with the XML declaration, the root element, the local time with its
        /// offset, both project paths, Match or Mismatch from isCommon, and an open detailResult
        /// element that GetXmlFooter closes.
        /// </summary>
        private string GetXmlHeader(bool isCommon, string srcPath, string dstPath)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            DateTime time = DateTime.Now;
            result.AppendLine(@"<?xml version=""1.0"" encoding=""utf-16""?>");
            result.AppendLine(@"<verifyResult xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">");
            result.AppendLine(@"  <date>" + time.ToString(@"yyyy-MM-ddTHH:mm:sszzz") + @"</date>");
            result.AppendLine(@"  <project src=""" + srcPath + @""" dst=""" + dstPath + @""" />");
            if (isCommon)
            {
                result.AppendLine(@"  <result>Match</result>");
            }
            else
            {
                result.AppendLine(@"  <result>Mismatch</result>");
            }
            result.AppendLine(@"  <detailResult>");
            return result.ToString();
        }

        private string GetXmlFooter()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.AppendLine(@"  </detailResult>");
            result.Append(@"</verifyResult>");
            return result.ToString();
        }

        /// <summary>
        /// Sends the named command with the frame, id and writer to the control stored under
        /// elemId. A true result means only that no exception occurred; the command's own result is
        /// not read.
        /// </summary>
        public bool OnSimpleVerifyProject(IControl sender, UInt64 elemId, StreamWriter writer)
        {
            try
            {
                this._controls[elemId].SendCommand(new Command("OnSimpleVerifyProject", new Object[] { this, elemId, writer }));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same dispatch for updates. The command's result must be a Boolean; otherwise the cast
        /// throws and false is returned.
        /// </summary>
        public bool OnUpdateVerifyResult(IControl sender, UInt64 elemId, UInt64 srcElementId, UInt64 dstElementId, Int32 compareResult)
        {
            bool ret = false;
            try
            {
                ret = (Boolean)this._controls[elemId].SendCommand(new Command("OnUpdateVerifyResult", new Object[] { this, elemId, srcElementId, dstElementId, compareResult }));
            }
            catch
            {
                return false;
            }
            return ret;
        }
		#endregion
    }
}
