/*
 * Runs a modeless WinForms progress dialog for long PLC operations. A caller first calls
 * CreateShow, which records that setup has happened, sets the overall range, the picture, the
 * animation frames and the operation mode, and then shows the window through ResetData. During the
 * work the caller keeps feeding it: SetProgressData moves the per-unit bar from 0 to 100, and
 * AddProcessResult appends a result line and steps the overall counter. Both poll the cancel
 * button by pumping pending window messages with Application.DoEvents. A cancel click only sets a
 * flag; the next poll reads and clears it and may ask the user to confirm. Most public calls fail
 * with code 1 until CreateShow has run, and Close hides the window, frees the animation bitmaps
 * and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed
{
    /// <summary>
    /// 処理進捗ダイアログ
    /// </summary>
    public class PLCProgressDiag : Form, IPLCProgress, IDialog
    {
        /// <summary>オーナー ウィンドウ クラス</summary>
        public class OwnerWindowWrapper
            : IWin32Window
        {
            /// <summary>コンストラクタ</summary>
            /// <param name="handle">親ウィンドウハンドル</param>
            public OwnerWindowWrapper (IntPtr handle)
            {
                // Keeps the raw window handle so that a window which is not a WinForms Form can
                // still act as owner for Show and as the target of GetWindowRect in ResetData.
                _hwnd = handle;
            }

            /// <summary>
            /// プロパティ
            /// </summary>
            public IntPtr Handle
            {
                // Returns the handle exactly as it was passed to the constructor; IWin32Window
                // needs only this member.
                get { return _hwnd; }
            }
            #region フィールド
            
            /// <summary>親ウィンドウハンドル</summary>
            IntPtr _hwnd;

            #endregion

            #region destructor
            ~OwnerWindowWrapper()
            {
                // The finalizer goes through Dispose. Because Dispose(bool) has an empty body, its
                // only effect is to suppress further finalization.
                Dispose();
            }
            #endregion

            #region method
            /// <summary>
            /// リソース解放
            /// </summary>
            public void Dispose()
            {
                // Dispose(bool) does nothing here, so this pair of calls only takes the object off
                // the finalization queue. A subclass can override Dispose(bool) to release its own
                // resources.
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// リソース解放(派生クラスからオーバーライド用)
            /// </summary>
            /// <param name="disposing">マネージリソースを解放するかどうか</param>
            protected virtual void Dispose(bool disposing)
            {
            }
            #endregion
        }

        /// <summary>
        /// BMP_CONST
        /// </summary>
        public const int PRD_BMP_NONE = 0;
        /// <summary>
        /// PCからPLCへのダウンロード(リモコンキーあり)のBitmap
        /// </summary>
        public const int PRD_BMP_PCTOPLC = 1;
        /// <summary>
        /// PCからHDへのダウンロードのBitmap
        /// </summary>
        public const int PRD_BMP_PCTOHD = 2;
        /// <summary>
        /// HDからPLCへのアップロードのBitmap
        /// </summary>
        public const int PRD_BMP_HDTOPLC = 3;

        /// <summary>
        /// AVI_CONST
        /// </summary>
        public const int PRD_AVI_NONE = 0;
        /// <summary>
        /// ダウンロードのAVIファイル
        /// </summary>
        public const int PRD_AVI_DOWNLOAD = 1;
        /// <summary>
        /// アップロードのAVIファイル
        /// </summary>
        public const int PRD_AVI_UPLOAD = 2;

        /// <summary>
        /// RETUEN_CODE_CONST
        /// </summary>
        public const int RETURN_CODE_SUCCESS = 0;
        /// <summary>
        /// 初回CreateShowIsCalled
        /// </summary>
        public const int RETURN_CODE_CHK_CREATE_NONE = 1;
        /// <summary>
        /// 引数エラー
        /// </summary>
        public const int RETURN_CODE_PARAMETER_ERROR = 2;

        /// <summary>
        /// 非表示モード
        /// </summary>
        public const int HIDDEN_DIALOG = 0x01;

        /// <summary>
        /// 残り時間非表示
        /// </summary>
        public const int HIDDEN_CONTROL_REMAIN = 0x02;

        /// <summary>
        /// 中止ボタン非表示
        /// </summary>
        public const int HIDDEN_CONTROL_CANCEL = 0x04;

        /// <summary>
        /// 中止ボタン非アクティブ
        /// </summary>
        public const int DISABLED_CONTROL_CANCEL = 0x08;

        /// <summary>
        /// 処理モード(WriteToPLC,ReadFormPLC以外)
        /// </summary>
        private const int MODE_OTHER = 0x00;
        /// <summary>
        /// 処理モード(WriteToPLC)
        /// </summary>
        private const int MODE_WRITE = 0x01;
        /// <summary>
        /// 処理モード(ReadFormPLC)
        /// </summary>
        private const int MODE_READ = 0x02;
        /// <summary>
        /// 処理モード(DeleteFromPLC)
        /// </summary>
        private const int MODE_DELETE = 0x03;
        /// <summary>
        /// 処理モード(PLCメモリ)
        /// </summary>
        private const int MODE_MEMORY_WRITE = 0x04;
        /// <summary>
        /// 処理モード(PLCメモリ)
        /// </summary>
        private const int MODE_MEMORY_READ = 0x05;

        /// <summary>
        /// animateFrameListFirstIndex
        /// </summary>
        private static readonly int ANIMATE_FRAME_NO_START = 1;

        /// <summary>
        /// プログレスバーの初期・最大値
        /// </summary>
        private static readonly int PROGRESSBAR_MAXIMUM = 100;

        /// <summary>
        /// プログレスバーの初期・最小値
        /// </summary>
        private static readonly int PROGRESSBAR_MINIMUM = 0;

        /// <summary>構造体RECT</summary>
        struct RECT
        {
            /// <summary>左端</summary>
            public int left;
            /// <summary>上端</summary>
            public int top;
            /// <summary>右端</summary>
            public int right;
            /// <summary>下端</summary>
            public int bottom;
        }

        /// <summary>CreateShowがコールされたかどうか</summary>
        bool m_calledCreateShow;

        /// <summary>maximunmAllの値を退避する</summary>
        int m_progressAll;

        /// <summary>中止ボタンボブジェクト有無</summary>
        bool m_cancelButton;

        /// <summary>StringTableオブジェクト格納用</summary>
        StringTable m_stringTable;

        /// <summary>処理モード格納用</summary>
        uint m_operationMode;

        /// <summary>キャンセル可能かどうか格納</summary>
        bool m_CancelReady;

        /// <summary>デザイナ コンポーネント</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>全体進捗バー</summary>
        private System.Windows.Forms.ProgressBar progressBarAll;

        /// <summary>単位別進捗バー</summary>
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>実施動作表示</summary>
        private System.Windows.Forms.TextBox OperationLabel;

        /// <summary>処理結果表示</summary>
        private System.Windows.Forms.TextBox processResult;

        /// <summary>中止ボタン</summary>
        private System.Windows.Forms.Button Cancelbutton;

        /// <summary>自動で閉じるチェックボックス</summary>
        private System.Windows.Forms.CheckBox autoCloseCheckBox;

        /// <summary>中央部画像</summary>
        private System.Windows.Forms.PictureBox progressImage;

        /// <summary>全体進捗値表示</summary>
        private System.Windows.Forms.Label labelValueAll;

        /// <summary>単位別進捗値表示</summary>
        private System.Windows.Forms.Label labelValue;

        /// <summary>中央部アニメーション</summary>
        private System.Windows.Forms.PictureBox progressAnimate;

        /// <summary>アニメーションタイマ</summary>
        private System.Windows.Forms.Timer animateTimer;

        // ================ DLLImport ================

        /// <summary>
        /// ウィンドウの矩形取得
        /// </summary>
        /// <param name="hwnd">指定ウィンドの指定子</param>
        /// <param name="lpRect">ウィンドウの位置と大きさの構造体</param>
        /// <returns>TRUE/FALSE</returns>
        [DllImport("user32.dll")]
        private static extern int GetWindowRect(
            IntPtr hwnd, ref RECT lpRect);

        /// <summary>プログレスバー更新</summary>
        /// <param name="hWnd">where send the message</param>
        /// <param name="Msg">message</param>
        /// <param name="wParam">first message parameter</param>
        /// <param name="lParam">second message parameter</param>
        /// <returns>The return value specifies the result of the message processsing (application-depandent)</returns>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(
           HandleRef hWnd, uint Msg, uint wParam, IntPtr lParam);


        // ================ Constant ================

        /// <summary>Message handle value.</summary>
        private const uint WM_USER = 0x0400;

        /// <summary>set the state of the progress bar</summary>
        private const uint PBM_SETSTATE = WM_USER + 16;

        /// <summary>the progress bar state is normal</summary>
        private const uint PBST_NORMAL = 0x0001;

        /// <summary>the progress bar state is error</summary>
        private const uint PBST_ERROR = 0x0002;

        /// <summary>the progress bar state is paused</summary>
        private const uint PBST_PAUSED = 0x0003;


        // ================ Field ================

        /// <summary>
        /// Animation用ImageList
        /// </summary>
        Dictionary<int, Bitmap> m_animateFrameList = new Dictionary<int, Bitmap>();

        /// <summary>
        /// フレーム番号
        /// </summary>
        int m_frameNo = ANIMATE_FRAME_NO_START;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <returns>None</returns>
        public PLCProgressDiag()
        {
            // This must run first: every control field stays null until the designer code creates
            // it, and every line below touches those controls.
            InitializeComponent();

            // With no control box, no minimize or maximize box and a fixed border, the user cannot
            // resize or close the window from its frame. Together with the Alt+F4 filter in
            // ProcessCmdKey, closing is left to the caller's Close call.
            ControlBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            FormBorderStyle =
                System.Windows.Forms.FormBorderStyle.FixedSingle;

            // Initialize Animation Control
            animateTimer.Enabled = false;
            // Shows the first download frame as a placeholder. CreateShow later either starts the
            // timer, which replaces it frame by frame, or hides this box.
            progressAnimate.Image =
                Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_01;

            // Initialize ProgressBarAll
            progressBarAll.Maximum = 0;
            // The overall bar starts with an empty 0 to 0 range. CreateShow replaces it with the
            // caller's range before anything is displayed.
            progressBarAll.Minimum = 0;
            progressBarAll.Value = 0;
            labelValueAll.TextAlign = ContentAlignment.MiddleRight;

            // Initialize ProgressBar
            progressBar.Maximum = PROGRESSBAR_MAXIMUM;
            // The per-unit bar is fixed to 0..100, so SetProgressData treats its value as a
            // percentage.
            progressBar.Minimum = PROGRESSBAR_MINIMUM;
            progressBarAll.Value = PROGRESSBAR_MINIMUM;
            labelValue.TextAlign = ContentAlignment.MiddleRight;

            // Initialize OperationLevel
            OperationLabel.ReadOnly = true;

            // Initialize processResult
            // 文字列表示を黒に、ダイアログの背景をくすませない（白色にする）
            processResult.ReadOnly = true;
            // A read-only TextBox normally paints in the greyed control colour; forcing white
            // keeps the result log readable.
            processResult.BackColor = Color.White;
            processResult.Multiline = true;
            processResult.ScrollBars = ScrollBars.Both;
            // These settings run after InitializeComponent, so they override the designer's
            // WordWrap = false for the result box.
            processResult.WordWrap = true;

            //stringTableにアプリ用ＩＤを格納する。
            m_stringTable = StringTable.CreateStringTable<PLCProgressDiag>(this);

            // Label texts come from the string table as the dialog base ID plus a per-string
            // offset. Every user-visible string in this class is fetched this way.
            autoCloseCheckBox.Text = m_stringTable.GetString
                (GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_AUTO_CLOSE);
            Cancelbutton.Text = m_stringTable.GetString
                (GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_CANCEL);

            //フォントサイズを変更
            FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());
        }


        //================== Interface Method =====================
        /// <summary>進捗ダイアログ生成・表示</summary>
        /// <param name="ownerHandle">親ウィンドウの指定子</param>
        /// <param name="title">進捗ダイアログのタイトル表示文字列</param>
        /// <param name="operationString">実施動作定義表示文字列</param>
        /// <param name="maximumAll">全体進捗MAXの値</param>
        /// <param name="minimumAll">全体進捗Minの値</param>
        /// <param name="imageType">中央の画像選択</param>
        /// <param name="animateType">中央アニメーション選択</param>
        /// <param name="hiddenMode">非表示モード、２項の和</param>
        /// <param name="operationMode">処理モード(WriteToPLC,ReadFormPLC以外)</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool CreateShow(
            IntPtr ownerHandle,
            string title,
            string operationString,
            int maximumAll,
            int minimumAll,
            int imageType,
            int animateType,
            uint hiddenMode,
            uint operationMode,
            out int returnCode)
        {
            // ダイアログ生成済のフラグセット
            m_calledCreateShow = true;

            // 親ウィンドウをセット
            this.Owner = System.Windows.Forms.Control.FromHandle(ownerHandle) as System.Windows.Forms.Form;

            // Control.FromHandle finds only windows that WinForms created in this process. For any
            // other non-zero handle, Owner stays null and a wrapper is built instead, which
            // ResetData uses to center and own the dialog. A zero handle gives neither an owner
            // nor a wrapper.
            OwnerWindowWrapper ow = null;
            if (this.Owner == null && IntPtr.Zero != ownerHandle)
            {
                ow = new OwnerWindowWrapper(ownerHandle);
            }

            // SetProgressData(0) below resets the per-unit bar and its label to 0. It can pass its
            // own setup guard only because m_calledCreateShow was set just above.
            bool IsAutoClose = false;

            // 単位別進捗を初期化
            if (!SetProgressData(0, out IsAutoClose, out returnCode))
            {
                return false;
            }

            // 全体進捗MAX,MINの値をチェック
            if (maximumAll <= minimumAll)
            {
                // An empty or inverted range is rejected. For example, maximumAll 5 with
                // minimumAll 5 returns code 2 without showing the dialog, although
                // m_calledCreateShow is already true.
                returnCode = RETURN_CODE_PARAMETER_ERROR;
                return false;
            }

            // maximumAll,minimumAllの値を退避しProgressBarに表示させる
            progressBarAll.Maximum = maximumAll;
            progressBarAll.Minimum = minimumAll;
            // The overall counter starts at the minimum and AddProcessResult counts up from here.
            // With minimumAll 0 and maximumAll 3, the third counted result completes the run.
            m_progressAll = minimumAll;
            // Pushes the counter into the bar and writes its label as counter, ratio string and
            // maximum, which starts as 0 and 3 in the example above.
            SetProgressDataAll();

            // 中央部イメージ取得
            SetProgressImage(imageType);

            // 中央部アニメーションの初期化
            SetAnimateFrameList(animateType);

            // 処理モードをセットする。
            SetOperationMode(operationMode);

            // タイマ処理を行うかどうかを判定する。
            if (m_animateFrameList.Count != 0)
            {
                // The timer steps frames only when SetAnimateFrameList has loaded some, which
                // happens for animateType 1 or 2. No Interval is set, so the WinForms default of
                // 100 ms applies.
                animateTimer.Enabled = true;
                progressAnimate.Show();
            }
            else
            {
                // Any other animation type leaves the frame list empty, so the picture box is
                // hidden and the timer stays off.
                progressAnimate.Hide();
            }

            // CANCELボタンの文字列初期化
            Cancelbutton.Text = m_stringTable.GetString
                    (GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_CANCEL);

            // 全体進捗初期及びダイアログ表示
            if (!ResetData(title, operationString, hiddenMode, out returnCode, ow))
            {
                // ResetData has already set returnCode to 1 or 2, so this branch passes it through
                // unchanged.
                return false;
            }

            // By this point the button reads Cancel again. That matters because
            // ShowCancelConfirmDialog only asks its question while the text equals the Cancel
            // string, and an earlier run may have left it as Close.
            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>進捗ダイアログの初期化</summary>
        /// <param name="title">進捗ダイアログのタイトル表示文字列</param>
        /// <param name="operationString">実施動作定義表示文字列</param>
        /// <param name="hiddenMode">非表示モード、２項の和</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool ResetData(string title,
                              string operationString,
                              uint hiddenMode,
                              out int returnCode)
        {
            // Public callers cannot pass an owner wrapper, so re-initializing never moves the
            // window. The private overload still requires that CreateShow has run.
            return ResetData(title, operationString, hiddenMode, out returnCode, null);
        }

        /// <summary>進捗ダイアログの初期化</summary>
        /// <param name="title">進捗ダイアログのタイトル表示文字列</param>
        /// <param name="operationString">実施動作定義表示文字列</param>
        /// <param name="hiddenMode">非表示モード、２項の和</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <param name="w">親ウィンドウ</param>
        /// <returns>結果(True or False)</returns>
        /// オーナウィンドウハンドルがある場合はオーナウィンドウの中心に表示する。
        private bool ResetData(string title,
                              string operationString,
                              uint hiddenMode,
                              out int returnCode, OwnerWindowWrapper w)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                // Code 1 means CreateShow has not run. The public methods repeat this guard
                // because the ranges and controls are only set up by it.
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // hiddenMode is a bit set that is tested flag by flag; for example, 0x06 hides the
            // count labels and the cancel button but still shows the dialog. This method never
            // shows these controls again, so a later call without the flag leaves them hidden.
            if (HIDDEN_CONTROL_REMAIN == (hiddenMode & HIDDEN_CONTROL_REMAIN))
            {
                // 時間表示関連非表示
                this.labelValueAll.Hide();
                this.labelValue.Hide();
            }

            // 中止ボタンを押下可能の状態にする。
            if (DISABLED_CONTROL_CANCEL == (hiddenMode & DISABLED_CONTROL_CANCEL))
            {
                // The disable flag is the only one applied in both directions: a call without 0x08
                // enables the button again.
                this.Cancelbutton.Enabled = false;
            }
            else
            {
                this.Cancelbutton.Enabled = true;
            }
            
            // 中止ボタン非表示
            if (HIDDEN_CONTROL_CANCEL == (hiddenMode & HIDDEN_CONTROL_CANCEL))
            {
                Cancelbutton.Hide();
            }

            // タイトル文字列が存在しない
            // - エラーコード(2)とする
            if (string.IsNullOrEmpty(title))
            {
                // The flags above are applied before this check. An empty or null title therefore
                // still changes the controls, then fails with code 2 without touching the title,
                // the operation text or the visibility.
                returnCode = RETURN_CODE_PARAMETER_ERROR;
                return false;
            }
            // 各表示文字列をセット
            Text = title;
            OperationLabel.Text = operationString;

            // With flag 0x01 the window stays hidden but keeps all its state, so the caller can go
            // on feeding progress; IsHiddenMode reports this state.
            if (HIDDEN_DIALOG == (hiddenMode & HIDDEN_DIALOG))
            {
                // 非表示フラグが有効の場合はダイアログ非表示
                Hide();
            }
            else
            {
                // Only the wrapper path, which means a non-WinForms owner, is centered here. A
                // WinForms owner is handled by OnFormLoad through CenterWindow when the form is
                // first shown.
                if (w != null)
                {
                    // 親ウィンドウの中心に処理進捗ダイアログを配置する

                    // 指定ウィンドの位置と大きさ
                    RECT rc = new RECT();

                    // ターゲットウィンドのサイズを取得
                    GetWindowRect(w.Handle, ref rc);

                    // A manual start position stops the form's own placement from overriding Left
                    // and Top when Show runs.
                    StartPosition = FormStartPosition.Manual;

                    // Centering uses integer division on the owner's screen rectangle. For
                    // example, left 100, right 900 and a dialog 339 wide give 100 + (800 - 339) /
                    // 2 = 330.
                    this.Left = rc.left + ((rc.right - rc.left - this.Width) / 2);
                    this.Top = rc.top + ((rc.bottom - rc.top - this.Height) / 2);

                    //ダイアログ表示
                    Show(w);

                }
                else
                {
                    //ダイアログ表示
                    Show();
                }
            }

            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>ProgressBarの値設定</summary>
        /// <param name="value">変更後の値</param>
        /// <param name="cancel">中止ボタンクリック時はTrue,未クリック時はFalse</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool SetProgressData(int value, out bool cancel, out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                cancel = false;
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // 単位別進捗を設定
            if (progressBar.Maximum < value ||
                progressBar.Minimum > value)
            {
                // 範囲外の場合は最大値とする
                value = progressBar.Maximum;
            }

            // 値が同じ場合は移動させない
            int p = (progressBar.Value == value) ? (0) : (1);
            // Any out-of-range value, high or low, has just been clamped to the maximum, so 150
            // and -5 both show as 100. p records whether the bar really moves: setting 40 when it
            // is already 40 gives 0 and skips the refresh below. The label then reads the value,
            // the ratio string, 100 and the percent string.
            progressBar.Value = value;

            // 進捗値を表示させる。
            labelValue.Text =
             value.ToString() + m_stringTable.GetString(GXW3StringID.BASE_ID_1_DIALOG
             + (int)StringID.ID_DIALOG_PLCPROGRESS_RATIO) + progressBar.Maximum.ToString()
              + m_stringTable.GetString(GXW3StringID.BASE_ID_1_DIALOG
              + (int)StringID.ID_DIALOG_PLCPROGRESS_PERCENT);

            // 中止ボタン押下を確認する。
            if (!CheckCancelButton(out cancel, out returnCode))
            {
                // CheckCancelButton returns false only from its own setup guard, which was already
                // passed above, so its code is simply passed on.
                return false;
            }

            // The forced refresh moves the bar through Maximum+1 and back and ends where it
            // started. For example, 40 of 100 goes to max 101, value 41, value 40, max 100. It
            // runs only when the value changed, and after the cancel poll.
            if (p == 1)
            {
                // 強制リフレッシュ
                progressBar.Maximum += 1;
                progressBar.Value += 1;
                progressBar.Value -= 1;
                progressBar.Maximum -= 1;
            }

            // イベント処理
            Application.DoEvents();

            // Messages were pumped just before this line, so the repaint and any queued clicks are
            // handled before control returns to the caller's work on the same thread.
            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>処理結果文字列の追加と全体進捗の更新</summary>
        /// <param name="resultString">表示する結果文字列</param>
        /// <param name="cancel">中止ボタンクリック時はTrue,未クリック時はFalse</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool AddProcessResult(string resultString, out bool cancel, out int returnCode)
        {
            // The connection pattern is read before the setup guard, so the service lookup runs on
            // every call.
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            // Only the value 1 of this common-unit support flag is treated specially: it decides
            // below whether empty result strings are logged.
            int cs = provider.GetSupportInfo((uint)SupportFunction.UNIT_ID.COMMON,
                (uint)SupportFunction.COMMON_SUPPORT_FUNCTION.CONNECTION_PTN1);

            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                cancel = false;
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // 全体進捗を加算する。
            if (string.CompareOrdinal(resultString, m_stringTable.GetString(
                GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_NO_COUNT)) != 0)
            {
                // A result equal to the string-table NO_COUNT text is still shown but does not
                // step the overall counter. Any other string, including an empty one, counts as
                // one finished unit.
                m_progressAll++;
            }
            // SetProgressDataAll clamps the counter to the bar's range before showing it, so
            // results beyond the maximum leave it at the maximum.
            SetProgressDataAll();

            // 結果文字列を追加する。
            if (m_progressAll <= progressBarAll.Maximum)
            {
                // When the connection pattern is 1, empty result strings are dropped rather than
                // leaving blank lines. Otherwise every string is appended followed by CRLF.
                if (1 != cs || string.Empty != resultString)
                {
                    processResult.AppendText(resultString + "\r\n");
                }
            }

            // 全体進捗が最大値に達した場合は完了表示を行う。
            if (m_progressAll == progressBarAll.Maximum)
            {
                // Reaching the maximum stops the animation, clears the operation text, appends a
                // completion line and renames the button to Close.
                animateTimer.Enabled = false;
                OperationLabel.Text = string.Empty;

                string space = string.Empty;
                // PadLeft(1) on an empty string gives a single space, so the line reads: title,
                // space, process text, space, completed text.
                space = space.PadLeft(1);
                processResult.AppendText(this.Text + space + m_stringTable.GetString(
                    GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_PROCESS) + space +
                    m_stringTable.GetString(
                    GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_COMPLETED) + "\n");

                // 中止ボタンのテキストを切替える。
                Cancelbutton.Text = m_stringTable.GetString(
                    GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_CLOSE);
            }

            // After completion the button reads Close, so a click is handled by
            // ShowCancelConfirmDialog without the Yes/No question and reported back as cancel.
            if (!CheckCancelButton(out cancel, out returnCode))
            {
                return false;
            }

            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>中止ボタン押下の確認詢問のダイアログ表示を行う</summary>
        /// <returns>キャンセルボタンを押すと true を、押さないと false を返す</returns>
        private bool ShowCancelConfirmDialog()
        {
            // Defaults to true: every path that asks no Yes/No question, such as mode 0 or a
            // button already reading Close, lets the cancel through.
            bool cancel = true;

            string errMsg = string.Empty;
            // The question is asked only while the button still reads Cancel, the mode is not 0
            // and the cancel-ready flag is false. The mode then picks which interruption message
            // is shown.
            if (Cancelbutton.Text == m_stringTable.GetString
                (GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_CANCEL)
                && (m_operationMode != MODE_OTHER) && (m_CancelReady == false))
            {
                // m_operationModeがMODE_OTHER以外で m_CancelReadyがfalseの場合表示する文言を切替える。
                if (MODE_WRITE == m_operationMode)
                {
                    // PLCへ書込み中断
                    errMsg = m_stringTable.GetString(
                        GXW3StringID.BASE_ID_1_DIALOG +
                        (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_PLCWRITE);

                }
                else if (MODE_READ == m_operationMode)
                {
                    // PLCから読出し中断
                    errMsg = m_stringTable.GetString(
                        GXW3StringID.BASE_ID_1_DIALOG +
                        (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_PLCREAD);
                }
                else if (MODE_DELETE == m_operationMode)
                {
                    // PLCから消去中断
                    errMsg = m_stringTable.GetString(
                        GXW3StringID.BASE_ID_1_DIALOG +
                        (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_ERASE);
                }
                else if (MODE_MEMORY_WRITE == m_operationMode)
                {
                    // メモリ書込み中断
                    errMsg = m_stringTable.GetString(
                        GXW3StringID.BASE_ID_1_DIALOG +
                        (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_MEMORYWRITE);
                }
                else if (MODE_MEMORY_READ == m_operationMode)
                {
                    // メモリ読出し中断
                    errMsg = m_stringTable.GetString(
                        GXW3StringID.BASE_ID_1_DIALOG +
                        (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_MEMORYREAD);
                }

                // 中断確認ダイアログを表示する。
                DialogResult result = MessageBox.Show(
                    errMsg,
                    m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);


                // Button2 is the default, so pressing Enter answers No and the work continues;
                // only an explicit Yes cancels.
                if (DialogResult.Yes == result)
                {
                    cancel = true;
                }
                else
                {
                    cancel = false;
                }
            }
            else if (m_CancelReady == true && MODE_WRITE == m_operationMode)
            {
                // If the cancel-ready flag is set during a write, the user only sees an
                // information box, and cancel stays true from its default.
                errMsg = m_stringTable.GetString(
                    GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_ERR_PLCPROGRESS_INTERRUPT_RESUME);
                // メッセージを表示する。
                MessageBox.Show(
                errMsg,
                m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
            }
            return cancel;
        }
         
        /// <summary>中止確認ボタン設定</summary>
        /// <param name="cancel">中止ボタンクリック時はTrue,未クリック時はFalse</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool CheckCancelButton(out bool cancel, out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!m_calledCreateShow)
            {
                cancel = false;
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // イベント処理
            Application.DoEvents();

            // 中止ボタン押下状態を取得し、リセットする。
            bool pushed = m_cancelButton;
            // DoEvents just above runs queued input, including a click that sets m_cancelButton in
            // OnCancelbutton_Click. The flag is read and cleared here in one step, so each click
            // is reported once and a later click waits for the next poll.
            m_cancelButton = false;
            cancel = pushed;

            // 中止ボタンボブジェクト有り
            if (pushed)
            {                
                // 確認詢問(「処理を継続しますか?」等)のダイアログ表示
                cancel = ShowCancelConfirmDialog();
            }

            // returnCode is success even when the user has confirmed the cancel; that decision
            // travels only in the cancel out parameter.
            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>自動でダイアログ閉じる状態取得</summary>
        /// <param name="autoClose">自動でダイアログ閉じる无し ＝ False、有り​​＝True</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool GetAutoClose(out bool autoClose, out int returnCode)
        {
            // Messages are pumped first so that a click on the checkbox is already reflected in
            // Checked.
            System.Windows.Forms.Application.DoEvents();

            if (!this.m_calledCreateShow)
            {
                // Unlike the other guarded methods, this one still returns true with code 0 before
                // CreateShow and simply reports false.
                autoClose = false;
            }
            else
            {
                // 自動でダイアログ閉じる状態を取得
                autoClose = autoCloseCheckBox.Checked;
            }

            returnCode = RETURN_CODE_SUCCESS; // エラーコード(0)
            return true;
        }

        /// <summary>自動でダイアログ閉じる状態設定</summary>
        /// <param name="autoClose">自動でダイアログ閉じる无し ＝ False、有り=True</param>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool SetAutoClose(bool autoClose, out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // 自動でダイアログ閉じる状態を設定
            autoCloseCheckBox.Checked = autoClose;

            returnCode = RETURN_CODE_SUCCESS; // エラーコード(0)
            return true;
        }

        /// <summary>自動で閉じるを表示するかどうか</summary>
        /// <param name="showAutoClose">自動で閉じるを表示するかどうか</param>
        /// <param name="returnCode">戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool ShowWindowAutoClose(bool showAutoClose ,out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // Showing or hiding the checkbox does not change its Checked value, so a hidden box
            // can still carry a value set by SetAutoClose.
            if (false == showAutoClose)
            {
                this.autoCloseCheckBox.Hide();
            }
            else
            {
                this.autoCloseCheckBox.Show();
            }

            returnCode = RETURN_CODE_SUCCESS;
            return true;
        }

        /// <summary>表示ウィンドウの中央配置</summary>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool CenterWindow(out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // 親ウィンドウの中心に処理進捗ダイアログを配置する
            if (this.Owner != null)
            {
                // Centers on the owner's outer bounds using integer division. For example, an
                // owner at X 200 and 800 wide with a dialog 339 wide gives 200 + 461 / 2 = 430.
                // Without a WinForms owner the position is left unchanged and success is still
                // returned.
                this.Location = new System.Drawing.Point(
                    this.Owner.Location.X + (this.Owner.Width - this.Width) / 2,
                    this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            }

            returnCode = RETURN_CODE_SUCCESS; // エラーコード(0)
            return true;
        }

        /// <summary>表示ウィンドウを最前面に設定</summary>
        /// <param name="returnCode">引数・戻り値の戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool SetForegroundWindow(out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // Activate brings the form to the front and focuses it; here SetForegroundWindow is
            // this class's own method, not the user32 function.
            Activate();

            returnCode = RETURN_CODE_SUCCESS; // エラーコード(0)

            return true;
        }

        /// <summary>ハンドル取得</summary>
        /// <param name="windowHandle">ウィンドウのポインタ</param>
        /// <param name="returnCode">戻り値</param>
        /// <returns>結果(True or False)</returns>
        public bool GetProgressHandle(out IntPtr windowHandle, out int returnCode)
        {
            // ダイアログ初期生成が呼ばれた
            // - エラーコード(1)とする
            if (!this.m_calledCreateShow)
            {
                // Before CreateShow the handle is reported as zero, even if the form already has
                // one.
                windowHandle = IntPtr.Zero;
                returnCode = RETURN_CODE_CHK_CREATE_NONE;
                return false;
            }

            // Reading Handle creates the native window if it does not exist yet, so a dialog in
            // hidden mode still yields a valid handle.
            windowHandle = this.Handle;
            returnCode = RETURN_CODE_SUCCESS; // エラーコード(0)
            return true;
        }


        //================ Support Method ====================
        /// <summary>中央部期間画像設定</summary>
        /// <param name="imageType">画像タイプ</param>
        /// <returns>無し</returns>
        private void SetProgressImage(int imageType)
        {

            // The same connection-pattern lookup as in AddProcessResult chooses between two
            // PC-to-PLC pictures.
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            int cs = provider.GetSupportInfo((uint)SupportFunction.UNIT_ID.COMMON,
                (uint)SupportFunction.COMMON_SUPPORT_FUNCTION.CONNECTION_PTN1);


            // リモートキー押下PLC書込画像を設定する
            this.progressImage.Show();
            // The box is shown up front and hidden again only for image type 0 or an unknown type;
            // both of these also clear the picture.
            switch (imageType)
            {
                // リモートキー状態によってイメージを切り替え
                case PRD_BMP_PCTOPLC:
                    // A pattern value of 1 selects the alternate picture; any other value keeps
                    // the standard one.
                    if (1 == cs)
                    {
                        this.progressImage.Image =
                        Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.PCtoPLC_PTN1;
                    }
                    else
                    {
                        this.progressImage.Image =
                 Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.PCtoPLC;
                    }
                    break;
                case PRD_BMP_PCTOHD:
                    // PC HDへ書込
                    this.progressImage.Image =
                        Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.PCtoHD;
                    break;
                case PRD_BMP_HDTOPLC:
                    // HD→PLC書込み
                    this.progressImage.Image =
                        Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.HDtoPLC;
                    break;
                case PRD_BMP_NONE:
                    // 何も描画しない時はこちらに来る
                    this.progressImage.Image = null;
                    this.progressImage.Hide();
                    break;
                default:
                    // 異常値が来たときはNoImageの描画処理に移る。
                    this.progressImage.Image = null;
                    this.progressImage.Hide();
                    break;
            }
        }

        /// <summary>ダウンロードアニメーション</summary>
        /// <param name="animateType">Animationタイプ</param>
        /// <returns>無し</returns>
        private void SetAnimateFrameList(int animateType)
        {
            // Frame keys start at 1 and rise by one per bitmap. OnAnimateTimerTick and
            // ClearAnimateFrameList both rely on this when they look up or walk keys 1..Count.
            int animateNo = ANIMATE_FRAME_NO_START;

            // 初期化
            ClearAnimateFrameList();
            // Old bitmaps are disposed before the dictionary is emptied, so a second CreateShow
            // does not keep the previous run's frames.
            m_animateFrameList.Clear();

            // Animationタイプによって切替える。

            switch (animateType)
            {
                // Eleven frames are added under keys 1 to 11; the upload case below does the same.
                case PRD_AVI_DOWNLOAD:
                    // ダウンロード時の画像を取得する。
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_01);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_02);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_03);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_04);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_05);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_06);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_07);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_08);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_09);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_10);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.DOWNLOAD_11);
                    break;
                case PRD_AVI_UPLOAD:
                    // アップロード時の画像を取得する。
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_01);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_02);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_03);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_04);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_05);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_06);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_07);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_08);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_09);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_10);
                    m_animateFrameList.Add(animateNo++, Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed.Properties.Resources.UPLOAD_11);
                    break;
                // Type 0 and any unknown type leave the list empty, which CreateShow takes as the
                // signal to hide the animation and keep the timer off.
                case PRD_AVI_NONE:
                    break;
                default:
                    break;
            }
        }

        /// <summary>処理モード設定</summary>
        /// <param name="operationMode">処理モード(WriteToPLC,ReadFormPLC以外)</param>
        /// <returns>無し</returns>
        private void SetOperationMode(uint operationMode)
        {
            // The value is stored as given, with no range check; ShowCancelConfirmDialog compares
            // it against the mode constants 0 to 5.
            m_operationMode = operationMode;
        }

        /// <summary>全体進捗設定</summary>
        /// <returns>無し</returns>
        private void SetProgressDataAll()
        {
            // 全体進捗を設定
            if (progressBarAll.Maximum < m_progressAll ||
                progressBarAll.Minimum > m_progressAll)
            {
                // A counter outside the range in either direction snaps to the maximum. For
                // example, 12 on a 0..10 bar becomes 10, and so does a counter below the minimum.
                m_progressAll = progressBarAll.Maximum;
            }

            // p is 1 only if the bar really moves, and it gates the same Maximum+1-and-back
            // refresh as in SetProgressData. The label is written after DoEvents as counter, ratio
            // string and maximum, with no percent suffix.
            int p = (progressBarAll.Value == m_progressAll) ? (0) : (1);
            progressBarAll.Value = m_progressAll;

            if (p == 1)
            {
                // 強制リフレッシュ
                progressBarAll.Maximum += 1;
                progressBarAll.Value += 1;
                progressBarAll.Value -= 1;
                progressBarAll.Maximum -= 1;
            }

            // イベント処理
            Application.DoEvents();

            // ラベルの値をセットする。
            labelValueAll.Text = m_progressAll.ToString() + m_stringTable.GetString(
                            GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_RATIO) +
                            progressBarAll.Maximum.ToString();

        }

        /// <summary>
        /// Form_Loadイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>無し</returns>
        private void OnFormLoad(object sender, EventArgs e)
        {
            int returnCode;

            // Load fires on the first Show, so a WinForms owner gets the dialog centered over it
            // and brought to the front. Both calls fail only before CreateShow, and their codes
            // are ignored here.
            CenterWindow(out returnCode);

            SetForegroundWindow(out returnCode);
        }

        /// <summary>
        /// アニメーションタイマ イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>無し</returns>
        private void OnAnimateTimerTick(object sender, EventArgs e)
        {
            // Frameが存在しないならばタイマを動作させない。
            if (m_animateFrameList.Count == 0)
            {
                // A tick that arrives with no frames, for example after the list has been cleared,
                // does nothing.
                return;
            }

            // FrameNoが無効な値ならば初期化する。
            if (!m_animateFrameList.ContainsKey(m_frameNo))
            {
                // After the last frame the number runs past the highest key, for example 12 with
                // eleven frames, and wraps back to 1, so the animation loops.
                m_frameNo = ANIMATE_FRAME_NO_START;
            }

            // アニメーション表示イメージをセットし、フレーム数を加算する。
            progressAnimate.Image = m_animateFrameList[m_frameNo];
            ++m_frameNo;
        }

        /// <summary>
        /// 中止ボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>無し</returns>
        private void OnCancelbutton_Click(object sender, EventArgs e)
        {
            // Only records the click. The running operation sees it the next time it calls
            // CheckCancelButton, SetProgressData or AddProcessResult.
            this.m_cancelButton = true;
        }

        /// <summary>
        /// アクセスキー押下イベント
        /// </summary>
        /// <param name="msg">Windowsメッセージ</param>
        /// <param name="keyData">キーが押下されているか</param>
        /// <returns>結果(True or False)</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ダイアログが受け付けないキー処理を通知しません。
            if (keyData == (Keys.Alt | Keys.F4))
            {
                // Alt+F4を無視
                return true;
            }
            // Alt+F4 is swallowed by returning true, so the window cannot be closed from the
            // keyboard; every other key gets normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>ダイアログのクローズ</summary>
        /// <returns>結果(True or False)</returns>
        public bool Close()
        {
            //ダイアログ表示を非表示にする
            Hide();

            // イベント処理
            Application.DoEvents();

            // 画像リストのクリアと解放を行い、処理進捗ダイアログのすべての
            // コントロールを閉じる
            ClearAnimateFrameList();
            // Hide and DoEvents above take the window off screen first. The bitmaps are then
            // disposed before the dictionary is cleared, because Clear alone would not free them.
            m_animateFrameList.Clear();
            // Dispose(true) tears down the form and its controls, so this instance cannot be shown
            // again.
            Dispose(true);

            return true;
        }

        /// <summary>モードレスダイアログのクローズ</summary>
        /// <param name="Parent">親ウィンドウへのポインタ</param>
        /// <returns>結果(True or False)</returns>
        public bool DoModeless(IntPtr Parent)
        {
            // 何もしない
            return true;
        }

        /// <summary>IDialog継承用:DoModal</summary>
        /// <returns>結果(True or False)</returns>
        public DialogResult DoModal()
        {
            // Shows nothing and reports None; display goes through CreateShow instead.
            return DialogResult.None;
        }
        
        /// <summary>画像リストのクリアと解放</summary>
        public void ClearAnimateFrameList()
        {
            // Walks keys 1..Count, which match the stored keys only because SetAnimateFrameList
            // numbers frames contiguously from 1. It disposes the entries but does not remove
            // them, so each caller clears the dictionary right after.
            for (int i = ANIMATE_FRAME_NO_START;
                i <= (this.m_animateFrameList.Count);
                i++)
            {
                Bitmap animetion;
                this.m_animateFrameList.TryGetValue(i, out animetion);
                animetion.Dispose();
            }
        }

        /// <summary>PLC書込み処理終了時に対応する文章の追加</summary>
        /// <param name="resultString">表示する結果文字列</param>
        public void AddProcessResultForPLCWriteEnd(string resultString)
        {
            // 結果文字列を改行付きで追加する。
            this.processResult.AppendText(resultString + "\r\n");
        }

        /// <summary>中止ボタンの押下ができる旨の通知</summary>
        /// <param name="CancelReady">
        /// 中止ボタンを押下できる場合はFalse、押下できない場合はTrueをセットする。
        /// 外部からのNotifyUnsuportedFlagの値セットに使用する。</param>
        public void SetCancelReady(bool CancelReady)
        {
            // Read only by ShowCancelConfirmDialog. When false, a non-zero mode gets the Yes/No
            // question; when true during a write, the user gets the information message instead.
            this.m_CancelReady = CancelReady;
        }

        /// <summary>エラー発生時のプログレス表示を行う処理</summary>
        public void NotifyError()
        {
            // PBM_SETSTATE with PBST_ERROR puts both native bars into the common control's error
            // state. After this, the button reads Close and the animation timer stops.
            SendMessage(
            new HandleRef(progressBar, this.progressBar.Handle),
            PBM_SETSTATE,
            (uint)PBST_ERROR,
            IntPtr.Zero);
            SendMessage(
                new HandleRef(progressBarAll, this.progressBarAll.Handle),
                PBM_SETSTATE,
                (uint)PBST_ERROR,
                IntPtr.Zero);

            // 中止ボタンのテキストを切替える。
            Cancelbutton.Text = m_stringTable.GetString(
                GXW3StringID.BASE_ID_1_DIALOG + (int)StringID.ID_DIALOG_PLCPROGRESS_CLOSE);

            // アニメーション表示処理を停止させる。
            animateTimer.Enabled = false;
        }
        
        /// <summary>ダイアログの非表示状態を確認する。</summary>
        /// <returns>ダイアログ表示状態がFalseならTrue
        /// ダイアログ表示状態がTrueならFalse</returns>
        public bool IsHiddenMode()
        {
            // True whenever the form is not visible, which includes the 0x01 hidden mode.
            return (!Visible);
        }

        /// <summary>ログ出力メソッド</summary>
        /// <param name="szLog">ログ用文字列</param>
        /// <returns>無し</returns>
        public void OutputLog(string szLog)
        {
            // プログレスダイアログへの処理表示登録
            processResult.AppendText(szLog);
        }
        
        /// <summary>中止ボタンの有効切替メソッド</summary>
        /// <returns>無し</returns>
        public void EnabledCancelbutton(bool Enabled)
        {
            // Overrides whatever ResetData set from the 0x08 flag, until the next ResetData call.
            Cancelbutton.Enabled = Enabled;
        }
        /// <summary>リソース解放</summary>
        /// <returns>無し</returns>
        protected override void Dispose(bool disposing)
        {
            // The timer also belongs to the components container and is disposed here first, which
            // stops its ticks before the rest of the form is torn down.
            animateTimer.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Windows フォーム デザイナで生成されたコード
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.OperationLabel = new System.Windows.Forms.TextBox();
            this.processResult = new System.Windows.Forms.TextBox();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.autoCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.labelValueAll = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.progressAnimate = new System.Windows.Forms.PictureBox();
            this.progressImage = new System.Windows.Forms.PictureBox();
            this.animateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.progressAnimate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressImage)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarAll
            // 
            this.progressBarAll.Location = new System.Drawing.Point(12, 121);
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.Size = new System.Drawing.Size(218, 25);
            this.progressBarAll.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarAll.TabIndex = 5;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 152);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(218, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 7;
            // 
            // OperationLabel
            // 
            this.OperationLabel.Location = new System.Drawing.Point(10, 181);
            this.OperationLabel.Name = "OperationLabel";
            this.OperationLabel.Size = new System.Drawing.Size(303, 19);
            this.OperationLabel.TabIndex = 2;
            this.OperationLabel.TabStop = false;
            // 
            // processResult
            // 
            this.processResult.Location = new System.Drawing.Point(10, 206);
            this.processResult.Multiline = true;
            this.processResult.Name = "processResult";
            this.processResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.processResult.Size = new System.Drawing.Size(303, 145);
            this.processResult.TabIndex = 3;
            this.processResult.WordWrap = false;
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Location = new System.Drawing.Point(101, 389);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(121, 33);
            this.Cancelbutton.TabIndex = 1;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.OnCancelbutton_Click);
            // 
            // autoCloseCheckBox
            // 
            this.autoCloseCheckBox.AutoSize = false;
            this.autoCloseCheckBox.Location = new System.Drawing.Point(12, 357);
            this.autoCloseCheckBox.Name = "autoCloseCheckBox";
            this.autoCloseCheckBox.Size = new System.Drawing.Size(320, 30);
            this.autoCloseCheckBox.TabIndex = 4;
            this.autoCloseCheckBox.Text = "autoClose";
            this.autoCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelValueAll
            // 
            this.labelValueAll.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelValueAll.Location = new System.Drawing.Point(234, 121);
            this.labelValueAll.Name = "labelValueAll";
            this.labelValueAll.Size = new System.Drawing.Size(87, 25);
            this.labelValueAll.TabIndex = 6;
            this.labelValueAll.Text = "999999/999999";
            this.labelValueAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelValue
            // 
            this.labelValue.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelValue.Location = new System.Drawing.Point(236, 152);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(81, 23);
            this.labelValue.TabIndex = 8;
            this.labelValue.Text = "100/100%";
            this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressAnimate
            // 
            this.progressAnimate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.progressAnimate.Location = new System.Drawing.Point(119, 31);
            this.progressAnimate.Name = "progressAnimate";
            this.progressAnimate.Size = new System.Drawing.Size(80, 64);
            this.progressAnimate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.progressAnimate.TabIndex = 11;
            this.progressAnimate.TabStop = false;
            // 
            // progressImage
            // 
            this.progressImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.progressImage.Location = new System.Drawing.Point(10, 12);
            this.progressImage.Name = "progressImage";
            this.progressImage.Size = new System.Drawing.Size(300, 98);
            this.progressImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.progressImage.TabIndex = 8;
            this.progressImage.TabStop = false;
            // 
            // animateTimer
            // 
            this.animateTimer.Tick += new System.EventHandler(this.OnAnimateTimerTick);
            // 
            // PLCProgressDiag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 431);
            this.Controls.Add(this.progressAnimate);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelValueAll);
            this.Controls.Add(this.progressImage);
            this.Controls.Add(this.autoCloseCheckBox);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.processResult);
            this.Controls.Add(this.OperationLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.progressBarAll);
            this.Name = "PLCProgressDiag";
            this.Text = "PLCProgressDiag";
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.progressAnimate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
