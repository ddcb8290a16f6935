/*
 * Declares the events through which the diagram component raises requests and notifications toward
 * the hosting configuration application. They cover part changes, ID and connection queries,
 * dialog and project requests, menu-driven actions, undo and redo, Z-order, FX output and unit
 * detail settings. Being internal, this event set is visible only inside its own assembly, unlike
 * the public notify interfaces.
 */
using System;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.ConfigBase.Interface
{
    // アプリからの要求をイベント化
    // 以下のイベントは、バインド要求メソッドは作成しない。
    // FormSelectUnit.cs から図形描画を依頼する場合は、
    // 図形描画を行うタイミングでイベントの発生を止める
    internal interface IBaseEventExternalNotify
    {
        /// <summary>
        /// Adding, copying, deleting, editing, getting, selecting and update-flag events all use
        /// SCObjectEventArgs, so one handler signature can serve each of them.
        /// </summary>
        event EventHandler<SCObjectEventArgs> AddObjectsEvent;		// 図形を描画して、ユニット情報ダイナログから抜けた場合
        event EventHandler<SCObjectEventArgs> CopyObjectsEvent;	// 複製 
        event EventHandler<SCObjectEventArgs> DeleteObjectsEvent;	// 削除
        event EventHandler<SCObjectEventArgs> ModObjectsEvent;	// 編集
        event EventHandler<SCObjectEventArgs> GetObjectsEvent;		// オブジェクト取得
        event EventHandler<SCObjectEventArgs> SelectsObjectEvent;	// 図形選択
        event EventHandler<SCIDEventArgs> GetObjectIDEvent;		// ネットワークエディタからオブジェクトIDを取得
        event EventHandler<CheckJoinUnitEventArgs> CheckJoinUnitEvent;	// オブジェクトをつなげれるかチェック
        event EventHandler<DialogEventArgs> OpenDialogRequestEvent;	// ユニット情報ダイアログを開く要求を出す
        event EventHandler<AppEventArgs> OpenProjectEvent;		// アプリケーションプロジェクトを開く要求
        /// <summary>
        /// ChangeConnectionEventArgs is shared with NetworkConnectionEvent, which covers
        /// connections made by user action.
        /// </summary>
        event EventHandler<ChangeConnectionEventArgs> ChangeConnectionEvent;  // コネクションの接続先を変更する
        event EventHandler<SCObjectEventArgs> SetUpdateFlgEvent;		// ユニットのprotected制御要求		
        event EventHandler<AppEventArgs> GetLinkFilePathEvent;		// Navigatorの情報を教えて貰う
        event EventHandler<AssignProjectsEventArgs> AssignProjectsEvent;	// NextProject割付要求
        event EventHandler<RenameObjectEventArgs> RenameObjectEvent;	// ユニットのリネーム要求
        event EventHandler<GetIOPointOfAutoSettingEventArgs> GetIOPointOfAutoSettingEvent;	// SNB上のIOPointを問い合わせ
        event EventHandler<GetSerialConnectObjectIDEventArgs> GetSerialConnectObjectIDEvent;	// シリアル接続をして良いユニットのObjectIDのリストを取得する

        // Wrapper側から、アプリケーション反映系へのイベント
        // メニューから
        event EventHandler<ChangeConnectionEventArgs> NetworkConnectionEvent;		// ユーザー操作によるコネクション接続要求
        event EventHandler<OpenContextMenuEventArgs> OpenContextMenuEvent;         // コンテキストメニュー表示要求        
        event EventHandler<ExternalEventArgs> ChangeEffectsObjectCountEvent;       //Navigatorに特定の処理を明示する要求
        event EventHandler<ExternalEventArgs> CancelActiveToolEvent;	//Toolの状態をRepositoryのアクティブツールを意味するColumn:AをNULLにして、状態をDefaultに戻す。

        // Wrapperから
        event EventHandler<CheckConnectionEventArgs> CheckConnectionEvent;			// 指定されたユニットが、他のユニットに対して、何個つなげれるかを問い合わせる
        event EventHandler<CheckObjectCountOverEventArgs> CheckObjectCountOverEvent;		// CPUに登録できないを依頼する
        event EventHandler<ExternalEventArgs> ActiveWindowEvent;			// 図形エディタがアクティブになった時

        // ユンドゥ・リドゥ
        event EventHandler<BufferingEventArgs> BeginBufferingEvent;		// バッファリング開始
        event EventHandler<BufferingEventArgs> EndBufferingEvent;			// バッファリング終了
        event EventHandler<UndoRedoStateEventArgs> CanUndoEvent;			// アンドウボタン活性／非活性
        event EventHandler<UndoRedoStateEventArgs> CanRedoEvent;			// リドゥボタン活性／非活性
        /// <summary>
        /// UndoBeginEvent and RedoBeginEvent carry BufferGetterEventArgs, while the matching
        /// completion events carry only ExternalEventArgs.
        /// </summary>
        event EventHandler<BufferGetterEventArgs> UndoBeginEvent;			// アンドゥ開始
        event EventHandler<BufferGetterEventArgs> RedoBeginEvent;			// リドゥ開始
        event EventHandler<ExternalEventArgs> UndoCompleteEvent;			// アンドゥ完了
        event EventHandler<ExternalEventArgs> RedoCompleteEvent;			// リドゥ完了

        // Z-Order
        event EventHandler<ExternalEventArgs> ReloadDiagramEvent;			// 図形再読み込み
        event EventHandler<ZOrderSetterEventArgs> SetZOrderEvent;		// Z-Order設定

        //FX出力
        event EventHandler<UnitTypeEventArgs> CreateFXConfiguratorSettingFileEvent;  // FX出力用ファイル生成
        event EventHandler<UnitTypeEventArgs> CheckFXConfiguratorVersionEvent;       // FX試用版限定チェック

        //バージョン管理
        event EventHandler<CheckJoinUnitForFXEventArgs> CheckJoinUnitForFXEvent;	// オブジェクトをつなげれるかバージョンをチェック

        //ユニット詳細設定DLL
        event EventHandler<AppEventArgs> OpenDetailSettingEvent;  // ユニット詳細設定ダイアログを開く要求をだす
        /// <summary>
        /// Reports changes to configured units; its args type is separate from the one used by
        /// OpenDetailSettingEvent.
        /// </summary>
        event EventHandler<UnitChangeEventArgs> UnitChangeEvent;       // 構成したユニットに変化があったとき
    }
}
