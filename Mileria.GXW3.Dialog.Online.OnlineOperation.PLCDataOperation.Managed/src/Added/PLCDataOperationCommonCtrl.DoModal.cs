// The PLC data operation control's state its pages share (read/write dialog, favourite setting,
// file trees, file extensions), and IDialog's modal open of the dialog.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrl
    {
        /// <summary>The redundant-system calls' results.</summary>
        internal const uint RET_SUCCESS = 0;
        internal const uint RET_FAILURE = 1;

        /// <summary>The extension of the controller's system files and of its file registers.</summary>
        public const string SystemFileExtension = ".SYS";
        internal string FileRegisterExtension
        {
            get { return ".QDR"; }
        }

        /// <summary>Set when a library FB is written, so the dialog converts the library once.</summary>
        internal bool m_bSetSlibConvert;

        /// <summary>The file names read from the memory card in this session.</summary>
        internal List<string> _strMemCardReadFilelist = new List<string>();

        /// <summary>The file trees of the connected system and of the other system of a redundant pair.</summary>
        internal List<FileTreeItemData> m_fileListOwn;
        internal List<FileTreeItemData> m_fileListOther;

        /// <summary>The favourite setting dialog and its model.</summary>
        internal FavoriteSetting m_FavoriteDlg = new FavoriteSetting();
        internal PcReadWriteFavoriteData m_PcReadWriteData = new PcReadWriteFavoriteData();

        /// <summary>The read/write dialog this control drives.</summary>
        internal PLCDataOperationDlg m_PcReadWriteDlg;

        public virtual DialogResult DoModal()
        {
            return m_PcReadWriteDlg.ShowDialog();
        }
    }
}
