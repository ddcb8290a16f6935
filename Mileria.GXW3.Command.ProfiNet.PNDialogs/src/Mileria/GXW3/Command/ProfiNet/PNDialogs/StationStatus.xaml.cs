/*
 * A WPF user control for a station status dialog that exposes two events and a fixed window title.
 * Both events start with an empty delegate, so raising them needs no null check even when nothing
 * has subscribed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    /// <summary>
    /// StationStatus.xaml の相互作用ロジック
    /// </summary>
    public partial class StationStatus : UserControl
    {
        //---------------------------------------------------------------------
        //	寄り道イベントハンドラ
        //---------------------------------------------------------------------
        // コンテキストメニュー
        public event EventHandler<ContextMenuEventArgs> PNDialogsShowContextMenuEventHandler = delegate { };
        // OKボタン
        public event EventHandler<ApplyEventArgs> NotifyOnOKButtonEventHandler = delegate { };

        //---------------------------------------------------------------------
        // ProfiNet デバイスステータスダイアログ：コンストラクタ
        public StationStatus()
        {
            // Loads the content defined in the XAML, which must happen before any named element in
            // it is used.
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        // ダイアログ終了
        public void Terminate()
        {
        }

        //---------------------------------------------------------------------
        // ダイアログのウィンドウタイトル取得
        public string GetWindowTitle( ulong llDataElementID )
        {
            string winTitle = "";

            // The title is this fixed string, whatever data element ID is passed in.
            winTitle = "WindowTitle";

            return winTitle;
        }
    }
}
