/*
 * Base for language-specific indexers that turn a program into symbols. The host first calls
 * InvokeInitialize, which keeps the accessor, registers OnInterruptTest as its interrupt handler
 * and then runs OnInitialize to fetch the IDeviceServer. InterruptTest and Wait forward to that
 * accessor, so they work only after that call. Derived classes supply OnInitialGenerate and
 * OnGenerate and build symbols with the Create helpers, which return IntPtr.Zero for invalid
 * arguments instead of calling Symbol. DisposeSymbol releases the returned pointers, and the
 * suspend and idle notifications call ReleseLabelMemory.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// プログラムを指標化するクラスです。
    /// 
    /// このクラスは、複数言語で共通に使っている
    /// 一般的な処理をまとめたものです。
    /// このクラスは抽象クラスですので、必ず派生クラスを作成して使用します。
    /// </summary>
    public abstract partial class ProgramIndexer : IProgramIndexer
    {
        /// <summary>
        /// Filled by OnInitialize and exposed through DevServer; it stays null if an override of
        /// OnInitialize does not call the base method.
        /// </summary>
        protected IDeviceServer _devServer;
        protected EntityProvider _provider = new EntityProvider();
        protected readonly uint FinalizeCommand;

        public IDeviceServer DevServer { get { return _devServer; } }

        /// <summary>
        /// Set only by InvokeInitialize and read by Accessor, InterruptTest and Wait, so it is null
        /// before that call.
        /// </summary>
        private IInterruptibleAccessor _accessor;
        protected IInterruptibleAccessor Accessor { get { return _accessor; } }

        /// <summary>
        /// Returned by the IVersionable properties below; being protected, a derived class can
        /// assign its own values.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new AppEnvironment.Managed.Version(-1, -1, -1, -1);

        public AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }
        public AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }
        public AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        /// <summary>
        /// The accessor is stored and the handler registered before OnInitialize runs, so an
        /// override of OnInitialize can already call InterruptTest or Wait. A null accessor throws
        /// NullReferenceException at SetInterruptTestHandler, before OnInitialize is reached.
        /// </summary>
        public void InvokeInitialize(IInterruptibleAccessor accessor)
        {
            _accessor = accessor;
            _accessor.SetInterruptTestHandler(OnInterruptTest);
            OnInitialize();
        }

        /// <summary>
        /// 割込み要求確認処理、
        /// </summary>
        protected void InterruptTest()
        {
            // Forwards to the accessor stored by InvokeInitialize, and that accessor decides what
            // an interrupt request leads to.
            _accessor.InterruptTest();
        }

        /// <summary>
        /// 指定の時間だけ待機する
        /// </summary>
        /// <param name="milliSecod"></param>
        protected void Wait(uint milliSecod)
        {
            _accessor.Wait(milliSecod);
        }

        public virtual void OnInitialize()
        {
            // Builds a new ServiceProvider on each call and asks it for the IDeviceServer, so
            // calling OnInitialize again replaces _devServer.
            var provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            provider.ProvideService<IDeviceServer>(out _devServer);
        }

        /// <summary>
        /// 初回ビルド時に実行します。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="args">変数</param>
        /// <param name="request">初回ビルド時に追加する要素を保持します。(戻り値使用)</param>
        public abstract void OnInitialGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request);

        /// <summary>
        /// ビルド時（編集時、ライブラリー更新を含む）に実行します。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="args">変数</param>
        /// <param name="request">編集時に追加する要素を保持します。(戻り値使用)</param>
        public abstract void OnGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request);

        /// <summary>
        /// 指標化要求された要素の機器名および機器番号について、検索の準備をする場合に実行
        /// します。
        /// </summary>
        /// <param name="e">指標化要求された要素</param>
        public virtual void OnPrepareSearch(List<IIndexable> e)
        {
        }

        /// <summary>
        /// 機器名、機器番号について指標化された要素群により、検索に使用する内部用辞書を
        /// 無効化するのに実行します。
        /// </summary>
        /// <param name="e">要素</param>
        public virtual void OnCleanSearch(List<IIndexable> e)
        {
        }

        /// <summary>
        /// 終了時に呼び出されます。
        /// </summary>
        public virtual void OnFinalize()
        {
        }

        /// <summary>
        /// 割り込み要求確認です。
        /// </summary>
        /// <param name="request">要求</param>
        /// <returns>割り込みする場合にはtrue,しない場合にはfalse。</returns>
        protected virtual bool OnInterruptTest(Tuple<uint, ulong, Dictionary<string, string>> request)
        {
            // The base never requests an interrupt; a derived class overrides this to return true
            // for requests it wants to stop on. The request tuple has the same shape as
            // InterruptException.Request.
            return false;
        }

        /// <summary>
        /// Gxwが一時停止することを通知します。
        /// </summary>
        public virtual void OnSuspendBeginning()
        {
            // Label memory is released before the host suspends, and OnSuspendEnding does nothing
            // to restore it.
            ReleseLabelMemory();
        }

        /// <summary>
        /// Gxwが一時停止から復帰したことを通知します。
        /// </summary>
        public virtual void OnSuspendEnding()
        {
        }

        /// <summary>
        /// アイドル状態であることを通知します。
        /// </summary>
        public virtual void OnIdle()
        {
            // Idle time releases label memory the same way a suspend does.
            ReleseLabelMemory();
        }

        public virtual void OnIndexableUpdated()
        {
        }

        /// <summary>
        /// 機器シンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <param name="faceName">フェース名</param>
        /// <param name="usedType">種別 configファイルのSymbol usedTypeのconpathにある列挙値を指定します</param>
        /// <param name="range">領域</param>
        /// <param name="accessType">アクセス種別 configファイルのSymbol accessTypeのconpathにある列挙値を指定します</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateDevice(string symbolName, ulong elemId, string position, string faceName, int usedType, int range = 1, int accessType = 0)
        {
            // Rejects a blank name, position or face name, element ID 0, a usedType outside 0 to 3
            // and a range below 1. For example, usedType 4 or range 0 returns IntPtr.Zero without
            // calling Symbol, while accessType is passed on unchecked.
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position)
                || string.IsNullOrWhiteSpace(faceName)
                || 0 > usedType || 4 <= usedType
                || 1 > range)
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateDevice(symbolName, elemId, position, faceName, usedType, range, accessType);
        }

        /// <summary>
        /// グローバルラベルシンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <param name="faceName">フェース名</param>
        /// <param name="usedType">種別 configファイルのSymbol usedTypeのconpathにある列挙値を指定します</param>
        /// <param name="range">領域</param>
        /// <param name="bitIndex">ワードデバイスのビット指定のbit番号</param>
        /// <param name="accessType">アクセス種別 configファイルのSymbol accessTypeのconpathにある列挙値を指定します</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateGlobalLabel(string symbolName, ulong elemId, string position, string faceName, int usedType = 0, int range = 1, int bitIndex = -1, int accessType = 0)
        {
            // Same checks as CreateDevice. bitIndex, which defaults to -1, and accessType are not
            // checked and go to Symbol as given.
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position)
                || string.IsNullOrWhiteSpace(faceName)
                || 0 > usedType || 4 <= usedType
                || 1 > range)
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateGlobalLabel(symbolName, elemId, position, faceName, usedType, range, bitIndex, accessType);
        }

        /// <summary>
        /// ローカルラベルシンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <param name="faceName">フェース名</param>
        /// <param name="usedType">種別 configファイルのSymbol usedTypeのconpathにある列挙値を指定します</param>
        /// <param name="range">領域</param>
        /// <param name="bitIndex">ワードデバイスのビット指定のbit番号</param>
        /// <param name="accessType">アクセス種別 configファイルのSymbol accessTypeのconpathにある列挙値を指定します</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateLocalLabel(string symbolName, ulong elemId, string position, string faceName, int usedType = 0, int range = 1, int bitIndex = -1, int accessType = 0)
        {
            // Same validation as CreateGlobalLabel; only the Symbol factory that is called
            // differs.
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position)
                || string.IsNullOrWhiteSpace(faceName)
                || 0 > usedType || 4 <= usedType
                || 1 > range)
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateLocalLabel(symbolName, elemId, position, faceName, usedType, range, bitIndex, accessType);
        }

        /// <summary>
        /// 文字列シンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateStringConstant(string symbolName, ulong elemId, string position)
        {
            // Constants, instructions and functions need only a non-blank name and position and a
            // non-zero element ID, since there is no face name, usedType or range to check.
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position))
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateStringConstant(symbolName, elemId, position);
        }

        /// <summary>
        /// 数値シンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateNumericConstant(string symbolName, ulong elemId, string position)
        {
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position))
            {
                return IntPtr.Zero;
            }

            // The returned pointer, like those of the other Create helpers, is the kind
            // DisposeSymbol releases through Symbol.DeleteSymbol.
            return Symbol.CreateNumericConstant(symbolName, elemId, position);
        }

        /// <summary>
        /// 命令シンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateInstruction(string symbolName, ulong elemId, string position)
        {
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position))
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateInstruction(symbolName, elemId, position);
        }

        /// <summary>
        /// 関数シンボルを生成します。
        /// </summary>
        /// <param name="symbolName">シンボル名</param>
        /// <param name="elemId">要素ID</param>
        /// <param name="position">シンボルソース位置</param>
        /// <returns>シンボルインスタンスポインタ</returns>
        protected IntPtr CreateFunction(string symbolName, ulong elemId, string position)
        {
            if (string.IsNullOrWhiteSpace(symbolName)
                || 0 == elemId
                || string.IsNullOrWhiteSpace(position))
            {
                return IntPtr.Zero;
            }

            return Symbol.CreateFunction(symbolName, elemId, position);
        }

        /// <summary>
        /// シンボルを破棄します。
        /// </summary>
        /// <param name="ptr">シンボルインスタンスポインタ</param>
        protected void DisposeSymbol(IntPtr ptr)
        {
            // Skipping IntPtr.Zero lets the result of a rejected Create call be passed in
            // directly, without a check by the caller.
            if (IntPtr.Zero != ptr)
            {
                Symbol.DeleteSymbol(ptr);
            }
        }
    }
}
