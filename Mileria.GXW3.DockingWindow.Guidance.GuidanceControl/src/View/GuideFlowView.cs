/*
 * Displays a guidance flow as a title label in the fixed top panel of a horizontal split
 * container, with a GuideFlowControl filling the lower panel. After RegistController subscribes to
 * a GuidanceController, its ChangeGuideFlowEvent is routed through ShowFlowView and its ClearEvent
 * through OnClear. The view has two display states. The empty state has a white background, a
 * blank title and the flow control updated with null. The shown state has a ControlLight
 * background, the data's FunctionTitle and the flow data passed to the flow control. The
 * constructor leaves the view in the empty state.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Controller;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    /// <summary>
    /// ガイダンスフロー
    /// </summary>
    public partial class GuideFlowView : UserControl
    {
        /// <summary>
        /// ガイダンスコントローラ
        /// </summary>
        private GuidanceController m_controller;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideFlowView()
        {
            InitializeComponent();

            // Replaces the designer's font with the name and size from LayoutConstants, so those
            // constants decide how the title looks at run time.
            FlowTitleLabel.Font = new System.Drawing.Font(
                LayoutConstants.FontName,
                LayoutConstants.FlowTitleFontSize);

            this.splitContainerGuideFlowView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.GuideFlowView_PreviewKeyDown);

            // 背景色変更
            this.splitContainerGuideFlowView.BackColor = System.Drawing.Color.White;

            // ガイダンス内容に空を指定して、フローの描画をクリアする
            this.guideFlow.Update(null);
        }

        /// <summary>
        /// コントローラを登録します
        /// </summary>
        /// <param name="controller">ガイダンスコントローラ</param>
        public void RegistController(GuidanceController controller)
        {
            // Until this is called, the view reacts to no controller events, and only direct calls
            // to ShowFlowView change what it shows.
            m_controller = controller;

            // ガイダンスフロー表示通知
            m_controller.ChangeGuideFlowEvent += new EventHandler<GuideFlowEventArgs>(OnChangeGuideFlow);

            // ガイダンスフロー表示初期化通知
            m_controller.ClearEvent += new EventHandler<EventArgs>(OnClear);
        }

        /// <summary>
        /// ガイダンスフローを表示します
        /// </summary>
        /// <param name="data">ガイダンス描画情報</param>
        public void ShowFlowView(IGuideFlowData data)
        {
            // A null argument produces the same empty state as OnClear. The view is not hidden on
            // this path.
            if (data == null)
            {
                this.FlowTitleLabel.Text = string.Empty;

                // 背景色変更
                this.splitContainerGuideFlowView.BackColor = System.Drawing.Color.White;

                // ガイダンス内容に空を指定して、フローの描画をクリアする
                this.guideFlow.Update(null);
            }
            else
            {
                // 背景色変更
                this.splitContainerGuideFlowView.BackColor = System.Drawing.SystemColors.ControlLight;

                // ガイダンスフロー表示
                this.FlowTitleLabel.Text = data.FunctionTitle;
                this.guideFlow.Update(data);
                // Only the non-null path calls Show, so a view that was hidden becomes visible
                // again when real flow data arrives.
                this.Show();
            }
        }

        /// <summary>
        /// ガイダンスフローを初期化する
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ガイダンスフローイベント引数情報</param>
        private void OnClear(object sender, EventArgs e)
        {
            // Performs the same three steps as the null branch of ShowFlowView.
            this.FlowTitleLabel.Text = string.Empty;

            // 背景色変更
            this.splitContainerGuideFlowView.BackColor = System.Drawing.Color.White;

            // ガイダンス内容に空を指定して、フローの描画をクリアする
            this.guideFlow.Update(null);
        }

        /// <summary>
        /// 自身がペイントされた時の処理を実装する
        /// </summary>
        /// <param name="pevent">PaintEventArgsオブジェクト</param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Refresh redraws the split container right away after this control paints, so the
            // child panels repaint whenever the user control does.
            base.OnPaint(pevent);
            
            // SplitContainerの再描画を実施
            this.splitContainerGuideFlowView.Refresh();
        }

        /// <summary>
        /// ガイダンスフローを表示します
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ガイダンスフローイベント引数情報</param>
        private void OnChangeGuideFlow(object sender, GuideFlowEventArgs e)
        {
            // Null event arguments are ignored. Arguments that are not null but whose FlowData is
            // null still clear the view through ShowFlowView.
            if (e == null)
            {
                return;
            }

            this.ShowFlowView(e.FlowData);
        }

        /// <summary>
        /// Focusをセットします
        /// </summary>
        public void OnSetFocus()
        {
            // Focus is handed to the flow control, because this view has no focusable content of
            // its own.
            this.guideFlow.OnSetFocus();
        }

        /// <summary>
        /// GuideFlowView画面プレビュー通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyEventArgsオブジェクト</param>
        private void GuideFlowView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Every key pressed while the split container has focus is treated as an input key, so
            // keys such as arrows and Tab reach the container instead of being used for dialog
            // navigation.
            e.IsInputKey = true;
        }
    }
}
