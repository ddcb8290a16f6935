/*
 * Hosts a guide-item list above a description pane in a horizontal split container. Once
 * RegistController has wired the controller, each list-change event stores the items, keyed by
 * unique ID, and refills the list. Selecting a non-category item looks up its description in that
 * dictionary. Opening a non-category item can ask the controller to select its flow, and then
 * raises GuideItemNotify. The controller's clear event empties both panes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Controller;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    public partial class GuideItemListView : UserControl
    {
        #region field

        /// <summary>
        /// This stays null until RegistController is called, and OpenFlow uses it whenever an
        /// update is requested.
        /// </summary>
        private Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Controller.GuidanceController m_controller = null;
        /// <summary>
        /// This stays null until the first list-change event arrives, and OnGuideItemSelected looks
        /// items up in it by UniqueID.
        /// </summary>
        private Dictionary<UInt64, Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model.IGuideItemData> m_guideItemDictData = null;

        #endregion

        #region Event & Delegate

        /// <summary>
        /// Raised with empty arguments after each OpenFlow that succeeds.
        /// </summary>
        public event GuideItemNotifyEventHandler GuideItemNotify;
        
        #endregion
        public GuideItemListView()
            : base()
        {
            InitializeComponent();
        }

        #region api

        /// <summary>
        /// Each call adds another set of handlers, so it is meant to be called once. Calling it
        /// twice would make every event run twice.
        /// </summary>
        public void RegistController(Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Controller.GuidanceController controller)
        {
            this.m_controller = controller;

            this.m_controller.ChangeGuideItemListEvent +=
                new EventHandler<GuideItemListEventArgs>(this.OnChangeGuideItemList);
            this.m_controller.ClearEvent += new EventHandler<EventArgs>(this.OnClear);

            this.guidanceListViewSplitContainer.PreviewKeyDown += 
                new PreviewKeyDownEventHandler(this.GuideItemListView_PreviewKeyDown);

            this.guideItemListControl.GuideItemSelected += new System.EventHandler<GuideItemSelectedEventArgs>(this.OnGuideItemSelected);
            this.guideItemListControl.OpenFlow += new System.EventHandler<OpenFlowEventArgs>(this.OnOpenFlow);
        }
        #endregion region

        #region event handler

        private void OnChangeGuideItemList(object sender, GuideItemListEventArgs e)
        {
            // Null arguments are ignored, and the previous dictionary and list are kept.
            if (e == null)
            {
                return;
            }
            // リストアイテムの格納
            this.m_guideItemDictData = e.GuideItemListData;

            //一覧更新
            this.guideItemListControl.UpdateGuideItemList(this.m_guideItemDictData);
        }
        /// <summary>
        /// Both panes are emptied, but the stored dictionary is kept until the next list change.
        /// </summary>
        private void OnClear(object sender, EventArgs e)
        {
            this.guideItemListControl.Clear();
            this.guideDescriptionControl.Clear();
        }
        private void NotifySwitchFlowView()
        {
            GuideItemNotifyEventArgs args = new GuideItemNotifyEventArgs();
            if (this.GuideItemNotify != null)
            {
                this.GuideItemNotify(this, args);
            }
        }

        #endregion
        #region Guide One Item Control イベントハンドラ

        /// <summary>
        /// GuideItemクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnOpenFlow(object sender, OpenFlowEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (e.NodeTag == null)
            {
                return;
            }
            // Category nodes cannot open a flow.
            if (e.NodeTag.IsCategory)
            {   // カテゴリアイテムは処理しない
                return;
            }
            this.OpenFlow(e.NodeTag, e.RequiredUpdateFlow);
        }
        #endregion

        private void OnGuideItemSelected(object sender, GuideItemSelectedEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (e.NodeTag == null)
            {
                return;
            }
            // Selecting a category clears the description instead of leaving the previous item's
            // text.
            if (e.NodeTag.IsCategory)
            {   // カテゴリアイテムは処理しない
                this.guideDescriptionControl.Clear();
                return;
            }
            // An ID that is not in the stored dictionary leaves the current description unchanged.
            if (this.m_guideItemDictData.ContainsKey(e.NodeTag.ItemData.UniqueID))
            {
                // ガイド詳細表示
                this.UpdateDescription(this.m_guideItemDictData[e.NodeTag.ItemData.UniqueID].IDescriptionData);
            }
        }

        #region シーケンス詳細表示更新

        private void UpdateDescription(IGuideDescriptionData guideDescriptionData)
        {
            if (guideDescriptionData == null)
            {
                return;
            }
            this.guideDescriptionControl.UpdateGuideDescription(guideDescriptionData);
        }

        #endregion

        #region Overring

        private void GuideItemListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking every key as an input key keeps navigation keys from being used up as focus
            // movement before the child controls see them.
            e.IsInputKey = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every repaint of this view also repaints both child controls.
            this.guideItemListControl.Refresh();
            this.guideDescriptionControl.Refresh();
        }
        #endregion

        #region focus
        public void OnSetFocus()
        {
            guideItemListControl.OnSetFocus();
        }
        #endregion

        /// <summary>
        /// フローを開く
        /// </summary>
        /// <param name="tag">フローを開く対象のノードタグ</param>
        /// <param name="bUpdate">ガイドフローを更新するか</param>
        /// <returns>成功／失敗</returns>
        private bool OpenFlow(IGuideNodeTag tag, bool bUpdate)
        {
            if (tag == null)
            {
                return false;
            }
            //タブ切り替え時、毎回ガイドフローを更新する
            if (bUpdate)
            {
                // When an update is requested and the controller refuses the selection, the method
                // returns false without notifying. On success, the list is told the flow is now
                // open. Without an update, only the notification is raised.
                if (!this.m_controller.SelectGuideFlow(tag.ItemData.UniqueID))
                {
                    return false;
                }
                else
                {
                    this.guideItemListControl.OnOpendFlow(tag);
                }
            }
            NotifySwitchFlowView();
            
            return true;
        }

        /// <summary>
        /// タブ切り替えイベント
        /// </summary>
        public class GuideItemNotifyEventArgs : EventArgs
        {
            public GuideItemNotifyEventArgs()
                : base()
            {
            }
        }
        public delegate void GuideItemNotifyEventHandler(object sender, GuideItemNotifyEventArgs e);
    }
}
