/*
 * Supplies a grid row that carries a window identifier and a title next to its cells, and a
 * double-buffered grid whose row template can be set to that row type. GetGLVWndInfoList builds
 * these rows, fills both values, and may recolour them.
 */
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;


using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.HardwareInfo.Managed;


namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.OffMonLogDlg.Managed
{
    /// <summary>
    ///  [4.27.0.1]作成。
    /// </summary>
    internal class OffMonDataGridRow: DataGridViewRow
    {

        #region メンバ変数


        /// <summary>ウィンドウ識別子</summary>
        private uint _wndid;

        /// <summary>対象タイトル、対象ビューグループのタイトル or アプリケーション名</summary>
        private string _title;

        #endregion メンバ変数

        /// <summary>
        /// コンストラクタです。 [4.27.0.1]作成
        /// </summary>
        public OffMonDataGridRow()
        {
            // A new row starts with identifier 0 and an empty title, so a title read before any
            // set is empty rather than null.
            _wndid = 0;
            _title = "";
        }


        #region public Method
        /// <summary>
        /// プロパティ：ウィンドウ識別子 [4.27.0.1]作成
        /// </summary>
        public uint windowid
        {
            get
            {
                return _wndid;
            }
            set
            {
                _wndid = value;
            }
        }

        /// <summary>
        /// プロパティ：対象タイトル、対象ビューグループのタイトル or アプリケーション名 [4.27.0.1]作成
        /// </summary>
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        #endregion public Method

    }



    /// <summary>
    ///  [4.27.0.1]作成。
    /// </summary>
    public class OffMonDataGridView : DataGridView
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public OffMonDataGridView()
        {
 	        // Double buffering draws the grid off screen first, which cuts flicker when many rows
 	        // repaint.
 	        this.DoubleBuffered = true;
        }

        /// <summary>
        /// 行テンプレートを設定する。 [4.27.0.1]作成
        /// </summary>
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void SetRowTemplate()
        {
            OffMonDataGridRow rowTemplate = new OffMonDataGridRow();

            // With this template, rows the grid creates itself are of the OffMonDataGridRow type,
            // so they also expose windowid and title.
            this.RowTemplate=rowTemplate;
        }

    }


}
