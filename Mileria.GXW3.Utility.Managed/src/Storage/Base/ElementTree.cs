/*
 * Keeps lazily built, lock-guarded caches of the program, function block and function POUs,
 * structures, global labels, local-label definitions and the multi-comment setting that an
 * EntityProvider holds for one root name, and answers name and element-id lookups from them. Each
 * getter builds its cache from the provider on first use under _lock, and the OnXxx signal
 * handlers drop the affected caches so the next getter call rebuilds them. An Updating signal
 * clears the shared _enable flag. Until an Updated signal sets it again, every getter rebuilds on
 * each call and hands out array copies instead of the cached arrays. Name lookups use upper-cased
 * keys, so they ignore case as GXW3CultureInfo.CurrentCulture defines it.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

    internal partial class ElementTree: ITree, IDisposable {
        private bool _disposed;
        /// <summary>
        /// Guards every cache field below. All public getters and signal handlers take it, while
        /// the private _Clear and _Create helpers rely on their caller already holding it.
        /// </summary>
        private object _lock;
        /// <summary>
        /// Root name passed to EntityProvider for every FindRoot, FindElements and FindFirstElement
        /// query in this class.
        /// </summary>
        private string _name;
        private EntityProvider _provider;
        /// <summary>
        /// Shared by all element kinds: it is false from any Updating signal until the next Updated
        /// signal, and during that time getters rebuild on every call. It is a plain flag, not a
        /// count, so one Updated re-enables caching even after several Updating calls.
        /// </summary>
        private bool _enable;
        /// <summary>
        /// Resolved once in the constructor; neither Clear nor any signal handler refreshes it.
        /// </summary>
        private IRoot _root;
        private IPrgPou[] _prgPous;
        private IFbPou[] _fbPous;
        private IFunPou[] _funPous;
        private IStructureData[] _strcs;
        private IGlobalLabel[] _glvs;
        private IMultiCommentSetting _setting;
        /// <summary>
        /// Name dictionaries keyed by the element name upper-cased with
        /// GXW3CultureInfo.CurrentCulture; each is always rebuilt together with its matching array.
        /// </summary>
        private Dictionary<string, IPrgPou> _prgDic;
        private Dictionary<string, IFbPou> _fbDic;
        private Dictionary<string, IFunPou> _funDic;
        private Dictionary<string, IStructureData> _strcDic;
        /// <summary>
        /// Maps each label-base element's own ElemId to that element.
        /// </summary>
        private Dictionary<UInt64, ILabelBase> _eId2LabelDic;
        /// <summary>
        /// Keyed by the ElemId of the local label's parent POU, so it holds at most one local-label
        /// element per POU.
        /// </summary>
        private Dictionary<UInt64, ILocalLabel> _pouId2LocLabelDic;

        /// <summary>
        /// Starts as an empty list; only explicit disposal sets it to null.
        /// </summary>
        public List<UInt64> SlotIds { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementTree(string szRootName) {
            _lock = new object();
            _enable = true;
            _name = szRootName;
            // The provider is created here and owned by this instance, and Dispose disposes it;
            // the root lookup on the next line depends on it.
            _provider = new EntityProvider(_name);
            _root = _provider.FindRoot(_name);
            SlotIds = new List<UInt64>();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ElementTree() {
            // Finalizer path: SlotIds is left as it is, but the root is released and the provider
            // disposed.
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // Once Dispose(true) has run, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) {
            // Any call after the first is a no-op because _disposed is set at the end.
            if (!_disposed) {
                if (disposing) {
                    // Only the explicit path touches SlotIds; the cache fields are not cleared by
                    // disposal.
                    SlotIds = null;
                }
                _root = null;

                // Runs on both the explicit and the finalizer path.
                _provider.Dispose();
            }
            _disposed = true;
        }

        /// <summary>
        /// 全ての内部キャッシュをクリアする
        /// </summary>
        /// <returns></returns>
        public bool Clear() {
            // Nulls every cache so that each getter rebuilds on its next call. _root and _enable
            // are kept, and the method always returns true.
            lock (_lock) {
                _prgPous = null;
                _fbPous = null;
                _funPous = null;
                _strcs = null;
                _glvs = null;
                _setting = null;
                _prgDic = null;
                _fbDic = null;
                _funDic = null;
                _strcDic = null;
                _eId2LabelDic = null;

                _pouId2LocLabelDic = null;
            }
            return true;
        }

        /// <summary>
        /// PRGのキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IPrgPou e) {
            // The parameter is not read; the overload only selects which caches to drop. The
            // POU-to-local-label map goes too, because its keys are POU element ids.
            _prgPous = null;
            _prgDic = null;

            _pouId2LocLabelDic = null;
        }

        /// <summary>
        /// FBのキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IFbPou e) {
            // Same as the PRG overload, applied to the function block caches.
            _fbPous = null;
            _fbDic = null;

            _pouId2LocLabelDic = null;
        }

        /// <summary>
        /// FUNのキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IFunPou e) {
            // Same as the PRG overload, applied to the function caches.
            _funPous = null;
            _funDic = null;

            _pouId2LocLabelDic = null;
        }

        /// <summary>
        /// グローバルラベルのキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IGlobalLabel e) {
            // Drops the global label array and the id-to-label map; global labels have no name
            // dictionary here.
            _glvs = null;
            _eId2LabelDic = null;
        }

        /// <summary>
        /// 構造体のキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IStructureData e) {
            // A structure change also drops the id-to-label map.
            _strcs = null;
            _strcDic = null;
            _eId2LabelDic = null;
        }

        /// <summary>
        /// ラベル定義体のキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(ILocalLabel e) {
            // A local-label change invalidates both the POU-keyed local-label map and the
            // id-to-label map.
            _pouId2LocLabelDic = null;
            _eId2LabelDic = null;
        }

        /// <summary>
        /// 複文コメントのキャッシュのクリア
        /// </summary>
        /// <param name="e"></param>
        private void _Clear(IMultiCommentSetting e) {
            // The next GetMultiCommentSetting call queries the provider again.
            _setting = null;
        }

        /// <summary>
        /// POU作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouCreated(IPrgPou e, SignalArgs args) {
            lock (_lock) {
                // Created, Deleting, Updating and Updated handlers all drop the same caches for a
                // kind; only Updating and Updated also change _enable.
                _Clear(e);
            }
            // Always returns true; the result carries no status.
            return true;
        }

        /// <summary>
        /// POU作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouCreated(IFbPou e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouCreated(IFunPou e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouDeleting(IPrgPou e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouDeleting(IFbPou e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouDeleting(IFunPou e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdating(IPrgPou e, SignalArgs args) {
            lock (_lock) {
                // Switches every getter, for all element kinds and not only PRG POUs, into
                // rebuild-and-copy mode until an Updated handler runs.
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdating(IFbPou e, SignalArgs args) {
            lock (_lock) {
                // Same update protocol as the PRG overload.
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdating(IFunPou e, SignalArgs args) {
            lock (_lock) {
                // Same update protocol as the PRG overload.
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdated(IPrgPou e, SignalArgs args) {
            lock (_lock) {
                // Re-enables caching and clears again, so the next read builds from the finished
                // state instead of keeping the last snapshot taken during the update.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdated(IFbPou e, SignalArgs args) {
            lock (_lock) {
                // Same completion protocol as the PRG overload.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// POU更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnPouUpdated(IFunPou e, SignalArgs args) {
            lock (_lock) {
                // Same completion protocol as the PRG overload.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseCreated(IGlobalLabel e, SignalArgs args) {
            lock (_lock) {
                // Creation and deletion only invalidate; they leave _enable unchanged.
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseCreated(IStructureData e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体作成
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseCreated(ILocalLabel e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseDeleting(IGlobalLabel e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseDeleting(IStructureData e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体削除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseDeleting(ILocalLabel e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdating(IGlobalLabel e, SignalArgs args) {
            lock (_lock) {
                // Label updates use the same shared _enable flag as POU updates, so they also put
                // the POU getters into rebuild mode.
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdating(IStructureData e, SignalArgs args) {
            lock (_lock) {
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdating(ILocalLabel e, SignalArgs args) {
            lock (_lock) {
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdated(IGlobalLabel e, SignalArgs args) {
            lock (_lock) {
                // Re-enables caching for every kind and drops the global label caches built during
                // the update.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdated(IStructureData e, SignalArgs args) {
            lock (_lock) {
                // Re-enables caching and drops the structure caches and the id-to-label map built
                // during the update.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// ラベル定義体更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnLabelBaseUpdated(ILocalLabel e, SignalArgs args) {
            lock (_lock) {
                // Re-enables caching and drops both label maps built during the update.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// 複文コメント作成完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnMultiCommentSettingCreated(IMultiCommentSetting e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// 複文コメントの削除確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnMultiCommentSettingDeleting(IMultiCommentSetting e, SignalArgs args) {
            lock (_lock) {
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// 複文コメントの更新確認
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnMultiCommentSettingUpdating(IMultiCommentSetting e, SignalArgs args) {
            lock (_lock) {
                // Multi-comment updates also switch all getters into rebuild mode.
                _enable = false;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// 複文コメントの更新完了
        /// </summary>
        /// <param name="e"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public bool OnMultiCommentSettingUpdated(IMultiCommentSetting e, SignalArgs args) {
            lock (_lock) {
                // Re-enables caching, and the next GetMultiCommentSetting call fetches the setting
                // again.
                _enable = true;
                _Clear(e);
            }
            return true;
        }

        /// <summary>
        /// _prgPous,_prgDicの作成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <param name="pous"></param>
        /// <param name="dic"></param>
        private void _CreatePous<T>(uint type, out T[] pous, out Dictionary<string, T> dic) where T: IPou {
            // Queries all elements of the given type code under _name, using the same arguments as
            // the other builders.
            var lt = _provider.FindElements(type, _name, true);
            // A null result yields an empty array and an empty dictionary rather than null, so the
            // cache is never null after a build.
            if (lt != null) {
                pous = lt.Select(e => {
                    // The cast throws InvalidCastException if the provider returns an element that
                    // is not a T.
                    return (T)e;
                }).ToArray();
                // Keys are upper-cased names. ToDictionary throws ArgumentException on a duplicate
                // key; for example, "Main" and "MAIN" both become "MAIN".
                dic = lt.ToDictionary(e => {
                    return e.Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                }, e => {
                    return (T)e;
                });
            }
            else {
                pous = new T[] { };
                dic = new Dictionary<string, T>();
            }
        }

        /// <summary>
        /// _strcsの作成
        /// </summary>
        private void _CreateStructData() {
            // Same pattern as _CreatePous, fixed to the StructureData type code and writing the
            // fields directly.
            var lt = _provider.FindElements(Types.StructureData, _name, true);
            if (lt != null) {
                _strcs = lt.Select(e => {
                    return (IStructureData)e;
                }).ToArray();
                _strcDic = lt.ToDictionary(e => {
                    return e.Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                }, e => {
                    return (IStructureData)e;
                });
            }
            else {
                _strcs = new IStructureData[] { };
                _strcDic = new Dictionary<string, IStructureData>();
            }
        }

        /// <summary>
        /// _glvsの作成
        /// </summary>
        private void _CreateGlobalLabels() {
            // Only an array is built, because global labels have no name lookup here.
            var lt = _provider.FindElements(Types.GlobalLabel, _name, true);
            if (lt != null) {
                _glvs = lt.Select(e => {
                    return (IGlobalLabel)e;
                }).ToArray();
            }
            else {
                _glvs = new IGlobalLabel[] { };
            }
        }

        /// <summary>
        /// _pouId2LocLabelDicの作成
        /// </summary>
        private void _CreatePouId2LocLabel() {
            var lt = _provider.FindElements(Types.LocalLabel, _name, true);
            if (lt != null) {
                // Keys are the parent POU's ElemId, so two local-label elements under the same
                // parent would make ToDictionary throw.
                _pouId2LocLabelDic = lt.ToDictionary(e => {
                    return e.Parent.ElemId;
                }, e => {
                    return (ILocalLabel)e;
                });
            }
            else {
                _pouId2LocLabelDic = new Dictionary<ulong, ILocalLabel>();
            }
        }

        /// <summary>
        /// _eId2LabelDicの作成
        /// </summary>
        private void _CreateEId2LabelDic() {
            var lt = _provider.FindElements(Types.LabelBase, _name, true);
            if (lt != null) {
                // Keyed by the label element's own ElemId rather than by its parent's.
                _eId2LabelDic = lt.ToDictionary(e => {
                    return e.ElemId;
                }, e => {
                    return (ILabelBase)e;
                });
            }
            else {
                _eId2LabelDic = new Dictionary<ulong, ILabelBase>();
            }
        }

        /// <summary>
        /// ルートノードを返す
        /// </summary>
        /// <returns></returns>
        public IRoot GetRoot() {
            // Returns null after disposal.
            return _root;
        }

        /// <summary>
        /// PRGPouリストを取得する
        /// </summary>
        /// <returns></returns>
        public IPrgPou[] GetPrgPous() {
            lock (_lock) {
                var type = Types.PrgPou;
                // Builds on first use or after invalidation, and again on every call while an
                // update is in progress.
                if ((_prgPous == null) || (_enable == false)) {
                    _CreatePous(type, out _prgPous, out _prgDic);
                }
                // Outside updates, callers share the cached array, so any write to it changes the
                // cache. While an update is in progress, they get a shallow copy of the freshly
                // built array instead.
                if (_enable) {
                    return _prgPous;
                }
                else {
                    return (IPrgPou[])_prgPous.Clone();
                }
            }
        }

        /// <summary>
        /// FBPouリストを取得する
        /// </summary>
        /// <returns></returns>
        public IFbPou[] GetFbPous() {
            lock (_lock) {
                var type = Types.FbPou;
                // Same caching and copy rule as GetPrgPous.
                if ((_fbPous == null) || (_enable == false)) {
                    _CreatePous(type, out _fbPous, out _fbDic);
                }
                if (_enable) {
                    return _fbPous;
                }
                else {
                    return (IFbPou[])_fbPous.Clone();
                }
            }
        }

        /// <summary>
        /// FUNPouリストを取得する
        /// </summary>
        /// <returns></returns>
        public IFunPou[] GetFunPous() {
            lock (_lock) {
                var type = Types.FunPou;
                // Same caching and copy rule as GetPrgPous.
                if ((_funPous == null) || (_enable == false)) {
                    _CreatePous(type, out _funPous, out _funDic);
                }
                if (_enable) {
                    return _funPous;
                }
                else {
                    return (IFunPou[])_funPous.Clone();
                }
            }
        }

        /// <summary>
        /// PRGPou を取得する
        /// </summary>
        /// <returns></returns>
        public IPrgPou GetPrgPou(string name) {
            lock (_lock) {
                var type = Types.PrgPou;
                // Checks the dictionary rather than the array; since the two are built together,
                // either can trigger the rebuild.
                if ((_prgDic == null) || (_enable == false)) {
                    _CreatePous(type, out _prgPous, out _prgDic);
                }

                IPrgPou node;
                // The name is upper-cased like the keys, so "main" finds a POU named "Main". A
                // null name throws, and a missing name leaves node null.
                _prgDic.TryGetValue(name.ToUpper(GXW3CultureInfo.CurrentCulture), out node);

                return node;
            }
        }

        /// <summary>
        /// FBPouを取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IFbPou GetFbPou(string name) {
            lock (_lock) {
                var type = Types.FbPou;
                // Same caching rule as GetPrgPou, on the function block dictionary.
                if ((_fbDic == null) || (_enable == false)) {
                    _CreatePous(type, out _fbPous, out _fbDic);
                }
                IFbPou node;
                // Case-insensitive lookup; returns null when no function block has this name.
                _fbDic.TryGetValue(name.ToUpper(GXW3CultureInfo.CurrentCulture), out node);

                return node;
            }
        }

        /// <summary>
        /// FUNPou を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IFunPou GetFunPou(string name) {
            lock (_lock) {
                var type = Types.FunPou;
                // Same caching rule as GetPrgPou, on the function dictionary.
                if ((_funDic == null) || (_enable == false)) {
                    _CreatePous(type, out _funPous, out _funDic);
                }

                IFunPou node;
                // Case-insensitive lookup; returns null when no function has this name.
                _funDic.TryGetValue(name.ToUpper(GXW3CultureInfo.CurrentCulture), out node);

                return node;
            }
        }

        /// <summary>
        /// 構造体の一覧を取得する
        /// </summary>
        /// <returns></returns>
        public IStructureData[] GetStructData() {
            lock (_lock) {
                // Same caching and copy rule as the POU list getters.
                if ((_strcs == null) || (_enable == false)) {
                    _CreateStructData();
                }
                if (_enable) {
                    return _strcs;
                }
                else {
                    return (IStructureData[])_strcs.Clone();
                }
            }
        }

        /// <summary>
        /// グローバルラベルの一覧を取得する
        /// </summary>
        /// <returns></returns>
        public IGlobalLabel[] GetGlobalLabels() {
            lock (_lock) {
                // Same caching and copy rule as the POU list getters.
                if ((_glvs == null) || (_enable == false)) {
                    _CreateGlobalLabels();
                }
                if (_enable) {
                    return _glvs;
                }
                else {
                    return (IGlobalLabel[])_glvs.Clone();
                }
            }
        }

        /// <summary>
        /// 構造体を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IStructureData GetStructData(string name) {
            lock (_lock) {
                // Rebuilds both the structure array and the structure dictionary.
                if ((_strcDic == null) || (_enable == false)) {
                    _CreateStructData();
                }
                IStructureData node;
                // Case-insensitive lookup; returns null for an unknown structure name.
                _strcDic.TryGetValue(name.ToUpper(GXW3CultureInfo.CurrentCulture), out node);
                return node;
            }
        }

        /// <summary>
        /// 複文コメント設定を取得
        /// </summary>
        /// <returns></returns>
        public IMultiCommentSetting GetMultiCommentSetting() {
            lock (_lock) {
                // A missing setting is never cached: if the provider has no such element, or it is
                // not an IMultiCommentSetting, _setting stays null and every call queries again.
                if ((_setting == null) || (_enable == false)) {
                    var elt = _provider.FindFirstElement(Types.MultiCommentSetting, _name, true);
                    _setting = elt as IMultiCommentSetting;
                }
                return _setting;
            }
        }

        /// <summary>
        /// ラベルベースの取得
        /// </summary>
        /// <returns></returns>
        public ILabelBase GetLabelBase(UInt64 id) {
            ILabelBase ret = null;
            lock (_lock) {
                // Rebuilds the id map when needed; TryGetValue leaves ret null for an unknown id.
                if ((_eId2LabelDic == null) || (_enable == false)) {
                    _CreateEId2LabelDic();
                }
                _eId2LabelDic.TryGetValue(id, out ret);
            }
            return ret;
        }

        /// <summary>
        /// ファンクション・ファンクションブロックのヘッダ親アイテムのIDを返す。
        /// </summary>
        /// <param name="fb">該当の親アイテムのエレメント</param>
        /// <returns></returns>
        public Mileria.GXW3.Domain.Managed.Lang.Id HeaderId(IElement fb) {
            Mileria.GXW3.Domain.Managed.Lang.Id ret = null;
            lock (_lock) {
                // Shares the POU-keyed local-label map with the other header lookups below.
                if ((_pouId2LocLabelDic == null) || (_enable == false)) {
                    _CreatePouId2LocLabel();
                }
                ILocalLabel label;
                // fb.ElemId is the POU's element id, and the result wraps the local label's own
                // ElemId; for example, a POU with ElemId 10 whose local label has ElemId 42 yields
                // PouId(42). A null fb throws.
                _pouId2LocLabelDic.TryGetValue(fb.ElemId, out label);
                // Returns null when the POU has no local-label element.
                if (label != null) {
                    ret = new PouId(label.ElemId);
                }
            }
            return ret;
        }

        /// <summary>
        /// ファンクション・ファンクションブロックのヘッダ親アイテムのIDを返す。
        /// </summary>
        /// <param name="pouId">該当の子アイテムのポウID</param>
        /// <returns></returns>
        public Mileria.GXW3.Domain.Managed.Lang.Id HeaderId(Mileria.GXW3.Domain.Managed.Lang.Id pouId) {
            Mileria.GXW3.Domain.Managed.Lang.Id ret = null;
            lock (_lock) {
                if ((_pouId2LocLabelDic == null) || (_enable == false)) {
                    _CreatePouId2LocLabel();
                }
                ILocalLabel label;
                // The Id must be a PouId; any other Id subtype makes the cast throw
                // InvalidCastException.
                _pouId2LocLabelDic.TryGetValue(((PouId)pouId).ElementId, out label);
                if (label != null) {
                    ret = new PouId(label.ElemId);
                }
            }
            return ret;
        }

        /// <summary>
        /// ファンクション・ファンクションブロックのヘッダ親アイテムの名前を返す。
        /// </summary>
        /// <param name="elementId">該当の親アイテムのエレメントID</param>
        /// <returns></returns>
        public String GetName(Mileria.GXW3.Domain.Managed.Lang.Id elementId) {
            string ret = null;
            lock (_lock) {
                if ((_pouId2LocLabelDic == null) || (_enable == false)) {
                    _CreatePouId2LocLabel();
                }
                ILocalLabel label;
                // Looks up by the POU's element id and returns the parent POU's name as stored,
                // not upper-cased.
                _pouId2LocLabelDic.TryGetValue(((PouId)elementId).ElementId, out label);
                if (label != null) {
                    // Returns null when the POU has no local-label element.
                    ret = label.Parent.Name;
                }
            }
            return ret;
        }

        /// <summary>
        /// ファンクションブロックのタイトルを返す。
        /// </summary>
        /// <param name="elementId">該当の親アイテムのエレメントID</param>
        /// <returns></returns>
        public string GetTitle(Mileria.GXW3.Domain.Managed.Lang.Id elementId) {
            string ret = null;
            lock (_lock) {
                if ((_pouId2LocLabelDic == null) || (_enable == false)) {
                    _CreatePouId2LocLabel();
                }
                ILocalLabel label;
                // Like GetName, the Id must be a PouId holding the POU's element id.
                _pouId2LocLabelDic.TryGetValue(((PouId)elementId).ElementId, out label);
                if (label != null) {
                    // Only a function block parent yields a title; a POU of another kind gives
                    // null even when it has a local label.
                    var fb = label.Parent as IFbPou;
                    if (fb != null) {
                        ret = fb.Title;
                    }
                }
            }
            return ret;
        }
    }
}
