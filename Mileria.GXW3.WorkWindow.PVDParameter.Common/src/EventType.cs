namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum EventType
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 to 22, so a new kind should take the next free
        /// number rather than reuse one.
        /// </summary>
        UpdateData                      = 0,	    //データ更新
        UpdateGuidance                  = 1,	    //ガイダンス更新
        ChgTreeSelection                = 2,	    //ポジション変更(クリック)
        UpdateParameterTree		        = 3,	    //ツリーデータ変更(インスタンス数D201等)
        Reinitialize				    = 4,	    //再初期化
        UpdateTreeStatus			    = 5,	    //TreeView Status の状態を更新します
        ShowContextMenu			        = 6,        //コンテキストメニュー有効化無効化
        ClearOperationData		        = 7,        //操作データクリア
        JumpCell					    = 8,        //指定したセルにジャンプする
        SetFocusGrid				    = 9,        //グリッドにフォーカスをあてます
        UpdateGrid				        = 10,       //グリッド情報を更新します
        Undo					        = 11,       //Undo
        Redo					        = 12,       //Redo
        Cut					            = 13,       //Cut
        Copy					        = 14,       //Copy
        Paste					        = 15,       //Paste
        RegistNodeEdittingValue	        = 16,       //ノード編集値 EddittingValue を登録する
        /// <summary>
        /// Object marks an event whose meaning belongs to the individual plug-in, not to the shared
        /// set.
        /// </summary>
        Object					        = 17,       //固体依存イベント
        UpdateNavigationTreeStatus      = 18,       // Navigation TreeView Status の状態を更新します
        /// <summary>
        /// Asks whether the current parameter state can be discarded, for example before switching
        /// away from it.
        /// </summary>
        CheckCanDiscardParameterState   = 19,       // パラメータの状態をチェックします
        ChangeFolderFilter              = 20,       // フォルダフィルター変更
        ChangeEditorParts               = 21,       // パラメータ画面を切り替えます(ネットワークパラメータ編集→デバイス-ルート-ロングアドレス)
        /// <summary>
        /// Tells the framework whether this plug-in holds actual parameter data.
        /// </summary>
        NotifyDataExistance             = 22,       //フレームワークに対し当該プラグインがパラメータ実体を保持しているかを通知します
    };
}
