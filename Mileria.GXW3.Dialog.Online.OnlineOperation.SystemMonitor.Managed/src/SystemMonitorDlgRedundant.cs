/*
 * Drives the redundant-configuration system monitor dialog, which shows up to nine bases and draws
 * the duplex extension cable one route at a time, by whether each route is connected and whether
 * it is active. The constructor binds numbered designer controls into indexed picture arrays. It
 * also gives the inherited per-base arrays a ninth slot, with its tag and mouse handlers.
 * InitializeDuplexExtensionInfo resets the controller's local cable info and base states, along
 * with the backup copies held in this class. BaseConnectPictureViewForDuplex is the display entry:
 * it toggles the not-installed labels, and when all cable arrays are present,
 * DuplexExtensionCableView hides every route picture and re-shows pictures segment by segment,
 * walking the direct base, the other base and then the chained extension bases.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public partial class SystemMonitorDlgRedundant : SystemMonitorDlg
    {

        #region Member

        /// <summary>
        /// The largest number of bases supported by SystemMonitor in the redundant configuration
        /// </summary>
        private const int SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM_REDUNDANT              = 9;

        /// <summary>
        /// base:active
        /// Route1:paths connected
        /// Route2:paths connected
        /// </summary>
        PictureBox[] Route1BaseActiveConnectPicture;
        /// <summary>
        /// Route2 twin of the array above. Slot 0 is only set by DisplayRoute2CableState_Other,
        /// while the extension-base steps pass indexes 1 to 6, so all seven slots are reset by the
        /// hiding loop in DuplexExtensionCableView.
        /// </summary>
        PictureBox[] Route2BaseActiveConnectPicture;

        /// <summary>
        /// base:active
        /// Route1:paths disconnected
        /// Route2:paths disconnected
        /// </summary>
        PictureBox[] Route1BaseActiveDisConnectPicture;
        /// <summary>
        /// Route2 twin for the disconnected, active case; like the connected arrays, slot 0 serves
        /// the other-base link.
        /// </summary>
        PictureBox[] Route2BaseActiveDisConnectPicture;

        /// <summary>
        /// base:inactive
        /// Route1:paths connected
        /// Route2:paths connected
        /// </summary>
        PictureBox[] Route1BaseInActiveConnectPicture;
        /// <summary>
        /// Route2 twin for the connected, inactive case, with seven slots filled in the
        /// constructor.
        /// </summary>
        PictureBox[] Route2BaseInActiveConnectPicture;

        /// <summary>
        /// base:inactive
        /// Route1:paths disconnected
        /// Route2:paths disconnected
        /// </summary>
        PictureBox[] Route1BaseInActiveDisConnectPicture;
        /// <summary>
        /// Route2 twin for the disconnected, inactive case. Together with the three arrays above
        /// it, this makes four picture sets per route, one for each combination of connect state
        /// and active state.
        /// </summary>
        PictureBox[] Route2BaseInActiveDisConnectPicture;
     
        /// <summary>
        /// base:concise
        /// paths connected
        /// </summary>
        PictureBox[] ConciseBaseConnectPicture;
  
        /// <summary>
        /// base:Route1 active
        /// extension:All extension to base paths connected
        /// </summary>
        PictureBox Route1ExtensionBaseActiveConnectPicture;
        /// <summary>
        /// Route2 picture for the direct-base link. A single DuplexExtensionCableViewForDirect call
        /// makes at most one of the eight direct-base pictures visible, chosen by cable number,
        /// cable state and active state.
        /// </summary>
        PictureBox Route2ExtensionBaseActiveConnectPicture;

        /// <summary>
        /// base:Route1 active
        /// extension:Some extension to base cable disconnect or Connection from the extension to the first base path is lost (active side)
        /// </summary>
        PictureBox Route1ExtensionBaseActiveDisConnectPicture;
        /// <summary>
        /// Route2 twin for the active, disconnected direct-base link.
        /// </summary>
        PictureBox Route2ExtensionBaseActiveDisConnectPicture;

        /// <summary>
        /// base:Route1 inactive
        /// extension:All extension to base paths connected
        /// </summary>
        PictureBox Route1ExtensionBaseInActiveConnectPicture;
        /// <summary>
        /// Route2 twin for the inactive, connected direct-base link.
        /// </summary>
        PictureBox Route2ExtensionBaseInActiveConnectPicture;

        /// <summary>
        /// base:Route1 inactive
        /// extension:Some extension to base cable disconnect or Connection from the extension to the first base path is lost (active side)
        /// </summary>
        PictureBox Route1ExtensionBaseInActiveDisConnectPicture;
        /// <summary>
        /// Route2 twin for the inactive, disconnected direct-base link. All eight direct-base
        /// pictures are hidden together before each redraw.
        /// </summary>
        PictureBox Route2ExtensionBaseInActiveDisConnectPicture;

        /// <summary>
        /// base:extension path one route display
        /// </summary>
        PictureBox Route1Picture;
        PictureBox Route2Picture;

        /// <summary>
        /// Backup duplex extension cable state
        /// </summary>
        protected DuplexExtensionCableInfo m_BackupDuplexExtensionCableInfo;

        /// <summary>
        /// Controls
        /// </summary>
        private PictureBox Route1BaseActiveConnectPicture7;
        /// <summary>
        /// Designer controls. The digit suffix n of each numbered picture lands in slot n - 1 of
        /// the matching array in the constructor, so Route1BaseActiveConnectPicture7, for example,
        /// becomes Route1BaseActiveConnectPicture[6].
        /// </summary>
        private PictureBox Route1BaseActiveConnectPicture6;
        private PictureBox Route1BaseActiveConnectPicture5;
        private PictureBox Route1BaseActiveConnectPicture4;
        private PictureBox Route1BaseActiveConnectPicture3;
        private PictureBox Route1BaseActiveConnectPicture2;
        private PictureBox Route1BaseActiveConnectPicture1;
        private PictureBox Route2BaseActiveConnectPicture7;
        private PictureBox Route2BaseActiveConnectPicture6;
        private PictureBox Route2BaseActiveConnectPicture5;
        private PictureBox Route2BaseActiveConnectPicture4;
        private PictureBox Route2BaseActiveConnectPicture3;
        private PictureBox Route2BaseActiveConnectPicture2;
        private PictureBox Route2BaseActiveConnectPicture1;
        private PictureBox Route1BaseActiveDisConnectPicture7;
        private PictureBox Route1BaseActiveDisConnectPicture6;
        private PictureBox Route1BaseActiveDisConnectPicture5;
        private PictureBox Route1BaseActiveDisConnectPicture4;
        private PictureBox Route1BaseActiveDisConnectPicture3;
        private PictureBox Route1BaseActiveDisConnectPicture2;
        private PictureBox Route1BaseActiveDisConnectPicture1;
        private PictureBox Route2BaseActiveDisConnectPicture7;
        private PictureBox Route2BaseActiveDisConnectPicture6;
        private PictureBox Route2BaseActiveDisConnectPicture5;
        private PictureBox Route2BaseActiveDisConnectPicture4;
        private PictureBox Route2BaseActiveDisConnectPicture3;
        private PictureBox Route2BaseActiveDisConnectPicture2;
        private PictureBox Route2BaseActiveDisConnectPicture1;
        private PictureBox Route1BaseInActiveConnectPicture7;
        private PictureBox Route1BaseInActiveConnectPicture6;
        private PictureBox Route1BaseInActiveConnectPicture5;
        private PictureBox Route1BaseInActiveConnectPicture4;
        private PictureBox Route1BaseInActiveConnectPicture3;
        private PictureBox Route1BaseInActiveConnectPicture2;
        private PictureBox Route1BaseInActiveConnectPicture1;
        private PictureBox Route2BaseInActiveConnectPicture7;
        private PictureBox Route2BaseInActiveConnectPicture6;
        private PictureBox Route2BaseInActiveConnectPicture5;
        private PictureBox Route2BaseInActiveConnectPicture4;
        private PictureBox Route2BaseInActiveConnectPicture3;
        private PictureBox Route2BaseInActiveConnectPicture2;
        private PictureBox Route2BaseInActiveConnectPicture1;
        private PictureBox Route1BaseInActiveDisConnectPicture7;
        private PictureBox Route1BaseInActiveDisConnectPicture6;
        private PictureBox Route1BaseInActiveDisConnectPicture5;
        private PictureBox Route1BaseInActiveDisConnectPicture4;
        private PictureBox Route1BaseInActiveDisConnectPicture3;
        private PictureBox Route1BaseInActiveDisConnectPicture2;
        private PictureBox Route1BaseInActiveDisConnectPicture1;
        private PictureBox Route2BaseInActiveDisConnectPicture7;
        private PictureBox Route2BaseInActiveDisConnectPicture6;
        private PictureBox Route2BaseInActiveDisConnectPicture5;
        private PictureBox Route2BaseInActiveDisConnectPicture4;
        private PictureBox Route2BaseInActiveDisConnectPicture3;
        private PictureBox Route2BaseInActiveDisConnectPicture2;
        private PictureBox Route2BaseInActiveDisConnectPicture1;
        private PictureBox ConciseBaseConnectPicture7;
        private PictureBox ConciseBaseConnectPicture6;
        private PictureBox ConciseBaseConnectPicture5;
        private PictureBox ConciseBaseConnectPicture4;
        private PictureBox ConciseBaseConnectPicture3;
        private PictureBox ConciseBaseConnectPicture2;
        private PictureBox ConciseBaseConnectPicture1;
        /// <summary>
        /// Single controls for the direct-base link. The constructor copies them into the
        /// Route1/Route2 Extension fields, which the display code then uses.
        /// </summary>
        private PictureBox Route1ExtensionBaseActiveConnectPictureBox;
        private PictureBox Route2ExtensionBaseActiveConnectPictureBox;
        private PictureBox Route1ExtensionBaseActiveDisConnectPictureBox;
        private PictureBox Route2ExtensionBaseActiveDisConnectPictureBox;
        private PictureBox Route1ExtensionBaseInActiveConnectPictureBox;
        private PictureBox Route2ExtensionBaseInActiveConnectPictureBox;
        private PictureBox Route1ExtensionBaseInActiveDisConnectPictureBox;
        private PictureBox Route2ExtensionBaseInActiveDisConnectPictureBox;
        private PictureBox Route1PictureBox;
        private PictureBox Route2PictureBox;
        /// <summary>
        /// Controls for the ninth base. The constructor places each of them at index 8 of the
        /// inherited per-base arrays, and at index 8 of both label arrays in the case of
        /// UnEquipLabel9.
        /// </summary>
        private PictureBox pictureBox9_base;
        private PictureBox ErrorPicture9;
        private LinkLabel BaseLinkLabel9;
        private Label UnEquipLabel9;

        /// <summary>
        /// Backup base disp state
        /// </summary>
        protected BaseDispState[] m_BackupBaseDispState = new BaseDispState[SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM_REDUNDANT];
        #endregion

        #region .ctor/.dtor

        /// <summary>
        ///  Do class construction
        ///</summary>
        public    SystemMonitorDlgRedundant()
        {
            //Pictures for route of extension bases
            Route1BaseActiveConnectPicture = new PictureBox[7];
            // Each route picture set has seven slots. This matches maxBaseNum - 2 = 7 in the
            // hiding loop of DuplexExtensionCableView, and any larger bound there would index past
            // the end of these arrays.
            Route2BaseActiveConnectPicture = new PictureBox[7];
            Route1BaseActiveDisConnectPicture = new PictureBox[7];
            Route2BaseActiveDisConnectPicture = new PictureBox[7];
            Route1BaseInActiveConnectPicture = new PictureBox[7];
            Route2BaseInActiveConnectPicture = new PictureBox[7];
            Route1BaseInActiveDisConnectPicture = new PictureBox[7];
            Route2BaseInActiveDisConnectPicture = new PictureBox[7];

            //Pictures indicating extension from Main base
            ConciseBaseConnectPicture = new PictureBox[7];

            //Pictures each routes of Extension bases
            Route1ExtensionBaseActiveConnectPicture = new PictureBox();
            Route2ExtensionBaseActiveConnectPicture = new PictureBox();
            Route1ExtensionBaseActiveDisConnectPicture = new PictureBox();
            Route2ExtensionBaseActiveDisConnectPicture = new PictureBox();
            Route1ExtensionBaseInActiveConnectPicture = new PictureBox();
            Route2ExtensionBaseInActiveConnectPicture = new PictureBox();
            Route1ExtensionBaseInActiveDisConnectPicture = new PictureBox();
            Route2ExtensionBaseInActiveDisConnectPicture = new PictureBox();

            // 
            // basePictureBoxArray
            // 
            this.basePictureBoxArray[8] = this.pictureBox9_base;
            // 
            // baseLinkLabelArray
            // 
            this.baseLinkLabelArray[8] = this.BaseLinkLabel9;

            // 
            // unEquipLabelArray
            // 
            this.unEquipLabelArray [8] = this.UnEquipLabel9;

            // 
            // ErrorPicture
            // 
            this.ErrorPicture[8] = this.ErrorPicture9;

            // 
            // UnEquipLabel
            // 
            this.UnEquipLabel[8] = this.UnEquipLabel9;

            // 
            // Route1BaseActiveConnectPicture
            // 
            this.Route1BaseActiveConnectPicture[0] = this.Route1BaseActiveConnectPicture1;
            // The same n to n - 1 mapping is repeated below for every route set and for the
            // concise set.
            this.Route1BaseActiveConnectPicture[1] = this.Route1BaseActiveConnectPicture2;
            this.Route1BaseActiveConnectPicture[2] = this.Route1BaseActiveConnectPicture3;
            this.Route1BaseActiveConnectPicture[3] = this.Route1BaseActiveConnectPicture4;
            this.Route1BaseActiveConnectPicture[4] = this.Route1BaseActiveConnectPicture5;
            this.Route1BaseActiveConnectPicture[5] = this.Route1BaseActiveConnectPicture6;
            this.Route1BaseActiveConnectPicture[6] = this.Route1BaseActiveConnectPicture7;

            // 
            // Route2BaseActiveConnectPicture
            // 
            this.Route2BaseActiveConnectPicture[0] = this.Route2BaseActiveConnectPicture1;
            this.Route2BaseActiveConnectPicture[1] = this.Route2BaseActiveConnectPicture2;
            this.Route2BaseActiveConnectPicture[2] = this.Route2BaseActiveConnectPicture3;
            this.Route2BaseActiveConnectPicture[3] = this.Route2BaseActiveConnectPicture4;
            this.Route2BaseActiveConnectPicture[4] = this.Route2BaseActiveConnectPicture5;
            this.Route2BaseActiveConnectPicture[5] = this.Route2BaseActiveConnectPicture6;
            this.Route2BaseActiveConnectPicture[6] = this.Route2BaseActiveConnectPicture7;

            // 
            // Route1BaseActiveDisConnectPicture
            // 
            this.Route1BaseActiveDisConnectPicture[0] = this.Route1BaseActiveDisConnectPicture1;
            this.Route1BaseActiveDisConnectPicture[1] = this.Route1BaseActiveDisConnectPicture2;
            this.Route1BaseActiveDisConnectPicture[2] = this.Route1BaseActiveDisConnectPicture3;
            this.Route1BaseActiveDisConnectPicture[3] = this.Route1BaseActiveDisConnectPicture4;
            this.Route1BaseActiveDisConnectPicture[4] = this.Route1BaseActiveDisConnectPicture5;
            this.Route1BaseActiveDisConnectPicture[5] = this.Route1BaseActiveDisConnectPicture6;
            this.Route1BaseActiveDisConnectPicture[6] = this.Route1BaseActiveDisConnectPicture7;

            // 
            // Route2BaseActiveDisConnectPicture
            // 
            this.Route2BaseActiveDisConnectPicture[0] = this.Route2BaseActiveDisConnectPicture1;
            this.Route2BaseActiveDisConnectPicture[1] = this.Route2BaseActiveDisConnectPicture2;
            this.Route2BaseActiveDisConnectPicture[2] = this.Route2BaseActiveDisConnectPicture3;
            this.Route2BaseActiveDisConnectPicture[3] = this.Route2BaseActiveDisConnectPicture4;
            this.Route2BaseActiveDisConnectPicture[4] = this.Route2BaseActiveDisConnectPicture5;
            this.Route2BaseActiveDisConnectPicture[5] = this.Route2BaseActiveDisConnectPicture6;
            this.Route2BaseActiveDisConnectPicture[6] = this.Route2BaseActiveDisConnectPicture7;

            // 
            // Route1BaseInActiveConnectPicture
            // 
            this.Route1BaseInActiveConnectPicture[0] = this.Route1BaseInActiveConnectPicture1;
            this.Route1BaseInActiveConnectPicture[1] = this.Route1BaseInActiveConnectPicture2;
            this.Route1BaseInActiveConnectPicture[2] = this.Route1BaseInActiveConnectPicture3;
            this.Route1BaseInActiveConnectPicture[3] = this.Route1BaseInActiveConnectPicture4;
            this.Route1BaseInActiveConnectPicture[4] = this.Route1BaseInActiveConnectPicture5;
            this.Route1BaseInActiveConnectPicture[5] = this.Route1BaseInActiveConnectPicture6;
            this.Route1BaseInActiveConnectPicture[6] = this.Route1BaseInActiveConnectPicture7;

            // 
            // Route2BaseInActiveConnectPicture
            // 
            this.Route2BaseInActiveConnectPicture[0] = this.Route2BaseInActiveConnectPicture1;
            this.Route2BaseInActiveConnectPicture[1] = this.Route2BaseInActiveConnectPicture2;
            this.Route2BaseInActiveConnectPicture[2] = this.Route2BaseInActiveConnectPicture3;
            this.Route2BaseInActiveConnectPicture[3] = this.Route2BaseInActiveConnectPicture4;
            this.Route2BaseInActiveConnectPicture[4] = this.Route2BaseInActiveConnectPicture5;
            this.Route2BaseInActiveConnectPicture[5] = this.Route2BaseInActiveConnectPicture6;
            this.Route2BaseInActiveConnectPicture[6] = this.Route2BaseInActiveConnectPicture7;

            // 
            // Route1BaseInActiveDisConnectPicture
            // 
            this.Route1BaseInActiveDisConnectPicture[0] = this.Route1BaseInActiveDisConnectPicture1;
            this.Route1BaseInActiveDisConnectPicture[1] = this.Route1BaseInActiveDisConnectPicture2;
            this.Route1BaseInActiveDisConnectPicture[2] = this.Route1BaseInActiveDisConnectPicture3;
            this.Route1BaseInActiveDisConnectPicture[3] = this.Route1BaseInActiveDisConnectPicture4;
            this.Route1BaseInActiveDisConnectPicture[4] = this.Route1BaseInActiveDisConnectPicture5;
            this.Route1BaseInActiveDisConnectPicture[5] = this.Route1BaseInActiveDisConnectPicture6;
            this.Route1BaseInActiveDisConnectPicture[6] = this.Route1BaseInActiveDisConnectPicture7;

            // 
            // Route2BaseInActiveDisConnectPicture
            // 
            this.Route2BaseInActiveDisConnectPicture[0] = this.Route2BaseInActiveDisConnectPicture1;
            this.Route2BaseInActiveDisConnectPicture[1] = this.Route2BaseInActiveDisConnectPicture2;
            this.Route2BaseInActiveDisConnectPicture[2] = this.Route2BaseInActiveDisConnectPicture3;
            this.Route2BaseInActiveDisConnectPicture[3] = this.Route2BaseInActiveDisConnectPicture4;
            this.Route2BaseInActiveDisConnectPicture[4] = this.Route2BaseInActiveDisConnectPicture5;
            this.Route2BaseInActiveDisConnectPicture[5] = this.Route2BaseInActiveDisConnectPicture6;
            this.Route2BaseInActiveDisConnectPicture[6] = this.Route2BaseInActiveDisConnectPicture7;

            // 
            // ConciseBaseConnectPicture
            // 
            this.ConciseBaseConnectPicture[0] = this.ConciseBaseConnectPicture1;
            this.ConciseBaseConnectPicture[1] = this.ConciseBaseConnectPicture2;
            this.ConciseBaseConnectPicture[2] = this.ConciseBaseConnectPicture3;
            this.ConciseBaseConnectPicture[3] = this.ConciseBaseConnectPicture4;
            this.ConciseBaseConnectPicture[4] = this.ConciseBaseConnectPicture5;
            this.ConciseBaseConnectPicture[5] = this.ConciseBaseConnectPicture6;
            this.ConciseBaseConnectPicture[6] = this.ConciseBaseConnectPicture7;

            // 
            // Route1ExtensionBaseActiveConnectPicture
            // 
            this.Route1ExtensionBaseActiveConnectPicture = this.Route1ExtensionBaseActiveConnectPictureBox;

            // 
            // Route2ExtensionBaseActiveConnectPicture
            // 
            this.Route2ExtensionBaseActiveConnectPicture = this.Route2ExtensionBaseActiveConnectPictureBox;

            // 
            // Route1ExtensionBaseActiveDisConnectPicture
            // 
            this.Route1ExtensionBaseActiveDisConnectPicture = this.Route1ExtensionBaseActiveDisConnectPictureBox;
          
            // 
            // Route2ExtensionBaseActiveDisConnectPicture
            // 
            this.Route2ExtensionBaseActiveDisConnectPicture = this.Route2ExtensionBaseActiveDisConnectPictureBox;
          
            // 
            // Route1ExtensionBaseInActiveConnectPicture
            // 
            this.Route1ExtensionBaseInActiveConnectPicture = this.Route1ExtensionBaseInActiveConnectPictureBox;
          
            // 
            // Route2ExtensionBaseInActiveConnectPicture
            // 
            this.Route2ExtensionBaseInActiveConnectPicture = this.Route2ExtensionBaseInActiveConnectPictureBox;

            // 
            // Route1ExtensionBaseInActiveDisConnectPicture
            // 
            this.Route1ExtensionBaseInActiveDisConnectPicture = this.Route1ExtensionBaseInActiveDisConnectPictureBox;
         
            // 
            // Route2ExtensionBaseInActiveDisConnectPicture
            // 
            this.Route2ExtensionBaseInActiveDisConnectPicture = this.Route2ExtensionBaseInActiveDisConnectPictureBox;
          
            // 
            // Route1Picture
            // 
            this.Route1Picture = this.Route1PictureBox;

            // 
            // Route2Picture
            // 
            this.Route2Picture = this.Route2PictureBox;
            
            // 
            // Tags
            //
            this.basePictureBoxArray[8].Tag                                             = 8;
            // Each Tag holds the zero-based slot index 8, matching the control's position in its
            // array. These lines dereference slot 8, so the ninth-base controls must already exist
            // when this constructor body runs, or the lines throw NullReferenceException.
            this.baseLinkLabelArray[8].Tag                                              = 8;
            this.unEquipLabelArray[8].Tag                                               = 8;
            this.ErrorPicture[8].Tag                                                    = 8;
            this.UnEquipLabel[8].Tag                                                    = 8;


            // 
            // basePictureBox9
            // 
            this.basePictureBoxArray[8].MouseClick       += new System.Windows.Forms.MouseEventHandler(this.BasePictureBox_MouseClick);
            // The ninth base picture is wired to the same shared mouse handlers as the inherited
            // base pictures. Its Tag of 8 is the value that sets it apart from the other bases.
            this.basePictureBoxArray[8].MouseDown        += new System.Windows.Forms.MouseEventHandler(this.BasePictureBox_MouseDown);
            this.basePictureBoxArray[8].MouseUp          += new System.Windows.Forms.MouseEventHandler(this.BasePictureBox_MouseUp);
            this.basePictureBoxArray[8].MouseMove        += new System.Windows.Forms.MouseEventHandler(this.BasePictureBox_MouseMove);
            this.basePictureBoxArray[8].MouseLeave       += new System.EventHandler(this.BasePictureBox_MouseLeave);
            // 
            // BaseLinkLabel9
            // 
            this.baseLinkLabelArray[8].MouseClick        += new System.Windows.Forms.MouseEventHandler(this.BaseLinkLabel_MouseClick);
            // The ninth link label is wired to the same shared link-label handlers.
            this.baseLinkLabelArray[8].MouseDown         += new System.Windows.Forms.MouseEventHandler(this.BaseLinkLabel_MouseDown);
            this.baseLinkLabelArray[8].MouseUp           += new System.Windows.Forms.MouseEventHandler(this.BaseLinkLabel_MouseUp);
            this.baseLinkLabelArray[8].MouseMove         += new System.Windows.Forms.MouseEventHandler(this.BaseLinkLabel_MouseMove);
            this.baseLinkLabelArray[8].MouseLeave        += new System.EventHandler(this.BaseLinkLabel_MouseLeave);
        }

        /// <summary>
        ///  Do class destruction
        ///</summary>
        ~SystemMonitorDlgRedundant()
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// Get the mode
        /// </summary>
        internal override SystemMonitorDispMode DispSystemMonitorMode
        {
            // Returns a constant, so the mode of this subclass never depends on runtime state.
            get{return SystemMonitorDispMode.REDUDANT; }
        }

        /// <summary>
        /// Base maximum number of acquisition
        /// </summary>
        public override int GetBaseMaxNumber()
        {
            // Nine bases. The display methods derive their loop bounds from this value: all 9 for
            // the labels, 9 - 2 = 7 for the hiding loop and 9 - 1 = 8 for the cable walk.
            return SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM_REDUNDANT;
        }

        /// <summary>
        /// Initialize duplexExtensionCableInfo and baseDispState
        /// </summary>
        protected override void InitializeDuplexExtensionInfo()
        {
            // The controller initializes a new instance through the ref parameter, and that
            // instance then becomes the controller's local cable info.
            DuplexExtensionCableInfo duplexExtensionCableInfo = new DuplexExtensionCableInfo();
            m_SystemMonitorCtl.InitializeDuplexExtensionCableInfo(ref duplexExtensionCableInfo);
            m_SystemMonitorCtl.SetLocalExtensionCableInfo(duplexExtensionCableInfo);
            // The count comes from the controller, so this loop follows the controller's local
            // array size rather than the nine-slot maximum that bounds the backup array below.
            int baseNumber = m_SystemMonitorCtl.GetLocalBaseDispStateCount();
            for (int ii = 0; ii < baseNumber; ii++)
            {
                m_SystemMonitorCtl.SetLocalBaseDispState(BaseDispState.Unused, ii);
            }

            // The backup cable info is initialized the same way, but it is kept in this class
            // rather than handed to the controller.
            m_BackupDuplexExtensionCableInfo = new DuplexExtensionCableInfo();
            m_SystemMonitorCtl.InitializeDuplexExtensionCableInfo(ref m_BackupDuplexExtensionCableInfo);
            // The backup array was created with SYSTEM_MONITOR_DISPLAY_BASE_MAX_NUM_REDUNDANT
            // entries, so all nine are reset to Unused.
            baseNumber = m_BackupBaseDispState.Length;
            for (int ii = 0; ii < baseNumber; ii++)
            {
                m_BackupBaseDispState[ii] = BaseDispState.Unused;
            }
        }

        /// <summary>
        /// Duplex extension cable state's View
        /// </summary>
        protected override void BaseConnectPictureViewForDuplex(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState[] baseDispState)
        {
            // A null state array skips the whole redraw, including the label pass, so label and
            // cable visibility stay as the previous call left them.
            if (baseDispState != null)
            {
                // The label loop indexes both baseDispState and UnEquipLabel from 0 to 8. Either
                // array being shorter than nine throws IndexOutOfRangeException.
                int maxBaseNum = GetBaseMaxNumber();

                //Treatment of the indication of NoInstalling
                for (int baseNumber = 0; baseNumber < maxBaseNum; baseNumber++)
                {
                    // Only NoInstalling shows the label, and every other state hides it. For
                    // example, states {Disp, NoInstalling, Unused, ...} show the label of base 1
                    // only.
                    if (BaseDispState.NoInstalling == baseDispState[baseNumber])
                    {
                        UnEquipLabel[baseNumber].Visible = true;
                    }
                    else
                    {
                        UnEquipLabel[baseNumber].Visible = false;
                    }
                }

                // All three cable arrays are required. If any one is null, the route pictures are
                // neither hidden nor redrawn, so they keep their previous visibility.
                if (duplexExtensionCableInfo.Route1CableState != null && duplexExtensionCableInfo.Route2CableState != null && duplexExtensionCableInfo.duplexExtensionCableNumber != null)
                {
                    DuplexExtensionCableView(duplexExtensionCableInfo, baseDispState);
                }
            }
        }

        /// <summary>
        /// Duplex extension cable state's View  sub process
        /// </summary>
        private void DuplexExtensionCableView(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState[] baseDispState)
        {
            //Checking flag Of fact, there is only a possibility that the false at the time of unused
            if (m_SystemMonitorCtl.GetLocalDuplexExtensionInfoFlag())
            {
                // With maxBaseNum = 9, the hiding loop covers slots 0 to 6, which matches the
                // seven-slot arrays, and the walk below covers indexes 0 to 7.
                int maxBaseNum = GetBaseMaxNumber();
                //Initialization
                for (int baseNumber = 0; baseNumber < maxBaseNum - 2; baseNumber++)
                {
                    // Every route picture of the slot is hidden before any is shown. Without this
                    // step, a picture shown by an earlier call would stay visible next to the new
                    // one.
                    Route1BaseActiveConnectPicture[baseNumber].Visible = false;
                    Route2BaseActiveConnectPicture[baseNumber].Visible = false;
                    Route1BaseActiveDisConnectPicture[baseNumber].Visible = false;
                    Route2BaseActiveDisConnectPicture[baseNumber].Visible = false;
                    Route1BaseInActiveConnectPicture[baseNumber].Visible = false;
                    Route2BaseInActiveConnectPicture[baseNumber].Visible = false;
                    Route1BaseInActiveDisConnectPicture[baseNumber].Visible = false;
                    Route2BaseInActiveDisConnectPicture[baseNumber].Visible = false;
                    
                    // The concise picture of the slot is hidden together with the route pictures.
                    ConciseBaseConnectPicture[baseNumber].Visible = false;
                }
                
                // The eight direct-base pictures are hidden as well, since the direct step below
                // sets at most one of them visible.
                Route1ExtensionBaseActiveConnectPicture.Visible = false;
                Route2ExtensionBaseActiveConnectPicture.Visible = false;
                Route1ExtensionBaseActiveDisConnectPicture.Visible = false;
                Route2ExtensionBaseActiveDisConnectPicture.Visible = false;
                Route1ExtensionBaseInActiveConnectPicture.Visible = false;
                Route2ExtensionBaseInActiveConnectPicture.Visible = false;
                Route1ExtensionBaseInActiveDisConnectPicture.Visible = false;
                Route2ExtensionBaseInActiveDisConnectPicture.Visible = false;

                // bEndEdit starts true, and only the extension branch assigns it. The results of
                // the direct and other steps are not stored, so those two steps never end the
                // walk.
                bool bEndEdit = true;
                // Index 0 is the direct link and index 1 is the other-base link, and indexes 2 to
                // 7 are extension segments. The last segment, index 7, reads baseDispState[8],
                // which is the ninth base.
                for (int baseNumber = 0; baseNumber < maxBaseNum - 1; baseNumber++)
                {
                    if (baseNumber == 0)
                    {
                        // The direct link is gated on the state of base slot 2, not slot 0. It is
                        // drawn only when base 2 is Disp.
                        DisplayDuplexExtensionCable_DirectBase(duplexExtensionCableInfo, baseDispState[2]);//At the time of the direct bar mechanism base
                    }
                    else if (1 == baseNumber)
                    {
                        // The other-base link needs both base 1 and base 2 to be Disp.
                        DisplayDuplexExtensionCable_OtherBase(duplexExtensionCableInfo, baseDispState[baseNumber], baseDispState[2]);//At the time of the other mechanism bases
                    }
                    else
                    {
                        // The result is false when base n or base n + 1 is not Disp, or when
                        // DuplexExtensionCableViewForExtension returns false, and false ends the
                        // walk.
                        bEndEdit = DisplayDuplexExtensionCable_ExtensionBase(duplexExtensionCableInfo, baseDispState, baseNumber);//At the time of the expansion Children as other base
                    }

                    if (!bEndEdit)
                    {
                        // Example: bases 2, 3 and 4 are Disp and base 5 is Unused. Indexes 2
                        // (bases 2 and 3) and 3 (bases 3 and 4) can be drawn, index 4 fails on
                        // base 5 and breaks, and indexes 5 to 7 stay hidden even if their bases
                        // are Disp.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Extension cable state's display sub process (case:direct mechanism base)
        /// </summary>
        private bool DisplayDuplexExtensionCable_DirectBase(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState baseDispState)
        {
            // False is returned when the gating base is not Disp, because nothing is drawn in that
            // case. Otherwise the result is whatever the route selection reports.
            bool bRet = false;
            if (BaseDispState.Disp == baseDispState)
            {
                // The direct link reads element 0 of both route state arrays and element 0 of the
                // cable number array.
                bRet = DuplexExtensionCableViewForDirect(duplexExtensionCableInfo.Route1CableState[0], duplexExtensionCableInfo.Route2CableState[0], duplexExtensionCableInfo.duplexExtensionCableNumber[0]);
            }

            return bRet;
        }

        /// <summary>
        /// Extension cable state's display sub process (case: other mechanism base)
        /// </summary>
        private bool DisplayDuplexExtensionCable_OtherBase(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState otherBaseDispState, BaseDispState extensionBase1DispState)
        {
            // False unless both bases are Disp. When they are, the result comes from
            // DuplexExtensionCableViewForOther.
            bool bRet = false;
            if (BaseDispState.Disp == otherBaseDispState && BaseDispState.Disp == extensionBase1DispState)
            {
                // Element 0 of the route states is reused here, but the route is chosen by cable
                // number element 1. The direct link and the other-base link therefore share route
                // states and differ only in which route is drawn and where.
                bRet = DuplexExtensionCableViewForOther(duplexExtensionCableInfo.Route1CableState[0], duplexExtensionCableInfo.Route2CableState[0], duplexExtensionCableInfo.duplexExtensionCableNumber[1]);
            }

            return bRet;
        }

        /// <summary>
        /// Extension cable state's display sub process (case: extension child base)
        /// </summary>
        private bool DisplayDuplexExtensionCable_ExtensionBase(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState[] baseDispState,int iBaseNum)
        {
            // False when either end of the segment is not Disp. In that case nothing is drawn, and
            // the caller stops its walk.
            bool bRet = false;
            // A segment is drawn only when both of its ends are Disp. iBaseNum runs from 2 to 7,
            // so iBaseNum + 1 reaches at most 8, the last of the nine states.
            if (BaseDispState.Disp == baseDispState[iBaseNum] && BaseDispState.Disp == baseDispState[iBaseNum + 1])
            {
                // The index is shifted down by one. iBaseNum 2 reads state element 1 and passes 1,
                // and iBaseNum 7 reads element 6, which leaves element 0 to the direct and other
                // links.
                bRet = DuplexExtensionCableViewForExtension(duplexExtensionCableInfo.Route1CableState[iBaseNum - 1], duplexExtensionCableInfo.Route2CableState[iBaseNum - 1], iBaseNum - 1);
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (at the time of differences between the direct bar Ji)
        /// </summary>
        private bool DuplexExtensionCableViewForDirect(DuplexExtensionConnectState Route1ExtensionConnectState, DuplexExtensionConnectState Route2ExtensionConnectState, DuplexExtensionCableNumber DirectDuplexExtensionCableNumber)
        {
            // Only the route named by the cable number is drawn, and the state of the other route
            // is ignored. For example, Route2 draws from Route2ExtensionConnectState alone.
            bool bRet = true;

            if (DuplexExtensionCableNumber.Route1 == DirectDuplexExtensionCableNumber)
            {
                bRet = DisplayRoute1CableState_Direct(Route1ExtensionConnectState);
            }
            else if (DuplexExtensionCableNumber.Route2 == DirectDuplexExtensionCableNumber)
            {
                bRet = DisplayRoute2CableState_Direct(Route2ExtensionConnectState);
            }
            else
            {
                // A cable number that is neither Route1 nor Route2 draws nothing and reports
                // false.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (at the time of differences between the direct bar:Route1)
        /// </summary>
        private bool DisplayRoute1CableState_Direct(DuplexExtensionConnectState Route1ExtensionConnectState)
        {
            // True means exactly one direct-base Route1 picture was made visible. False means the
            // active state was neither Active nor InActive, and nothing was shown.
            bool bRet = true;
            // Only Connect counts as connected. Every other cable state falls into the
            // disconnected branch below.
            if (DuplexExtensionCableState.Connect == Route1ExtensionConnectState.duplexExtensionCableState)
            {
                // The connected branch chooses between the active and inactive pictures. Example:
                // Connect with Active shows Route1ExtensionBaseActiveConnectPicture.
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1ExtensionBaseActiveConnectPicture.Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1ExtensionBaseInActiveConnectPicture.Visible = true;
                }
                else
                {

                    // An active state other than Active or InActive leaves all four Route1 direct
                    // pictures hidden, as the caller left them.
                    bRet = false;
                }
            }
            else
            {
                // Disconnected branch. Example: any cable state other than Connect, with InActive,
                // shows Route1ExtensionBaseInActiveDisConnectPicture.
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1ExtensionBaseActiveDisConnectPicture.Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1ExtensionBaseInActiveDisConnectPicture.Visible = true;
                }
                else
                {

                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (at the time of differences between the direct bar:Route2)
        /// </summary>
        private bool DisplayRoute2CableState_Direct(DuplexExtensionConnectState Route2ExtensionConnectState)
        {
            // Mirror of the Route1 direct method, using the four Route2 direct-base pictures with
            // the same true and false meaning.
            bool bRet = true;
            // As with Route1, any cable state other than Connect is drawn as disconnected.
            if (DuplexExtensionCableState.Connect == Route2ExtensionConnectState.duplexExtensionCableState)
            {
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2ExtensionBaseActiveConnectPicture.Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2ExtensionBaseInActiveConnectPicture.Visible = true;
                }
                else
                {

                    // An active state that is neither Active nor InActive shows nothing and
                    // returns false.
                    bRet = false;
                }
            }
            else
            {
                // Disconnected Route2 branch. Example: a non-Connect state with Active shows
                // Route2ExtensionBaseActiveDisConnectPicture.
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2ExtensionBaseActiveDisConnectPicture.Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2ExtensionBaseInActiveDisConnectPicture.Visible = true;
                }
                else
                {

                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (at the time of other base bar differences)
        /// </summary>
        private bool DuplexExtensionCableViewForOther(DuplexExtensionConnectState Route1ExtensionConnectState, DuplexExtensionConnectState Route2ExtensionConnectState, DuplexExtensionCableNumber OtherDuplexExtensionCableNumber)
        {
            // Same route selection as the direct case, except that the chosen method draws into
            // slot 0 of the per-base route arrays instead of the direct-base pictures.
            bool bRet = true;

            if (DuplexExtensionCableNumber.Route1 == OtherDuplexExtensionCableNumber)
            {
                bRet = DisplayRoute1CableState_Other(Route1ExtensionConnectState);
            }
            else if (DuplexExtensionCableNumber.Route2 == OtherDuplexExtensionCableNumber)
            {
                bRet = DisplayRoute2CableState_Other(Route2ExtensionConnectState);
            }
            else
            {
                // An unrecognised cable number draws nothing and returns false.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (other base bar differences:Route1)
        /// </summary>
        private bool DisplayRoute1CableState_Other(DuplexExtensionConnectState Route1ExtensionConnectState)
        {
            // Draws the other-base link in slot 0 of the four Route1 arrays. Slot 0 is never used
            // by the extension-base steps, which pass indexes from 1 upward.
            bool bRet = true;
            // Only Connect counts as connected, and every other cable state is drawn as
            // disconnected.
            if (DuplexExtensionCableState.Connect == Route1ExtensionConnectState.duplexExtensionCableState)
            {
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    // Example: Connect with Active shows Route1BaseActiveConnectPicture[0], which
                    // is the designer control Route1BaseActiveConnectPicture1.
                    Route1BaseActiveConnectPicture[0].Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1BaseInActiveConnectPicture[0].Visible = true;
                }
                else
                {

                    // A neither-Active-nor-InActive state leaves slot 0 hidden and reports false.
                    bRet = false;
                }
            }
            else
            {
                // Disconnected branch: Active shows Route1BaseActiveDisConnectPicture[0], and
                // InActive shows Route1BaseInActiveDisConnectPicture[0].
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1BaseActiveDisConnectPicture[0].Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1BaseInActiveDisConnectPicture[0].Visible = true;
                }
                else
                {

                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// DuplexExtensionCableView (other base bar differences:Route2)
        /// </summary>
        private bool DisplayRoute2CableState_Other(DuplexExtensionConnectState Route2ExtensionConnectState)
        {
            // Route2 mirror of the other-base method, drawing in slot 0 of the four Route2 arrays.
            bool bRet = true;
            // As for Route1, any cable state other than Connect is treated as disconnected.
            if (DuplexExtensionCableState.Connect == Route2ExtensionConnectState.duplexExtensionCableState)
            {
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    // Example: Connect with Active shows Route2BaseActiveConnectPicture[0], which
                    // is the designer control Route2BaseActiveConnectPicture1.
                    Route2BaseActiveConnectPicture[0].Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseInActiveConnectPicture[0].Visible = true;
                }
                else
                {

                    // False reports that no slot 0 picture was shown for this route.
                    bRet = false;
                }
            }
            else
            {
                // Disconnected branch: Active shows Route2BaseActiveDisConnectPicture[0], and
                // InActive shows Route2BaseInActiveDisConnectPicture[0].
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseActiveDisConnectPicture[0].Visible = true;
                }
                else if (DuplexExtensionActiveState.InActive == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseInActiveDisConnectPicture[0].Visible = true;
                }
                else
                {

                    bRet = false;
                }
            }

            return bRet;
        }

        #endregion
    }
}
