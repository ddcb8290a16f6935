/*
 * Adapts the ST editor control to work as an input area placed over a ladder grid cell.
 * ClearForIstInfo prepares one control instance for a given cell: it sets the name, rectangle, row
 * and column, clears the conversion state, and initialises the body and view for an element ID.
 * The background colour comes from three fields: after translation it is reset to Color.Empty, and
 * otherwise the user colour is used, lightened halfway toward white while editing in a writable
 * mode. Ladder edit modes map onto the base editor's read-only and monitoring modes. Text and
 * outline changes from the inner edit control are raised again as this control's own events, and
 * loss of focus is reported through a delegate property.
 */
#region using namespace using
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.ST.View;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Collections.Generic;
#endregion using namespace using



namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// IST
    /// </summary>
    public class LDIstEditorControl : StEditorControl
    {
        #region プロパティ
        /// <summary>
        /// 入力エリアの大きさと位置情報
        /// </summary>
        private Rectangle m_rectangle;

        /// <summary>
        /// 入力エリアのロストフォーカスイベント
        /// </summary>
        internal IstEditorLostFocus IstEditorLostFocusEvent { get; set; }
        #endregion プロパティ

        #region コンストラクタ


        /// <summary>
        /// フォトレイアウトチェックしないコンストラクタ
        /// </summary>
        /// <param name="bPrint">印刷中かどうかのフラグ</param>
        protected LDIstEditorControl(bool bPrint)
            : base(bPrint)
        {
            // Private初期化
            this.RowIndex = -1;
            // Row and column start at -1 until ClearForIstInfo assigns a cell.
            this.ColIndex = -1;
            // The value goes through the inset setter, so even this empty rectangle is shifted by
            // 2 and shrunk by 4 before being applied.
            this.EditorRectangle = new Rectangle(0, 0, 0, 0);
            // With the translated and editing flags false, the first colour computation uses the
            // user colour unchanged.
            this.m_isTranslated = false;
            this.m_isEditing = false;
            // A default Color is empty with zero channels. If SetBackColor has not been called,
            // editing lightens it to (127,127,127).
            this.m_currentBackColor = new Color();
            // 変更が発生した場合のイベント
            this.EditCtrl.DocumentTextChanged += new EventHandler(EditCtrl_DocumentTextChanged);
            // Both inner events go through the private handlers below, so subscribers receive this
            // control as the sender rather than the inner edit control.
            this.EditCtrl.OutlineExpandedChanged += new EventHandler(EditCtrl_OutlineExpandedChanged);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDIstEditorControl() : this(false)
        {
        }
        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// IST用の初期化を行う
        /// </summary>
        /// <param name="name">ST名称</param>
        /// <param name="editorRectangle">表示ボックスの矩形情報</param>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <param name="elementId">素子ID</param>
        public void ClearForIstInfo(String name, Rectangle editorRectangle, int rowIndex, int colIndex, ulong elementId)
        {
            //IST再解析中とモニタリング中を解除・・・新規活性したSTはIST再解析中でもモニタリング中でもないので
            m_bISTReparseNowExecuted = false;
            m_bISTMonitorStarted = false;

            // Name, rectangle, indices, conversion data and view are reset for the new cell.
            // m_isTranslated, m_isEditing and m_currentBackColor are not touched here and keep
            // their values from the previous cell.
            this.Name = name;

            // 表示ボックスの矩形情報
            this.EditorRectangle = editorRectangle;

            //!< ST登録解除関連 メガチェン
            this.RowIndex = rowIndex;
            this.ColIndex = colIndex;

            //変換未実行状態に戻す
            this.ConvertDataClear();

            //初期化
            SetStBodyId(elementId);
            // InitializeView is given the same element ID that SetStBodyId has just received,
            // after the conversion data has been cleared.
            InitializeView(elementId);
        }

        #region EVENT_IST入力エリアのロストフォーカス
        /// <summary>
        /// ロストフォーカス（ラダーエディタにフォーカスが想定外に渡ってしまったとき、IST入力エリアを非表示にする）
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLostFocus(EventArgs e)
        {
            // The handler runs before base.OnLostFocus, so it is invoked before the base class
            // raises the LostFocus event.
            if (null != this.IstEditorLostFocusEvent)
            {
                //イベントハンドラを実行
                this.IstEditorLostFocusEvent(this);
            }
            base.OnLostFocus(e);
        }
        #endregion
 
        #region IST入力エリアの表示用情報
        /// <summary>
        /// 行インデックス
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// カラムインデックス
        /// </summary>
        public int ColIndex { get; set; }
        #endregion

        #region メガチェン_ベース機能
        /// <summary>
        ///  ST変換実行フラグ
        /// </summary>
        private bool m_isTranslated { get; set; }
        #endregion メガチェン_ベース機能

        #region フェーズ5
        /// <summary>
        /// 編集モードフラグ
        /// </summary>
        public bool m_isEditing { get; set; }
        #endregion フェーズ5

        #region フェーズ5
        /// <summary>
        /// ユーザ指定のバックカラー
        /// </summary>
        private Color m_currentBackColor { get; set; }
        #endregion フェーズ5

        #region IST入力エリアの表示用情報

        /// <summary>
        /// 入力エリアの大きさと位置情報セット
        /// </summary>
        public Rectangle EditorRectangle
        {
            // Each side is inset by 2 pixels. For example, a rectangle at (100,50) with size 80x30
            // becomes location (102,52) with size 76x26. The getter returns this inset rectangle,
            // not the value assigned.
            set
            {
                //表示領域を小さくして、境界線を見せないようにする
                Point point = value.Location;
                Size size = value.Size;

                point.X += 2;
                point.Y += 2;

                size.Height -= 4;
                size.Width -= 4;

                // 表示ボックスの素が情報をセット
                this.Location = point;
                // Location and Size move the control itself, and m_rectangle records the same
                // inset values for the getter.
                this.Size = size;

                //以下は情報管理用の更新
                m_rectangle = new Rectangle(point, size);
            }
            get
            {
                return m_rectangle;
            }
        }

        /// <summary>
        /// 色とフォントをレイヤ設定でセットする
        /// </summary>
        public void SetLadderColorFont()
        {
            // 色／フォントはレイヤ上位から最上位レイヤで登録する
            SetColorLayer(COLOR_FONT_PRIORITY, COLOR_FONT_DATA_ID, m_ColorFontMap);
        }

        /// <summary>
        /// オプション設定値をドキュメント情報に設定する
        /// </summary>
        public void SetLadderOption()
        {
            //オプション設定値をドキュメント情報に設定する イベント通知
            base.Option.SeeAlsoAnother(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.LadderOption, m_ladderOptionMap);
        }

        #endregion IST入力エリアの表示用情報

        #region IST表示のバックグラウンドカラーの変更

        /// <summary>
        /// バックカラーセット
        /// </summary>
        /// <param name="backColor">バックカラー</param>
        /// <param name="bTranslated">ST変換後フラグ</param>
        public void SetBackColor(Color backColor, bool bTranslated)
        {
            // Both values are stored before ExecSetBackColor, so the colour is computed from all
            // three current settings at once.
            m_currentBackColor = backColor;
            m_isTranslated = bTranslated;

            ExecSetBackColor();
        }


        /// <summary>
        /// 編集モードをセットする（編集時は編集中のバックカラーにする）
        /// </summary>
        /// <param name="bEditing"></param>
        public void SetBackColorByEditStatus(Boolean bEditing)
        {
            // The editing flag only affects the colour while the control is not translated and not
            // read-only.
            m_isEditing = bEditing;

            ExecSetBackColor();
        }

        #region SetEditingBackColor
        /// <summary>
        /// 実際に背景色をセット
        /// </summary>
        private void ExecSetBackColor()
        {
            //ST変換後は編集の有無や、ユーザ指定のバックカラー関係なく、変換されたSTのバックカラーに戻す
            if (m_isTranslated)
            {
                // Color.Empty makes the WinForms control fall back to its default background,
                // whatever the user colour or editing state is.
                this.BackColor = Color.Empty;
            }
            else
            {
                //ST変換前にユーザ指定のバックカラーは変換前にユーザ指定のバックカラーを反映させる
                Color newColor = m_currentBackColor;

                //編集状態であれば、編集状態にあわせたバックカラーを反映させる
                if (m_isEditing && (false == base.IsReadOnly()))
                {
                    // Each channel is averaged with 255 and the alpha becomes opaque. For example,
                    // RGB(100,150,200) becomes (177,202,227).
                    newColor =
                        Color.FromArgb((m_currentBackColor.R + Byte.MaxValue) / 2,
                                       (m_currentBackColor.G + Byte.MaxValue) / 2,
                                       (m_currentBackColor.B + Byte.MaxValue) / 2);
                }

                // Within this class, this is the only place the background is assigned. Every
                // colour path therefore goes through ExecSetBackColor.
                this.BackColor = newColor;
            }
        }
        #endregion SetEditingBackColor
        #endregion IST表示のバックグラウンドカラーの変更

        #region ST IST共通表示更新

        /// <summary>
        /// IST入力エリアの表示がずれているのを再描画する
        /// </summary>
        public void RefreshIstControl()
        {
            // スクロールバーとスプリットバーの表示状態を更新する
            this.EditCtrl.RefreshScrollBar(ViewColumn.MainView);
            // Both views' scroll bars and the split bar are refreshed together, so main view, sub
            // view and split bar show the same state.
            this.EditCtrl.RefreshScrollBar(ViewColumn.SubView);
            this.EditCtrl.RefreshSplitBar();
        }

        #endregion ST IST共通表示更新

        #region セルの無効光に伴う活性化判断メソッド
        /// <summary>
        /// 分割線上のカーソルかどうか
        /// </summary>
        /// <returns>分割線上のカーソルならtrue</returns>
        public Boolean IsIstSplitClicked()
        {
            Cursor clickedCursor = Cursor.Current;

            // Compares the application's current cursor. The result is true only while the
            // vertical split cursor is showing at the moment of the call.
            if (Cursors.VSplit == clickedCursor)
            {
                // 分割線上で左のボタンが押されたかどうかを調べる
                return true;
            }
            return false;
        }
        #endregion セルの無効光に伴う活性化判断メソッド

        #region status_dialog
        /// <summary>
        /// 変数詳細の表示
        /// </summary>
        public void ShowDeviceMonitor()
        {
            try
            {
                // Any exception from the base call is swallowed, so a failure to open the monitor
                // is not reported.
                base.ShowDeviceMonitor();
            }
            catch (System.Exception)
            { }
        }
        #endregion

        #region フォーカスの移動
        /// <summary>
        /// 入力エリアのフォーカスを次に移動させる
        /// </summary>
        public override void FocusNext()
        {
            // Moves focus exactly as the base editor does, without extra handling.
            base.FocusNext();
        }

        /// <summary>
        /// 入力エリアのフォーカスを前に移動させる
        /// </summary>
        public override void FocusPrevious()
        {
            base.FocusPrevious();
        }
        #endregion フォーカスの移動


        /// <summary>
        /// 行の総数の取得
        /// </summary>
        /// <returns>ISTの行数</returns>
        public int IstLineCount()
        {
            // The count comes directly from the inner edit control's GetLineCountExpandedOutline.
            return EditCtrl.GetLineCountExpandedOutline();
        }
        
        #endregion メソッド

        #region 編集モードのセット

        /// <summary>
        /// 編集モード設定
        /// </summary>
        /// <param name="mode">編集モード</param>
        /// <param name="isMonitoring">モニタリング中かどうか</param>
        public virtual void SetLadderEditMode(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE mode, bool isMonitoring)
        {
            //グリッドモードを考慮したモードにする
            if (mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.DISP_DATA_EDIT)
            {
                //データの入力・変更・表示を行う
                this.SetMode(EditorMode.ReadOnly, false);
                // DISP_DATA_EDIT ignores isMonitoring and always turns monitoring off. A mode
                // matching none of the four branches changes neither setting.
                this.SetMode(EditorMode.Monitoring, false);
            }
            else if (mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.DISP_DATA_EDIT_MONITOR)
            {
                //データの入力・変更・表示を行う
                //モニタ中はデータ表示のみ
                this.SetMode(EditorMode.ReadOnly, false);

                // In this mode, the area stays writable and monitoring follows isMonitoring.
                if (isMonitoring)
                {
                    this.SetMode(EditorMode.Monitoring, true);
                }
                else
                {
                    this.SetMode(EditorMode.Monitoring, false);
                }
            }
            else if (mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.LD_READONLYMODE)
            {
                //データ参照のみ
                this.SetMode(EditorMode.ReadOnly, true);
                // LD_READONLYMODE ignores isMonitoring and is read-only without monitoring.
                this.SetMode(EditorMode.Monitoring, false);
            }
            else if (mode == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.READ_ONLY_EDIT_MONITOR)
            {
                //データ参照のみ
                //モニタモードで表示時は、データ表示
                this.SetMode(EditorMode.ReadOnly, true);
                // In READ_ONLY_EDIT_MONITOR, read-only is set first and monitoring then follows
                // isMonitoring.
                if (isMonitoring == true)
                {
                    this.SetMode(EditorMode.Monitoring, true);
                }
                else
                {
                    this.SetMode(EditorMode.Monitoring, false);
                }
            }
        }//SetLadderEditMode

        #endregion 編集モードのセット

        #region プロパティチェンジイベント登録用のイベントハンドラ
        /// <summary>
        /// アウトライン折りたたみイベント発生用のイベントハンドラ
        /// </summary>
        public event EventHandler OutlineExpandedChanged;

        /// <summary>
        /// ドキュメント内容変更イベント発生用のイベントハンドラ
        /// </summary>
        public event EventHandler DocumentTextChanged;

        /// <summary>
        /// ドキュメント内容変更イベントハンドラ
        /// </summary>
        private void EditCtrl_DocumentTextChanged(Object sender, EventArgs e)
        {
            //ドキュメント内容変更イベント発生用のイベントハンドラを実行
            this.DocumentTextChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// アウトラインの折りたたみイベントハンドラ
        /// </summary>
        private void EditCtrl_OutlineExpandedChanged(Object sender, EventArgs e)
        {
            //アウトライン折りたたみイベント発生用のイベントハンドラを実行
            this.OutlineExpandedChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion プロパティチェンジイベント登録用のイベントハンドラ


        #region メンバデータ
        /// <summary>レポートの色/フォントはこの優先度をもつ</summary>
        private static readonly int COLOR_FONT_PRIORITY = 0;
        /// <summary>レポートの色/フォントはこのデータIDをもつ</summary>
        private static readonly uint COLOR_FONT_DATA_ID  = 1;
        /// <summary>レポートに固有の色/フォントマップ</summary>
        private static readonly System.Collections.Generic.Dictionary<int, String> m_ColorFontMap
        = new System.Collections.Generic.Dictionary<int, String>
        {
                // 変換対象顔料。ドキュメントの部分がカスタマイズされレポートの文字と背景に反映される
                { (int)ColorTargetType.NormalText,       "NormalText"  },
                { (int)ColorTargetType.NormalBack,       "NormalBack"  },
                { (int)ColorTargetType.MonitorValue,      "MonitorText" },
                // 以下はエディタには表示されない
                { (int)ColorTargetType.ErrorUnderline,        "ErrorBack"   },
                { (int)ColorTargetType.Comment,      "DeviceText"  },
                { (int)ColorTargetType.IllegalHighlight, "DeviceText"  },
                { (int)ColorTargetType.ElementSeparator, "DeviceText"  },
                { (int)ColorTargetType.GlobalLabel,  "GlovalLabelText" },
                { (int)ColorTargetType.LocalLabel,   "LocalLabelText" },
                { (int)ColorTargetType.StandardSafety,  "SafetyCommonGvlText" },
        };

        /// <summary>レポートのオプション情報マップ</summary>
        private static readonly System.Collections.Generic.Dictionary<int, String> m_ladderOptionMap
        = new System.Collections.Generic.Dictionary<int, String>
        {
                { (int)Mileria.GXW3.WorkWindow.Program.ST.Model.Option.Type.MonitorBufferAndLinkMemory,             "MonitorBufferAndLinkMemory" },
                { (int)Mileria.GXW3.WorkWindow.Program.ST.Model.Option.Type.MonitorValueDisplayMode,   "MonitorValueDisplayMode" },
                { (int)Mileria.GXW3.WorkWindow.Program.ST.Model.Option.Type.AutoRegistOnWatch,         "AutoRegistOnWatch" },
        };
        #endregion メンバデータ

        #region 編集・監視共通の入力エリアのロストフォーカスイベント
        /// <summary>
        /// 入力エリアのロストフォーカスのイベントハンドラ
        /// </summary>
        /// <param name="ist">IST入力エリア</param>
        public delegate void IstEditorLostFocus(LDIstEditorControl ist);
        #endregion プロパティチェンジイベント登録用のイベントハンドラ
    }
}
