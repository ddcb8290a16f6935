using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 割込み要求を確認するハンドラです。
    /// </summary>
    public delegate bool InterruptTestHandler(Tuple<uint, ulong, Dictionary<string, string>> request);

    /// <summary>
    /// シンボルIDビルダーのインターフェースです。不要の場合には実装の必要はありません。
    /// An interface of symbol ID builder. There is no need to implement if unnecessary.
    /// </summary>
    public interface IProgramIndexer : IService, IVersionable
    {
        /// <summary>
        /// コアモジュールの初回呼び出し時に実行します。
        /// </summary>
        /// <param name="accessor">アクセッサー</param>
        void InvokeInitialize(IInterruptibleAccessor accessor);

        /// <summary>
        /// 初期化時に実行します。
        /// </summary>
        void OnInitialize();

        /// <summary>
        /// 初回ビルド時に実行します。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="args">変数</param>
        /// <param name="request">初回ビルド時に追加する要素を保持します。(戻り値使用)</param>
        void OnInitialGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request);

        /// <summary>
        /// ビルド時（編集時、ライブラリー更新を含む）に実行します。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="args">変数</param>
        /// <param name="request">編集時に追加する要素を保持します。(戻り値使用)</param>
        void OnGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request);

        /// <summary>
        /// 指標化要求された要素の機器名および機器番号について、検索の準備をする場合に実行
        /// します。
        /// </summary>
        /// <param name="e">指標化要求された要素</param>
        void OnPrepareSearch(List<IIndexable> e);

        /// <summary>
        /// 機器名、機器番号について指標化された要素群により、検索に使用する内部用辞書を
        /// 無効化するのに実行します。
        /// </summary>
        /// <param name="e">要素</param>
        void OnCleanSearch(List<IIndexable> e);

        /// <summary>
        /// 終了時に呼び出されます。
        /// </summary>
        void OnFinalize();

        /// <summary>
        /// Gxwが一時停止することを通知します。
        /// </summary>
        void OnSuspendBeginning();

        /// <summary>
        /// Gxwが一時停止から復帰したことを通知します。
        /// </summary>
        void OnSuspendEnding();

        /// <summary>
        /// アイドル状態であることを通知します。
        /// </summary>
        void OnIdle();

        /// <summary>
        /// ドキュメントが変更されたことを通知します。
        /// </summary>
        void OnIndexableUpdated();
    }
}
