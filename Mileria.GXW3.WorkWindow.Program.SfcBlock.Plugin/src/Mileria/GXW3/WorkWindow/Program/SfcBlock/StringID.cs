using System;
using System.Linq;

namespace Mileria.GXW3.Workwindow.Program.SfcBlock
{
    /// <summary>
    /// Resource string IDs for the SFC block windows, grouped by numeric range: 1 for the block
    /// name, 10001+ for window titles, 400001+ for menu strings and 2000001+ for title and
    /// monitor-message strings.
    /// </summary>
    public class StringID
    {
        public StringID()
        {
        }


        /// <summary>
        /// These fields are public static and not readonly, so any caller can reassign an ID. Keep
        /// each value unique within the resource table it indexes.
        /// </summary>
        public static int IDS_SFCBLOCK_NAME = 1;
        public static int IDS_SFC_BLKLIST_TITLE = 10001;       // SFC block list
        public static int IDS_SFC_BLKMON_TITLE = 10002;        // SFC block monitor
        public static int IDS_SFC_STEPMON_TITLE = 10003;       // SFC step monitor

        /// <summary>
        /// The menu IDs run consecutively from 400001. A new menu string should take the next free
        /// number, not reuse one.
        /// </summary>
        public static int IDS_MENU_FIND_MSFC_JUMP = 400001;         // [Menu String] Jump from step-transition selected equipment to SFC block location
        public static int IDS_MENU_FIND_MSFCBLK_FINDDEV = 400002;   // [Menu String] Locate Device in SFC Block Information
        public static int IDS_MENU_EDIT_MSFC_DELETE = 400003;       // [Menu String] Delete selected lines at once
        public static int IDS_MENU_VIEW_MSFC_STEPCMNTVIEW = 400004; // [Menu String] Display/hide SFC step comment view
        public static int IDS_MENU_VIEW_MSFCBLK_ADDRESS = 400005;   // [Menu String] Display/hide SFC address in step/transition field
        public static int IDS_MENU_VIEW_MSFCBLK_OPENSFC = 400006;   // [Menu String] Open SFC block
        public static int IDS_MENU_VIEW_MSFC_OPENHEADER = 400007;   // [Menu String] Open SFC block header        


        // SFC block list title
        public static int IDS_SFCBLK_TITLE_READONRY = 2000001;  // [String in SFC block list title] Read-only
        /// <summary>
        /// The block-list title suffixes and the memory-monitor strings share the 2000000 range, so
        /// they must not overlap.
        /// </summary>
        public static int IDS_SFCBLK_TITLE_RUN = 2000002;       // [String in SFC block list title] RUN  

        // SFC memory monitor title
        public static int IDS_MEMORY_TITLE_RUN = 2000003;       // [String in SFC memory monitor title] RUN

        // SFC memory monitor
        public static int IDS_MEMORY_MONITOR_RUN = 2000004;         // [SFC memory monitor message] Monitoring
        public static int IDS_MEMORY_MONITOR_STOP = 2000005;        // [SFC memory monitor message] Paused
        public static int IDS_MEMORY_MONITOR_START_BTN = 2000006;   // [SFC memory monitor message] Display
        public static int IDS_MEMORY_MONITOR_STOP_BTN = 2000007;    // [SFC memory monitor message] Restart        
    }
}
