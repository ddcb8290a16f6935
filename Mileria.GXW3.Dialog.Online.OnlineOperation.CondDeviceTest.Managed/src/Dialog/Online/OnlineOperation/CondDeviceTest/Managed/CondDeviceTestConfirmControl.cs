/*
 * Drives a modeless confirmation dialog for conditional device tests and serves the
 * ICondDeviceTest calls that the dialog form makes back into this object. DoModeless creates a
 * model and the form, then places the form over the owner window that the model reports. Records
 * read from the PLC through the model become ConfirmDisplayData rows in MakeConfirmDisplayData and
 * are sorted by step, by POU and by the optional init data. Rows coming from the form go back
 * through MakeConnectData to be registered or released. Rows can also be written to and read from
 * tab-separated text lines; the assigned device and comment are rebuilt on read. Calls that read,
 * register or release go through the model that DoModeless creates, SetInitData must come before
 * GetInitDisplayData, and results are PSMID_PRG codes cast to int, with 0 meaning success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// Implements both the dialog lifecycle (IDialog) and the data operations (ICondDeviceTest)
    /// that the form calls back into; the form receives this instance through its Initialize call
    /// in DoModeless.
    /// </summary>
    public class CondDeviceTestConfirmControl : ICondDeviceTest, IDialog, IDisposable
    {
        #region メンバ
        /// <summary>
        /// Created in DoModeless and set to null by BeforeClose or Dispose. Methods that use it do
        /// not check for null, so they work only between those two points.
        /// </summary>
        private CondDeviceTestConfirmModel m_CondDeviceTestConfirmModel;    // [参照]CondDeviceTestConfirmモデルクラス
        /// <summary>
        /// Created once in the constructor and used by almost every conversion, lookup and message
        /// method below.
        /// </summary>
        private CondDeviceTestFunction m_cFunction;                         // [実体]CondDeviceTest独自処理
        private CondDeviceTestConfirm m_CondDeviceTestConfirmDlg;           // [参照]CondDeviceTestConfirmダイアログクラス
        /// <summary>
        /// Starts as a default instance and is replaced by SetInitData. Its contents are read only
        /// when m_bInitFlag is true.
        /// </summary>
        private ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG m_InitData;            // [実体]引数データ
        /// <summary>
        /// Set only by SetInitData and never reset, so GetInitDisplayData and
        /// ChangeDisplayDataOrderbyInitData ignore m_InitData until SetInitData has been called
        /// once.
        /// </summary>
        private bool m_bInitFlag;                                           // [実体]引数データの有無
        private bool m_bDisposed;                                           // DisposeFlg
        #endregion

        #region constructor
        /// <summary> コンストラクタ</summary>
        public CondDeviceTestConfirmControl()
        {
            this.m_cFunction = new CondDeviceTestFunction();
            this.m_InitData = new ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG();
        }

        /// <summary> デストラクタ</summary>
        ~CondDeviceTestConfirmControl()
        {
            // The finalizer passes false, so only the disposed flag is set and the dialog and
            // model are not touched from the finalizer thread.
            Dispose(false);
        }
        #endregion

        #region 破棄処理
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">disposingフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // The guard makes every call after the first a no-op.
            if (!this.m_bDisposed)
            {
                // Managed objects are released only on an explicit Dispose. The null checks cover
                // a DoModeless that never created them and a BeforeClose that already released the
                // model.
                if (disposing)
                {
                    if (this.m_CondDeviceTestConfirmDlg != null)
                    {
                        this.m_CondDeviceTestConfirmDlg.Dispose();
                        this.m_CondDeviceTestConfirmDlg = null;
                    }

                    if (this.m_CondDeviceTestConfirmModel != null)
                    {
                        this.m_CondDeviceTestConfirmModel.Dispose();
                        this.m_CondDeviceTestConfirmModel = null;
                    }
                }
                this.m_bDisposed = true;
            }
        }

        /// <summary>
        /// IDisposable.Dispose()の実装メソッド
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the finalizer would only repeat what
            // Dispose(true) has already done.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IDialog メンバ
        /// <summary> ダイアログを閉じる</summary>
        /// <returns>処理は成功したか。</returns>
        public virtual bool Close()
        {
            // Assumes DoModeless created the dialog. Called before that, the field is null and
            // this throws NullReferenceException.
            this.m_CondDeviceTestConfirmDlg.Close();
            return true;
        }

        /// <summary> ダイアログを閉じる前処理</summary>
        public bool BeforeClose()
        {
            // ModelのClose()を呼び出し、破棄する。
            m_CondDeviceTestConfirmModel.Close();
            // After this the model field is null. Dispose skips it, but data calls such as
            // DoLoadRegisterInfo would throw if made after closing.
            m_CondDeviceTestConfirmModel.Dispose();
            m_CondDeviceTestConfirmModel = null;
            return true;
        }

        /// <summary> モーダルでのダイアログ表示</summary>
        /// <returns>実行結果</returns>
        public virtual DialogResult DoModal()
        {
            return DialogResult.None;
        }

        /// <summary> モードレスでのダイアログ表示</summary>
        /// <param name="Parent">親ウィンドウハンドル</param>
        /// <returns>実行結果</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        /// <summary> モードレスでのダイアログ表示</summary>
        /// <returns>実行結果</returns>
        public virtual bool DoModeless()
        {
            //初期化
            this.m_CondDeviceTestConfirmModel = new CondDeviceTestConfirmModel();

            // If model initialization fails, this returns false without creating the form. The
            // model stays in the field until Dispose.
            if (!m_CondDeviceTestConfirmModel.Initialize())
            {
                return false;
            }

            // ダイアログ表示処理
            this.m_CondDeviceTestConfirmDlg = new CondDeviceTestConfirm();

            // The form receives this controller so it can call the ICondDeviceTest methods. If the
            // form's Initialize fails, the half-built form is disposed and its field cleared,
            // while the model is kept.
            if (this.m_CondDeviceTestConfirmDlg.Initialize(this))
            {

                // The model supplies the owner window. IntPtr.Zero means there is no owner, so the
                // form is shown unowned and centered on the screen.
                IntPtr hWnd = m_CondDeviceTestConfirmModel.GetWindowHandle();
                if (IntPtr.Zero != hWnd)
                {
                    OwnerWindowWrapper wrapper = new OwnerWindowWrapper(hWnd);
                    RECT rc = new RECT();
                    GetWindowRect(hWnd, ref rc);
                    // Converts the native edges to a position and size. An owner with left 100,
                    // top 50, right 900 and bottom 650 gives Rectangle(100, 50, 800, 600), the
                    // area the form is centered over.
                    Rectangle rcowner = new Rectangle(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);
                    SetDialogPosition(m_CondDeviceTestConfirmDlg, rcowner);
                    // The wrapper lets Form.Show take the native handle as owner, and an owned
                    // form stays in front of its owner.
                    this.m_CondDeviceTestConfirmDlg.Show(wrapper);
                }
                else
                {
                    // With no owner, placement is left to WinForms, and Activate brings the new
                    // form to the foreground.
                    this.m_CondDeviceTestConfirmDlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    this.m_CondDeviceTestConfirmDlg.Show();
                    this.m_CondDeviceTestConfirmDlg.Activate();
                }
            }
            else
            {
                this.m_CondDeviceTestConfirmDlg.Dispose();
                this.m_CondDeviceTestConfirmDlg = null;

                return false;
            }
            return true;
        }

        /// <summary> モードレスダイアログをアクティブにする</summary>
        /// <returns>処理は成功したか。</returns>
        public virtual bool DoActive()
        {
            bool bret = true;
            // Like Close, this requires a dialog created by a successful DoModeless.
            this.m_CondDeviceTestConfirmDlg.Activate();
            return bret;
        }
        #endregion

        #region 親子ダイアログ
        [System.Runtime.InteropServices.DllImport("User32.DLL", EntryPoint = "GetActiveWindow")]
        public static extern IntPtr GetActiveWindow();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// The field order must stay left, top, right, bottom to match the native RECT layout that
        /// GetWindowRect writes into.
        /// </summary>
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        };

        /// <summary>
        /// Adapts a raw window handle to IWin32Window so it can be passed as owner to Form.Show. It
        /// does not own the handle, and its Dispose releases nothing.
        /// </summary>
        public class OwnerWindowWrapper : IWin32Window, IDisposable
        {
            private IntPtr _hwnd;

            public OwnerWindowWrapper(IntPtr handle)
            {
                _hwnd = handle;
            }

            public IntPtr Handle
            {
                get { return _hwnd; }
            }

            #region 破棄処理

            /// <summary>
            /// IDisposable.Dispose()の実装メソッド
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~OwnerWindowWrapper()
            {
                Dispose(false);
            }

            /// <summary>
            /// Disposeメソッド
            /// </summary>
            /// <param name="disposing">disposingフラグ</param>
            protected virtual void Dispose(bool disposing)
            {
            }

            #endregion
        }
        #endregion

        #region 画面位置
        ///--------------------------------------------------
        /// <summary>
        /// ダイアログの表示位置を設定する
        /// </summary>
        /// <param name="targetDlg">対象ダイアログ</param>
        /// <param name="rc">親ウィンドウの範囲</param>
        ///--------------------------------------------------
        private void SetDialogPosition(Form targetDlg, Rectangle rc)
        {
            int nHeight;
            int nWidth;
            // The working area comes from the screen that holds m_CondDeviceTestConfirmDlg rather
            // than targetDlg. The only caller passes that same form.
            nHeight = Screen.GetWorkingArea(m_CondDeviceTestConfirmDlg).Height;
            nWidth = Screen.GetWorkingArea(m_CondDeviceTestConfirmDlg).Width;

            // Manual start position is required; otherwise WinForms would override Left and Top
            // when the form is shown.
            targetDlg.StartPosition = FormStartPosition.Manual;

            // Centers the form over the owner. With owner Rectangle(100, 50, 800, 600) and a 400 x
            // 300 form, Left = 100 + (800 - 400) / 2 = 300 and Top = 50 + (600 - 300) / 2 = 200.
            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;

            Rectangle rcv = GetTotalBound();

            // The right and bottom edges are compared with rcv.Width and rcv.Height because
            // GetTotalBound stores the largest right and bottom edges there. Any edge outside that
            // union of screens triggers the fallback below.
            if (targetDlg.Left < rcv.Left ||
                targetDlg.Left + targetDlg.Width > rcv.Width ||
                targetDlg.Top < rcv.Top ||
                targetDlg.Top + targetDlg.Height > rcv.Height)
            {
                // The fallback centers on half the working area's width and height, measured from
                // zero. A 1920 x 1040 working area and a 400 x 300 form give Left 960 - 200 = 760
                // and Top 520 - 150 = 370.
                targetDlg.Left = (nWidth / 2) - targetDlg.Width / 2;
                targetDlg.Top = (nHeight / 2) - targetDlg.Height / 2;
            }
        }

        ///--------------------------------------------------
        /// <summary>
        /// 画面の表示範囲を取得する
        /// </summary>
        ///--------------------------------------------------
        public Rectangle GetTotalBound()
        {
            // All extremes start at zero, so the result always includes the origin. destX and
            // destY become the smallest of 0 and each screen's left and top, and bottomX and
            // bottomY the largest of 0 and each screen's right and bottom.
            int destX = 0;
            int destY = 0;
            int bottomX = 0;
            int bottomY = 0;
            int width = 0;
            int height = 0;

            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                //包括範囲の左上、右下を求める
                int left = screen.Bounds.X;
                int top = screen.Bounds.Y;
                int right = screen.Bounds.X + screen.Bounds.Width;
                int bottom = screen.Bounds.Y + screen.Bounds.Height;
                if (left < destX)
                {
                    destX = left;
                }
                if (top < destY)
                {
                    destY = top;
                }
                if (bottomX < right)
                {
                    bottomX = right;
                }
                if (bottomY < bottom)
                {
                    bottomY = bottom;
                }
            }
            //幅を求める
            //すべての画面が第1象限の場合は右下を指定し、
            //それ以外は幅を指定する
            if (0 <= destX)
            {
                // destX can never be positive, so this branch runs only when destX is 0, and both
                // branches make width equal bottomX, the rightmost edge; the same holds for height
                // and bottomY. A 1920 x 1080 primary screen at (0, 0) and a 1280 x 1024 screen at
                // (-1280, 0) give Rectangle(-1280, 0, 1920, 1080).
                width = bottomX - destX;
            }
            else
            {
                width = bottomX;
            }
            //高さを求める
            //すべての画面が第1象限の場合は右下を指定し、
            //それ以外は高さを指定する
            if (0 <= destY)
            {
                height = bottomY - destY;
            }
            else
            {
                height = bottomY;
            }

            // SetDialogPosition relies on Width and Height holding these edge values rather than
            // spans.
            return new Rectangle(destX, destY, width, height);
        }

        #endregion

        #region ダイアログ描画
        /// <summary>
        /// 表示順の変更処理(step)
        /// </summary>
        /// <param name="stDisplayDataList">成形前データ</param>     
        /// <remarks>
        /// <para> 比較する値がint型ではなく
        ///        数値になるとは限らない表記したstring型だったため、
        ///        int型に変換して比較できるようにした</para>
        /// </remarks>
        private void ChangeDisplayDataOrderByStepNo(ref List<ConfirmDisplayData> stDisplayDataList)
        {
            // Builds a new list by insertion sort on the numeric step, then replaces the caller's
            // list through ref.
            List<ConfirmDisplayData> stWorkList = new List<ConfirmDisplayData>();

            foreach (ConfirmDisplayData stData in stDisplayDataList)
            {
                //比較のため、比較する値をint型に変換する

                int iCompResult = 0;
                // A step that does not parse compares as 0, so it sorts ahead of positive steps.
                Int32.TryParse(stData.strStepNo, out iCompResult);

                // ソートしたリストの先頭から順に比較する
                int iIndex;
                for (iIndex = 0; iIndex < stWorkList.Count; iIndex++)
                {
                    ConfirmDisplayData stSortData = stWorkList[iIndex];
                    //比較のため、比較する値をint型に変換する
                    int iComparisonValue = 0;
                    Int32.TryParse(stSortData.strStepNo, out iComparisonValue);
                    // The strict less-than places a new row after any rows with an equal step, so
                    // equal steps keep their input order. Steps "10", "5", "x", "5" parse as 10,
                    // 5, 0, 5 and come out as x, 5, 5 (the second one), 10.
                    if (iCompResult < iComparisonValue)
                    {
                        break;
                    }
                }
                // 配列にStepNoの順でデータ挿入する
                stWorkList.Insert(iIndex, stData);
            }
            stDisplayDataList = stWorkList;
        }

        /// <summary>
        /// 表示順工程プロシージャ単位の表示順に変更する
        /// </summary>
        /// <param name="stDisplayDataList">入力データ</param>
        private void ChangeDisplayDataOrderByPou(ref List<ConfirmDisplayData> stDisplayDataList)
        {
            List<IPrgPou> stPrgPouList = new List<IPrgPou>();
            List<ConfirmDisplayData> stWorkList = new List<ConfirmDisplayData>();

            // 工程一覧表示順でソートする
            stPrgPouList = this.m_cFunction.GetPrgPouList();
            // Walks the POUs in the order GetPrgPouList returns them and appends each POU's
            // matching rows in their current order. Because this runs after the step sort, rows
            // stay ordered by step inside each POU group. A row whose POU name matches no listed
            // POU is not carried into the result.
            foreach (IPrgPou stPrgPou in stPrgPouList)
            {
                string strPouName = stPrgPou.Name;
                foreach (ConfirmDisplayData stData in stDisplayDataList)
                {
                    if (strPouName == stData.strPouName)
                    {
                        stWorkList.Add(stData);
                    }
                }
            }

            stDisplayDataList = stWorkList;
        }

        /// <summary>
        /// Step No とPOUの表示順に変更する
        /// </summary>
        private void ChangeDisplayDataOrder(ref List<ConfirmDisplayData> stDisplayDataList)
        {
            // Step No
            this.ChangeDisplayDataOrderByStepNo(ref stDisplayDataList);

            // POU
            this.ChangeDisplayDataOrderByPou(ref stDisplayDataList);
        }

        /// <summary>
        /// 条件付デバイステスト一覧の順番を初期化データを基準に並び替え
        /// </summary>
        /// <param name="stDisplayDataList">入力データ</param>
        /// <remarks>初期データが選択されたものが先頭になるようにソートして、選択状態にする</remarks>
        private void ChangeDisplayDataOrderbyInitData(ref List<ConfirmDisplayData> stDisplayDataList)
        {

            // Without init data, or when ucInitFunc is 0, the list keeps its current order.
            if (!m_bInitFlag)
            {
                return;
            }

            if (m_InitData.ucInitFunc == 0)
            {
                return;
            }

            List<ConfirmDisplayData> stInitDatatList = new List<ConfirmDisplayData>();
            List<ConfirmDisplayData> stOtherDatatList = new List<ConfirmDisplayData>();


            // Rows that match the init data are marked selected and collected first; all other
            // rows are collected second. The two groups are then joined, so the matches lead the
            // list.
            for (int iIndex = 0; iIndex < stDisplayDataList.Count; iIndex++)
            {
                ConfirmDisplayData stData = stDisplayDataList[iIndex];
                // 1.選択されている工程を開いた後、条件付ソフト一覧で設定済みの
                //   条件付ソフトを初期データの条件を基準に整列する
                if (1 == m_InitData.ucInitFunc)
                {
                    int iCompResult = 0;
                    // In mode 1, a row whose step does not parse goes into neither list, so it is
                    // absent from the reordered result.
                    if (Int32.TryParse(stData.strStepNo, out iCompResult))
                    {
                        //比較
                        if (m_InitData.strPouName == stData.strPouName &&
                            m_InitData.iStepNo == iCompResult)
                        {
                            stData.bIsSelected = true;
                            stInitDatatList.Add(stData);
                        }
                        else
                        {
                            stOtherDatatList.Add(stData);
                        }
                    }
                }

                // 2.デバイスの回路にカーソルを当てて、デバイスの右クリックメニュー[条件付ソフトを設定]
                else if (2 == m_InitData.ucInitFunc)
                {
                    // An empty current device stops the loop with both lists cleared. The check
                    // after the loop then leaves the list untouched.
                    if (String.IsNullOrWhiteSpace(m_InitData.strCurrentLabelDevice))
                    {// データが無い場合は整列させない
                        stInitDatatList.Clear();
                        stOtherDatatList.Clear();
                        break;
                    }

                    // Mode 2 narrows the device match by whichever of POU name or program file
                    // name is given. POU name alone compares strPouName, file name alone compares
                    // strPouFile, neither means the device alone decides, and both set falls to
                    // the branch that leaves the list unchanged.
                    if (!String.IsNullOrWhiteSpace(m_InitData.strPouName) &&
                         String.IsNullOrWhiteSpace(m_InitData.strPrgFileName))
                    {

                        // デバイス名とPOU名でデータを取得し整列
                        if (m_InitData.strCurrentLabelDevice == stData.strLabelDevice ||
                            m_InitData.strCurrentLabelDevice == stData.strAssignedDevice)
                        {
                            if (m_InitData.strPouName == stData.strPouName)
                            {
                                stData.bIsSelected = true;
                                stInitDatatList.Add(stData);
                                // continue skips the add to stOtherDatatList below, so each row
                                // lands in exactly one list.
                                continue;
                            }
                        }
                        stOtherDatatList.Add(stData);
                    }
                    else if ((String.IsNullOrWhiteSpace(m_InitData.strPouName)) &&
                          !String.IsNullOrWhiteSpace(m_InitData.strPrgFileName))
                    {

                        // デバイス名とプログラムファイル名でデータを取得し整列
                        if (m_InitData.strCurrentLabelDevice == stData.strLabelDevice ||
                           m_InitData.strCurrentLabelDevice == stData.strAssignedDevice)
                        {
                            if (m_InitData.strPrgFileName == stData.strPouFile)
                            {
                                stData.bIsSelected = true;
                                stInitDatatList.Add(stData);
                                continue;
                            }
                        }
                        stOtherDatatList.Add(stData);
                    }
                    else if (String.IsNullOrWhiteSpace(m_InitData.strPouName) &&
                        String.IsNullOrWhiteSpace(m_InitData.strPrgFileName))
                    {
                        // The device alone decides: a row matches when the current device equals
                        // either its label or its assigned device.
                        if (m_InitData.strCurrentLabelDevice == stData.strLabelDevice ||
                           m_InitData.strCurrentLabelDevice == stData.strAssignedDevice)
                        {
                            stData.bIsSelected = true;
                            stInitDatatList.Add(stData);
                            continue;
                        }

                        stOtherDatatList.Add(stData);
                    }
                    else
                    {
                        // 未定義の値の場合、整列させない
                        stInitDatatList.Clear();
                        stOtherDatatList.Clear();
                        break;
                    }
                }
                else
                {
                    // 未定義の値である場合、整列させない
                    stInitDatatList.Clear();
                    stOtherDatatList.Clear();
                    break;
                }
            }

            // Both lists are empty only when a break cleared them or the input list was empty. In
            // either case the list keeps its earlier order.
            if (stInitDatatList.Count == 0 && stOtherDatatList.Count == 0)
            {
                // 何も該当するデータが取得できなかった場合は、整列させない
                return;
            }

            // ソート完了後、取得したデータをリストに再設定する
            stDisplayDataList.Clear();
            // The same list object is refilled rather than replaced, so the caller's reference
            // already holds the new order.
            stDisplayDataList.AddRange(stInitDatatList);
            stDisplayDataList.AddRange(stOtherDatatList);

            return;
        }
        #endregion

        #region デバイス取得系メソッド（確認ダイアログ用）

        /// <summary>
        /// POUファイル情報、コメント、登録中以外の自動割付デバイスを取得する（確認ダイアログ用）
        /// </summary>
        /// <param name="stDisplayDataList">入力データ</param>

        /// <returns>エラーコード</returns>
        private int CompleteReadFileData(ref List<ConfirmDisplayData> stDisplayDataList)
        {
            // Processing continues after a lookup failure, so each row gets whatever data can be
            // found. The result is 0, or 3155 if any lookup failed.
            int iRetCode = 0;

            for (int i = 0; i < stDisplayDataList.Count; i++)
            {
                ConfirmDisplayData stData = stDisplayDataList[i];

                // デバイスが未記載の場合はREAD終了
                if (String.IsNullOrWhiteSpace(stData.strLabelDevice))
                {
                    // Rows are expected to be packed at the front. The first blank device ends
                    // processing, so any rows after it are left as read.
                    break;
                }
                // POUの実ファイル名取得
                string strPouFile;

                // Fills strPouFile, which GetReadFileData leaves empty, with the real file name of
                // the row's POU.
                if (this.m_cFunction.GetLegalPouFile(stData.strPouName, out strPouFile))
                {
                    stData.strPouFile = strPouFile;
                }
                else
                {
                    iRetCode = (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3155;
                }

                // デバイスの場合自動割付デバイスは空を設定してコメント取得
                string strAssign = string.Empty;

                // When IsDevice is false the entry is treated as a label: its assigned device is
                // looked up and the label comment is used. When true, it is a plain device whose
                // assigned device stays blank and whose device comment is used.
                if (!this.m_cFunction.IsDevice(stData.strPouName, stData.strLabelDevice))
                {
                    bool flag = false;
                    // 自動割付デバイス取得　＋　コメント取得
                    this.m_cFunction.GetAssignedDevice(stData.strPouName, stData.strLabelDevice, out flag, out strAssign);
                    if (flag == true)
                    {
                        stData.strAssignedDevice = strAssign;
                    }
                    else
                    {
                        iRetCode = (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3155;
                    }
                    string strLabelComment;
                    this.m_cFunction.GetLabelComment(stData.strPouName, stData.strLabelDevice, out strLabelComment);
                    stData.strComment = strLabelComment;

                }
                else
                {
                    // デバイスの場合はコメント取得
                    string strDeviceCmt;
                    this.m_cFunction.GetDeviceComment(stData.strPouName, stData.strLabelDevice, out strDeviceCmt);
                    stData.strComment = strDeviceCmt;
                }


                // Writing the row back keeps the changes even if ConfirmDisplayData is a value
                // type, since stData would then be a copy.
                stDisplayDataList[i] = stData;
            }


            return iRetCode;
        }

        #endregion

        #region 引数データの取得とリスト依存データの組み立て

        /// <summary>
        /// 確認ダイアログ初期表示用空データを生成する
        /// </summary>
        /// <param name="stDisplayDataList">確認ダイアログ表示用データ</param>
        /// <returns>エラーコード</returns>
        private int GetEmptyDisplayData(out List<ConfirmDisplayData> stDisplayDataList)
        {
            stDisplayDataList = new List<ConfirmDisplayData>();
            stDisplayDataList.Clear();

            // Produces exactly DISPMAX blank rows so the form always gets a full grid. A blank POU
            // name or device marks the end of data for GetWriteFileData, CompleteReadFileData and
            // MakeOFFLineCheckList.
            for (int i = 0; i < COND_DEVICE_TEST_CONFIRM.DISPMAX; i++)
            {
                ConfirmDisplayData stDisplayData = new ConfirmDisplayData();

                stDisplayData.bIsSelected = false;
                stDisplayData.strPouFile = string.Empty;
                stDisplayData.strPouName = string.Empty;
                stDisplayData.strStepNo = string.Empty;
                stDisplayData.strLabelDevice = string.Empty;
                stDisplayData.strAssignedDevice = string.Empty;
                stDisplayData.strDataType = string.Empty;
                stDisplayData.strSettingValue = string.Empty;
                stDisplayData.strOperationTiming = string.Empty;
                stDisplayData.strComment = string.Empty;

                stDisplayDataList.Add(stDisplayData);
            }

            // Always succeeds.
            return 0;
        }

        /// <summary>
        /// シーケンサから取得した条件データを成形する
        /// </summary>
        /// <param name="stConnectData">PLCから読み取った条件付デバイステスト構造体</param>
        /// <param name="stDisplayData">条件付デバイステスト確認ダイアログ用表示リスト構造体（単一）</param>
        /// <returns>エラーコード</returns>
        private int MakeConfirmDisplayData(
            ST_CONDDEVICETEST_INFO_MNG stConnectData,
            out ConfirmDisplayData stDisplayData)
        {
            // Assigned first so the out parameter is set even on the early error returns below.
            stDisplayData = new ConfirmDisplayData();

            string strPouName = string.Empty;
            string strComment = string.Empty;
            bool bCutter = false;

            int iStepNo = 0;

            // 工程名とステップ番号取得
            if (!this.m_CondDeviceTestConfirmModel.GetPouNameAndStepNo(stConnectData.szFileName, (int)stConnectData.dwStepNo, out strPouName, out iStepNo))
            {
                // The PLC file name and raw step are turned into a POU name and a displayed step.
                // On failure the code is 3156 and DoLoadRegisterInfo stops loading.
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3156;
            }

            stDisplayData.bIsSelected = false;

            // データタイプ　→　表示データタイプ
            stDisplayData.strDataType = this.m_cFunction.ChangeDataTypeToString(stConnectData.ucDataType);

            // 動作タイミング　→　表示動作タイミング
            stDisplayData.strOperationTiming = this.m_cFunction.ChangeOperationTimingToString(stConnectData.ucOperationTiming);

            // デバイス名が自動割付であるか確認
            string strDevName = stConnectData.szDeviceName;

            // ucDeviceFlg decides how the device columns are filled. A Device entry whose name is
            // auto-assigned, and any Label_Assignned_Device entry, recover the label name from
            // stLabelRestoreInfoList and show the PLC name as the assigned device, with the label
            // comment. Every other entry shows the PLC name as the device, with the device
            // comment.
            if (stConnectData.ucDeviceFlg == CondDeviceTest_DeviceFlg.Device)
            {
                bCutter = m_cFunction.IsAutoAssignDevice(strDevName);         // 自動割付デバイス？
                if (bCutter == false)
                {   
                    // 自動割付デバイスじゃない　→　ラベルデバイスの欄だけ埋める
                    stDisplayData.strLabelDevice = strDevName;
                    stDisplayData.strAssignedDevice = string.Empty;

                    // コメント取得
                    this.m_cFunction.GetDeviceComment(strPouName, stDisplayData.strLabelDevice, out strComment);
                    stDisplayData.strComment = strComment;

                }
                else
                {
                    string strLabelDevice;
                    // 自動割付デバイスである　→　ラベルデバイスと自動割付デバイスを表示させる

                    // ラベルデバイス
                    if (!this.m_cFunction.GetLabelNameByInfoList(stConnectData.stLabelRestoreInfoList, out strLabelDevice))
                    {                       
                        // Without a recoverable label name the row cannot be shown, so the whole
                        // load stops with 3156.
                        return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3156;
                    }

                    stDisplayData.strLabelDevice = strLabelDevice;

                    // 自動割付デバイス
                    stDisplayData.strAssignedDevice = strDevName;

                    // コメント取得
                    this.m_cFunction.GetLabelComment(strPouName, stDisplayData.strLabelDevice, out strComment);
                    stDisplayData.strComment = strComment;
                }
            }
            else if (CondDeviceTest_DeviceFlg.Label_Assignned_Device == stConnectData.ucDeviceFlg)
            {
                string strLabelDevice;
                // ラベルデバイスの中から自動割付デバイスを選んで、登録・解除している場合
                if (!this.m_cFunction.GetLabelNameByInfoList(stConnectData.stLabelRestoreInfoList, out strLabelDevice))
                {
                    return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3156;
                }

                // ラベルデバイスを表示
                stDisplayData.strLabelDevice = strLabelDevice;

                // 自動割付デバイス
                stDisplayData.strAssignedDevice = strDevName;

                // コメント取得
                this.m_cFunction.GetLabelComment(strPouName, stDisplayData.strLabelDevice, out strComment);
                stDisplayData.strComment = strComment;

            }
            else
            {
                // ラベルデバイスではないので自動割付デバイスではない
                stDisplayData.strLabelDevice = strDevName;
                stDisplayData.strAssignedDevice = string.Empty;

                // コメント取得
                this.m_cFunction.GetDeviceComment(strPouName, stDisplayData.strLabelDevice, out strComment);
                stDisplayData.strComment = strComment;
            }

            // 設定値整形
            string strSettingValue = string.Empty;

            // 設定値が存在するか
            if (m_cFunction.ChangeSettingValueToString(stConnectData.ullDeviceValue, stConnectData.ucDataType, stConnectData.ucRadixType, ref strSettingValue) == true)
            {
                // When the conversion fails, strSettingValue is not assigned and keeps whatever a
                // new ConfirmDisplayData holds.
                stDisplayData.strSettingValue = strSettingValue;
            }

            // 表示用構造体に格納
            stDisplayData.strPouName = strPouName;
            // The step is stored as text. The sorting code parses it back with TryParse, and
            // MakeConnectData with int.Parse.
            stDisplayData.strStepNo = iStepNo.ToString();
            // Holds the file name exactly as read from the PLC, whereas CompleteReadFileData looks
            // up the real POU file name.
            stDisplayData.strPouFile = stConnectData.szFileName;

            return 0;
        }

        /// <summary>
        /// 表示データをレジスタにわたす構造体に格納する処理
        /// </summary>
        /// <param name="stDisplayData">条件付デバイステスト登録画面表示用データ（一件分）</param>
        /// <param name="stConnectData">条件付デバイステストレジスタ通信用 構造体</param>
        /// <returns>エラーコード</returns>
        private int MakeConnectData(
            ConfirmDisplayData stDisplayData,
            out ST_CONDDEVICETEST_INFO_MNG stConnectData)
        {           
            string strFileName = string.Empty;
            string strAssignedDevice = stDisplayData.strAssignedDevice;
            int iStepNo = 0;
            int iDataType = 0;
            int iRadix = 0;
            ulong ullChangeSettingValue = 0;

            // The label list is created up front, so the struct handed back on the error return
            // still has a non-null list.
            stConnectData = new ST_CONDDEVICETEST_INFO_MNG();
            stConnectData.stLabelRestoreInfoList = new List<ST_LABEL_RESTORE_INFO_MNG>();

            // データタイプの設定
            iDataType = m_cFunction.ChangeDataTypeToInt(stDisplayData.strDataType);

            // POU名、StepNoを変更して実行ファイル名、StepNoが入る 
            this.m_CondDeviceTestConfirmModel.GetFileNameAndStepNo(stDisplayData.strPouName, int.Parse(stDisplayData.strStepNo), out strFileName, out iStepNo);

            // 設定値
            // 設定値を数値に変換
            if (!m_cFunction.ChangeSettingValueToValue(stDisplayData.strSettingValue, iDataType, ref ullChangeSettingValue, ref iRadix))
            {
                // 変換できない場合はエラーにする
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3163;
            }

            // The step and file name come from the model's conversion of the displayed POU and
            // step. int.Parse above throws FormatException for a non-numeric step, so rows
            // reaching this method need numeric steps.
            stConnectData.dwStepNo = (uint)iStepNo;
            stConnectData.szFileName = strFileName;
            // The same data type code also drives the device-name conversion below.
            stConnectData.ucDataType = (byte)iDataType;

            // A blank assigned device means a plain device row: the label column is sent as the
            // device with flag Device. Otherwise label info is rebuilt from POU and label, and the
            // assigned device is sent. The flag is Device when that name is auto-assigned and
            // Label_Assignned_Device when not, which is what MakeConfirmDisplayData reads back.
            if (String.IsNullOrWhiteSpace(strAssignedDevice))
            {
                // 通常デバイスが選ばれた場合

                // デバイス名の修正
                string strDevName = stDisplayData.strLabelDevice;

                // 登録用デバイス名に変換
                strDevName = m_cFunction.ChangeDeviceNameForRegister(stDisplayData.strPouName, strDevName, iDataType);

                stConnectData.szDeviceName = strDevName;
                stConnectData.ucDeviceFlg = CondDeviceTest_DeviceFlg.Device;
            }
            else
            {
                // 自動割付デバイスが選ばれた場合

                // ラベル情報を作成
                List<ST_LABEL_RESTORE_INFO_MNG> listLabelDevice;
                // Builds the stLabelRestoreInfoList that GetLabelNameByInfoList reads when the
                // entry is loaded back from the PLC.
                this.m_cFunction.MakeLabelInfoData(stDisplayData.strPouName, stDisplayData.strLabelDevice, out listLabelDevice);
                stConnectData.stLabelRestoreInfoList = listLabelDevice;

                // デバイス名の修正
                string strDevName = stDisplayData.strAssignedDevice;

                // 登録用デバイス名に変換
                strDevName = m_cFunction.ChangeDeviceNameForRegister(stDisplayData.strPouName, strDevName, iDataType);

                stConnectData.szDeviceName = strDevName;

                // デバイス名が自動割付であるか確認
                if (m_cFunction.IsAutoAssignDevice(strAssignedDevice) == true)
                {
                    // ラベルデバイスから選ばれた自動割付デバイス
                    stConnectData.ucDeviceFlg = CondDeviceTest_DeviceFlg.Device;
                }
                else
                {
                    // 自動割付デバイスでない場合
                    stConnectData.ucDeviceFlg = CondDeviceTest_DeviceFlg.Label_Assignned_Device;
                }
            }

            // 動作タイミング
            stConnectData.ucOperationTiming = (byte)this.m_cFunction.ChangeOperationTimingToInt(stDisplayData.strOperationTiming);

            // 進数
            stConnectData.ucRadixType = (byte)iRadix;

            // 設定値
            stConnectData.ullDeviceValue = ullChangeSettingValue;

            return 0;
        }
        #endregion

        #region ICondDeviceTest メンバ
        /// <summary>
        /// 条件付デバイステスト情報をシーケンサから読み、リストに編集する
        /// </summary>
        /// <param name="stDisplayDataList">条件付デバイステスト確認ダイアログ表示用リスト</param>
        /// <returns>エラーコード</returns>
        public int DoLoadRegisterInfo(out List<ConfirmDisplayData> stDisplayDataList)
        {

            int iRetCode = 0;



            // 確認ダイアログ表示用リスト
            stDisplayDataList = new List<ConfirmDisplayData>();
            List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList;

            // 条件付デバイステストの登録情報を読み出す
            if (!m_CondDeviceTestConfirmModel.DoLoadRegisterInfo(out stConnectDataList))
            {
                // 処理に失敗したら終了
                return (int )PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3157;
            }

            // Records are converted in PLC order. The first conversion error ends the load, and
            // the out list keeps the rows converted so far.
            foreach (ST_CONDDEVICETEST_INFO_MNG stConnectData in stConnectDataList )
            {
                ConfirmDisplayData stDisplayData = new ConfirmDisplayData();
                // 条件付デバイステスト一覧単位のデータ成形
                iRetCode = MakeConfirmDisplayData(stConnectData, out stDisplayData);
                if (iRetCode != 0)
                {
                    // 処理に失敗したら終了
                    return iRetCode;
                }
                stDisplayDataList.Add(stDisplayData);
            }

            // 条件付デバイステスト一覧の順番を並び替える
            ChangeDisplayDataOrder( ref stDisplayDataList);

            // After sorting, a non-empty list with CheckRootCompiled false returns 0001 but keeps
            // the filled list. GetInitDisplayData treats this code as non-fatal and still shows
            // the rows.
            if ((0 < stDisplayDataList.Count) && !(m_cFunction.CheckRootCompiled()))
            {
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_0001;
            }
            // Every nonzero code from the loop has already returned, so iRetCode is 0 here.
            return iRetCode;
        }

        /// <summary>
        /// 条件付デバイステストのオフライン情報をチェックする
        /// </summary>
        /// <param name="stCheckDisplayDataList">オフライン情報チェック用リスト</param>
        /// <param name="iErrIndex">エラーとなったデータのインデックス</param>
        /// <returns>エラーコード</returns>
        public int DoOFFLineCheck(List<RegisterDisplayData> stCheckDisplayDataList, out int iErrIndex)
        {
            int iRetCode = 0;
            // Stays -1 when every row passes, including when the list is empty.
            iErrIndex = -1;
            for (int iIndex = 0; iIndex < stCheckDisplayDataList.Count; iIndex++)
            {
                RegisterDisplayData stCheckDisplayData = stCheckDisplayDataList[iIndex];
                // Rows are checked in order, and the first failure ends the loop and reports its
                // index.
                iRetCode = this.m_cFunction.DoOFFLineCheck(stCheckDisplayData);
                if (iRetCode != 0)
                {
                    iErrIndex = iIndex;
                    return iRetCode;
                }
            }

            return iRetCode;
        }

        /// <summary>
        /// 条件付デバイステスト一覧を解除する
        /// </summary>
        /// <param name="iFunctionType">　0:初期化、１:ダイアログ、２:条件付ソフト一覧起動前</param>
        /// <returns>エラーコード</returns>
        public int DoReleaseAll(int iFunctionType = COND_DEVICE_TEST_CONFIRM.FUNCTION_TYPE_BEFORE_CONDDEVICE_LIST_OPEN)
        {
            int iRetCode = 0;
            // The default argument is the before-list-open function type. Any model failure
            // becomes 3157.
            if (!m_CondDeviceTestConfirmModel.DoReleaseAll(iFunctionType))
            {
                // 処理に失敗したら終了
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3157;
            }

            return iRetCode;
        }

        /// <summary>
        /// 条件付デバイステストを削除する
        /// </summary>
        /// <param name="stConnectDataList">条件付デバイステスト削除用リスト</param>
        /// <param name="iErrIndex">エラーとなったデータのインデックス</param>
        /// <returns>エラーコード</returns>
        public int DoReleaseSelectedData(List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList, out int iErrIndex)
        {
            // The model sets iErrIndex to a position in stConnectDataList, not in the display
            // list; MakeReleaseData's iOriginIndexList maps it back to a display row.
            iErrIndex = -1;

            // 削除
            if (!m_CondDeviceTestConfirmModel.DoReleaseSelectedData(stConnectDataList, out iErrIndex))
            {
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3157;
            }

            return 0;
        }

        /// <summary>
        /// 登録作業を行うメソッド
        /// </summary>
        /// <param name="stDisplayDataList">表示リスト</param>
        /// <param name="iErrIndex">エラーとなったデータのインデックス</param>
        /// <returns>エラーコード</returns>
        public int DoRegisterAll(List<ConfirmDisplayData> stDisplayDataList, out int iErrIndex)
        {
            int iRetCode = 0;
            iErrIndex = -1;
            // データ整形
            List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList = new List<ST_CONDDEVICETEST_INFO_MNG>();
            // Every row is converted before anything is sent. A conversion error therefore returns
            // its code with DoRegister never called and iErrIndex left at -1.
            foreach (ConfirmDisplayData stDiaplayData in stDisplayDataList)
            {

                ST_CONDDEVICETEST_INFO_MNG stConnectData;
                // 条件付デバイステスト一覧単位のデータ成形
                iRetCode = MakeConnectData(stDiaplayData, out stConnectData);
                if (iRetCode != 0)
                {
                    // 処理に失敗したら終了
                    return iRetCode;
                }
                stConnectDataList.Add(stConnectData );
            }
            // シーケンサへ登録する
            if (!m_CondDeviceTestConfirmModel.DoRegister(stConnectDataList, out iErrIndex))
            {
                // 処理に失敗したら終了
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3157;
            }

            return 0;
        }

        /// <summary>
        /// ダイアログの引数から条件付デバイステストの初期表示用のリストデータを取得する
        /// </summary>
        /// <param name="stDisplayDataList">条件付デバイステストダイアログ表示データ</param>
        /// <param name="bIsEmpty">条件付デバイステスト一覧は空か</param>
        /// <returns>エラーコード</returns>
        public int GetInitDisplayData(out List<ConfirmDisplayData> stDisplayDataList, out bool bIsEmpty)
        {
            int iRetCode = 0;
            bIsEmpty = false;

            stDisplayDataList = new List<ConfirmDisplayData>();
            if (!m_bInitFlag)
            {
                // 引数の情報がないとき　→　空データを確認ダイアログに渡す
                GetEmptyDisplayData(out stDisplayDataList);

                // Without init data the form gets DISPMAX blank rows and no PLC read is made.
                bIsEmpty = true;
            }
            else
            {
                // 引数の情報があるとき　→　データ取得
                iRetCode = this.DoLoadRegisterInfo(out stDisplayDataList);

                // 取得に失敗したか
                // 未コンパイル以外のエラーが発生した場合、空データを確認ダイアログに渡す
                if (iRetCode != 0 && (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_0001 != iRetCode)
                {
                    // Any error other than 0001 replaces the partly loaded list with blank rows
                    // and returns the code. 0001 falls through, so the rows are still reordered
                    // and the code is still returned.
                    GetEmptyDisplayData(out stDisplayDataList);

                    bIsEmpty = true;

                    // PLC関数エラーあり
                    return iRetCode;
                }

                // 初期選択情報を元に情報を並び変える
                this.ChangeDisplayDataOrderbyInitData(ref stDisplayDataList);
                
                // bIsEmpty stays false even when the loaded list has no rows.
                bIsEmpty = false;
            }
            return iRetCode;
        }

        /// <summary>
        /// 条件付デバイステストダイアログで使用するメッセージ
        /// </summary>
        /// <param name="iErrCode">エラーコード</param>
        /// <returns>メッセージ</returns>
        public string GetMessage(int iErrCode)
        {
            return this.m_cFunction.GetMessage(iErrCode, (int)METHOD_ARGUMENT.LABEL_MESSAGE);
        }

        /// <summary>
        /// uwrファイルを読み込み、表示データ形式に直す
        /// </summary>
        /// <param name="strReadData">uwrファイルデータ</param>
        /// <param name="stDisplayDataList">表示データ</param>
        /// <returns>エラーコード</returns>
        public int GetReadFileData(List<string> strReadData, out List<ConfirmDisplayData> stDisplayDataList)
        {
            // Counts the accepted lines.
            int iDispMax = 0;

            stDisplayDataList = new List<ConfirmDisplayData>();

            foreach (string strLabelName in strReadData)
            {
                // Each line is split on TAB_EXT. The column positions come from
                // ConfirmFileDataIndex and must match the order GetWriteFileData writes.
                string[] strEachLabel = strLabelName.Split(COND_DEVICE_TEST_CONFIRM.TAB_EXT);

                if (COND_DEVICE_TEST_CONFIRM.READ_COL_NUM > strEachLabel.Length)
                {// 列数に達していない場合はエラー
                    // A line with too few columns fails the whole read with 3170; the out list
                    // holds only the rows read before it.
                    return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3170;
                }

                // 一覧最大数取得
                if (COND_DEVICE_TEST_CONFIRM.DISPMAX <= iDispMax)
                {
                    // Once DISPMAX lines are accepted, one more line fails the read, so a file can
                    // hold at most DISPMAX rows.
                    return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3170;
                }

                // Any exception while building the row is turned into 3170.
                try
                {
                    ConfirmDisplayData stData = new ConfirmDisplayData();
                    stData.bIsSelected = false;
                    stData.strPouFile = string.Empty;
                    stData.strPouName = strEachLabel[ConfirmFileDataIndex.IndexPouName];
                    stData.strStepNo = strEachLabel[ConfirmFileDataIndex.IndexStepNo];
                    stData.strLabelDevice = strEachLabel[ConfirmFileDataIndex.IndexLabelDevice];
                    // Assigned device, comment and real POU file are left blank here and filled in
                    // by CompleteReadFileData.
                    stData.strAssignedDevice = string.Empty;
                    stData.strDataType = strEachLabel[ConfirmFileDataIndex.IndexDataType];
                    stData.strSettingValue = strEachLabel[ConfirmFileDataIndex.IndexSettingValue];
                    stData.strOperationTiming = strEachLabel[ConfirmFileDataIndex.IndexOperationTiming];
                    stData.strComment = String.Empty;
                    iDispMax++;
                    stDisplayDataList.Add(stData);
                }
                catch
                {
                    return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3170;
                }
            }

            // 自動データ完成処理
            return this.CompleteReadFileData(ref stDisplayDataList);
        }
        /// <summary>
        /// 文字列テーブルから文字列を取得する
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString(GXW3StringID id)
        {
            return this.m_cFunction.GetString(id);
        }

        /// <summary>
        /// 条件付デバイステストダイアログが持つデータをuwrファイルフォーマットに直す
        /// </summary>
        /// <param name="stDisplayDataList">条件付デバイステストダイアログが持つデータ</param>
        /// <param name="strWriteData">書き込むファイルのデータ</param>
        /// <returns>エラーコード</returns>
        public int GetWriteFileData(List<ConfirmDisplayData> stDisplayDataList, out List<string> strWriteData)
        {
            strWriteData = new List<string>();
            foreach (ConfirmDisplayData stData in stDisplayDataList)
            {
                string strUwrData = string.Empty;

                // The first row with an empty POU name ends the output, so blank rows from
                // GetEmptyDisplayData, and any rows after them, are not written.
                if (String.Empty == stData.strPouName)
                {
                    break;
                }

                // The column order must agree with the ConfirmFileDataIndex indices used by
                // GetReadFileData. The assigned device and comment are left out and rebuilt on
                // read.
                strUwrData = stData.strPouName;
                strUwrData += COND_DEVICE_TEST_CONFIRM.TAB_CHAR + stData.strStepNo;
                strUwrData += COND_DEVICE_TEST_CONFIRM.TAB_CHAR + stData.strLabelDevice;
                strUwrData += COND_DEVICE_TEST_CONFIRM.TAB_CHAR + stData.strDataType;
                strUwrData += COND_DEVICE_TEST_CONFIRM.TAB_CHAR + stData.strSettingValue;
                strUwrData += COND_DEVICE_TEST_CONFIRM.TAB_CHAR + stData.strOperationTiming;

                strWriteData.Add(strUwrData);                
            }

            return 0;
        }

        /// <summary>
        /// 条件付デバイステスト解除用の引数を作成する
        /// </summary>
        /// <param name="stDisplayDataList">条件付デバイステストダイアログが持つデータ</param>
        /// <param name="stConnectDataList">解除用条件付デバイステストデータ</param>
        /// <param name="iOriginIndexList">条件付デバイステストダイアログ表示リスト上のインデックス</param>
        /// <returns>エラーコード</returns>
        /// <remarks>選択データのみのリストにして、インデックスを保持しておく</remarks>
        public int MakeReleaseData(List<ConfirmDisplayData> stDisplayDataList, out List<ST_CONDDEVICETEST_INFO_MNG> stConnectDataList, out List<int> iOriginIndexList)
        {
            int iRetCode = 0;
            stConnectDataList = new List<ST_CONDDEVICETEST_INFO_MNG>();
            iOriginIndexList = new List<int>();

            // i starts at -1 and is incremented before the selection check, so it counts every
            // row. With rows 0 and 2 selected, iOriginIndexList is [0, 2].
            int i = -1;
            foreach (ConfirmDisplayData stDisplayData in stDisplayDataList)
            {
                // インデックス加算
                i++;
                if (!stDisplayData.bIsSelected)
                {
                    continue;
                }
                ST_CONDDEVICETEST_INFO_MNG stConnectData;
                // 条件付デバイステスト一覧単位のデータ成形
                iRetCode = MakeConnectData(stDisplayData, out stConnectData);
                if (iRetCode != 0)
                {
                    // 処理に失敗したら終了
                    return iRetCode;
                }
                stConnectDataList.Add(stConnectData);
                iOriginIndexList.Add(i);
            }

            // When no row is selected, both lists are empty and the result is 3168.
            if (stConnectDataList.Count == 0)
            {
                return ((int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3168);
            }


            return iRetCode;
        }

        /// <summary>
        /// 引数の情報をセットする
        /// </summary>
        /// <param name="stData">引数エリアの情報</param>
        /// <remarks>条件付デバイステスト確認ダイアログ表示前に設定されます</remarks>
        public void SetInitData(ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG stData)
        {
            // Call this before GetInitDisplayData. m_bInitFlag stays set for the life of this
            // object, and a later call replaces the data.
            m_InitData = stData;
            m_bInitFlag = true;
        }


        /// <summary>
        /// ラベルデータベースからラベル情報を破棄する処理
        /// </summary>
        public void ClearLabelDBInfo()
        {
            this.m_cFunction.ClearLabelDBInfo();
        }

        /// <summary>
        /// OFFLINE時に設定するためのデータを作成する処理
        /// </summary>
        /// <param name="stConfirmDisplayDataList">確認リスト</param>
        /// <param name="stCheckDisplayDatList">オフライン時設定リスト</param>
        /// <returns>エラーコード</returns>
        /// <remarks>REGISTER_DISPLAY_DATAの作成処理</remarks>
        public int MakeOFFLineCheckList(List<ConfirmDisplayData> stConfirmDisplayDataList, out List<RegisterDisplayData> stCheckDisplayDatList)
        {
            stCheckDisplayDatList = new List<RegisterDisplayData>();
            foreach (ConfirmDisplayData stDisplayData in stConfirmDisplayDataList)
            {
                // ラベルが空の場合
                if (String.IsNullOrWhiteSpace(stDisplayData.strLabelDevice))
                {
                    // The first row with a blank device ends the list, as in CompleteReadFileData.
                    break;
                }

                RegisterDisplayData stCheckDisplayData = new RegisterDisplayData();

                // Only the columns that DoOFFLineCheck receives are copied; assigned device,
                // comment, POU file and selection are left out.
                stCheckDisplayData.strDataType = stDisplayData.strDataType;
                stCheckDisplayData.strLabelDevice = stDisplayData.strLabelDevice;
                stCheckDisplayData.strOperationTiming = stDisplayData.strOperationTiming;
                stCheckDisplayData.strPouName = stDisplayData.strPouName;
                stCheckDisplayData.strSettingValue = stDisplayData.strSettingValue;
                stCheckDisplayData.strStepNo = stDisplayData.strStepNo;

                stCheckDisplayDatList.Add(stCheckDisplayData);
            }
            if (stCheckDisplayDatList.Count == 0)
            {
                // When no usable row is found, the result is 3167 with an empty list.
                return (int)PSMID_PRG.PELNOLOR_PSM_ERR_PRG_3167;
            }

            return 0;
        }


        #endregion
    }
}
