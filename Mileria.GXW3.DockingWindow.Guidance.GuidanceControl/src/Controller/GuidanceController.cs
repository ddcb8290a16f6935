/*
 * Drives the guidance pane. It clears the display, asks the hardware info service which support
 * pattern applies, has the registered GuidanceDataManager load the guide item list for that
 * pattern, and hands each result to the view through events. RegistGuidanceDataManagr must be
 * called first; without a manager, Initialize and SelectGuideFlow return false and Clear only
 * clears the view. Initialize has to load the item list before SelectGuideFlow can find a guide ID
 * in it and load its flow. The view learns of every change only through ChangeGuideItemListEvent,
 * ChangeGuideFlowEvent and ClearEvent.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Controller
{
    //--------------------------------
    // ガイダンスコントローラ
    //--------------------------------
    public class GuidanceController
    {
        //--------------------------------
        // ガイダンスデータマネージャ
        //--------------------------------
        private GuidanceDataManager m_dataManager;

        //--------------------------------
        // イベント
        //--------------------------------
        // ガイダンス項目リスト変更イベント
        public event EventHandler<GuideItemListEventArgs> ChangeGuideItemListEvent;
        // ガイダンスフロー変更イベント
        public event EventHandler<GuideFlowEventArgs> ChangeGuideFlowEvent;
        // 表示をクリアするイベント
        public event EventHandler<EventArgs> ClearEvent;

        //--------------------------------
        // パブリックメソッド
        //--------------------------------
        #region ガイダンスコントローラコンストラクタ

        //--------------------------------------
        // シンプルコンストラクタ
        //--------------------------------------
        public GuidanceController()
        {
        }

        #endregion


        #region ガイダンスデータマネージャ登録

        //--------------------------------------
        // ガイダンスデータマネージャ登録処理
        //--------------------------------------
        public void RegistGuidanceDataManagr(GuidanceDataManager dataManager)
        {
            // The manager is shared with the caller. All loading and clearing below act on its
            // state, and a null argument makes the public methods stop early.
            m_dataManager = dataManager;
        }

        #endregion


        #region 初期処理/選択/クリア

        //--------------------------------------
        // 初期処理
        //--------------------------------------
        public bool Initialize()
        {
            // 更新処理があると
            // いきなりクリアされて見た目よろしくないのでView側から来ちゃう
            ClearView();

            // The view is cleared before this check, so with no manager registered the display
            // still ends up empty and the result is false.
            if (m_dataManager == null)
            {
                return false;
            }

            // データ的に更新を行う場合，
            // その前にクリアしてメモリケアしちゃう
            ClearData();

            // 現在の対応モデルを取得
            IHWInfoProvider infoProvider;
            // A new ServiceProvider is created on each call to look up the hardware info service.
            // A null provider ends with false after the view and data were already cleared.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out infoProvider);

            if (infoProvider == null)
            {
                return false;
            }

            // The two arguments are passed through unchanged. Only results 1 and 2 lead to a load,
            // and the result is forwarded to the data manager as its pattern.
            int iRetPattern = infoProvider.GetSupportInfo(1ul, 34500ul);
            if (iRetPattern == 1 || 
                iRetPattern == 2)
            {
                // A failed load leaves the manager's item list null, so the view stays cleared and
                // false is returned.
                if (m_dataManager.LoadGuideItemDataCollection(iRetPattern) == false)
                {
                    return false;
                }

                // ロードデータからデータ群への更新処理
                GuideItemListEventArgs eventArg = new GuideItemListEventArgs();
                // GetGuideItemDataDict builds a new dictionary keyed by each item's UniqueID, so
                // the view receives a snapshot rather than the manager's own map.
                eventArg.GuideItemListData = m_dataManager.GetGuideItemDataDict();
                ChangeGuideItemListEvent(this, eventArg);
                return true;
            }
            // Any other pattern is still reported as success, with the view and data left cleared
            // and no list event raised.
            return true;
        }

        //--------------------------------------
        // ガイダンス項目が選択された場合の処理
        //--------------------------------------
        public bool SelectGuideFlow(ulong guideID)
        {
            if (m_dataManager == null)
            {
                return false;
            }

            bool ret = false;
            // LoadGuideFlowData looks the ID up in the list loaded by Initialize. An unknown ID, a
            // list that was never loaded, or an unreadable file entry all give false.
            ret = m_dataManager.LoadGuideFlowData(guideID);
            // On failure the manager's flow is already null and no event is raised, so the view
            // keeps whatever flow it last showed.
            if (ret == false)
            {
                return ret;
            }

            GuideFlowEventArgs eventArg = new GuideFlowEventArgs();
            eventArg.FlowData=m_dataManager.GetGuideFlowData();
            // The view gets the same flow object the manager holds, with its language data already
            // attached.
            ChangeGuideFlowEvent(this, eventArg);

            return ret;
        }

        //--------------------------------------
        // クリア処理
        //--------------------------------------
        public void Clear()
        {
            // 更新処理があると
            // いきなりクリアされて見た目よろしくないのでView側から来ちゃう
            ClearView();

            // The view is cleared in every case. Clearing data needs a registered manager and
            // drops both the item list and the current flow.
            if (m_dataManager != null)
            {
                ClearData();
            }
        }

        #endregion

        //--------------------------------
        // プライベートメソッド
        //--------------------------------

        #region クリア処理

        //--------------------------------------
        // 表示のクリア処理
        //--------------------------------------
        private void ClearView()
        {
            // Initialize and Clear both call this before they touch any data.
            EventArgs eventArg = new EventArgs();
            ClearEvent(this, eventArg);
        }

        //--------------------------------------
        // データのクリア処理
        //--------------------------------------
        private void ClearData()
        {
            // ガイダンス基本情報クリア
            m_dataManager.ClearGuideItemDataCollection();

            // ガイダンスファイルデータクリア
            m_dataManager.ClearGuideFlowData();
        }
        #endregion

    }
    //--------------------------------
    // ガイダンス項目リスト用のイベント引数
    //--------------------------------
    public class GuideItemListEventArgs : EventArgs
    {
        //ガイダンス項目格納用変数
        public Dictionary<UInt64, IGuideItemData> GuideItemListData;
    }

    //--------------------------------
    // ガイダンスフロー用のイベント引数
    //--------------------------------
    public class GuideFlowEventArgs : EventArgs
    {
        //ガイダンス項目格納用変数
        public IGuideFlowData FlowData;
    }

}
