/*
 * Keeps one shared instance that holds the ladder models, grid position converters, view
 * properties and view models of every open program body, and counts open views per body. Each Open
 * call looks up or creates the body's LadderModel and GridPosConverter, then the body's shared
 * LadderViewModelProperty. It then reuses or creates the view model for the view id, with a
 * different subclass per variant, and records that view id under the body. The matching Close call
 * releases one view. When the body's last view goes, the model is optionally committed, then
 * closed, finalized and dropped. Other methods broadcast options, column widths, row-height events
 * and mode changes to the registered view models.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// シーケンス変換コア
    /// </summary>
    internal class ModelManager
    {
        /// <summary>
        /// モデルマネージャのインスタンス
        /// </summary>
        private static ModelManager m_modelManager;

        /// <summary>
        /// シーケンスモデル辞書
        /// </summary>
        private Dictionary<ulong, Tuple<LadderModel, GridPosConverter>> m_bodyIdToLadderModelDictionary = new Dictionary<ulong, Tuple<LadderModel,GridPosConverter>>();

        /// <summary>
        /// ラダービューモデルプロパティ辞書
        /// </summary>
        private Dictionary<ulong, LadderViewModelProperty> m_bodyIdToLadderViewModelPropertyDictionary = new Dictionary<ulong, LadderViewModelProperty>();

        /// <summary>
        /// ラダービュー辞書
        /// </summary>
        private Dictionary<Id, LadderViewModel> m_viewIdToViewModelDictionary = new Dictionary<Id, LadderViewModel>();

        /// <summary>
        /// ビュー辞書
        /// </summary>
        private Dictionary<ulong, HashSet<Id>> m_viewModelToLadderModelDictionary = new Dictionary<ulong, HashSet<Id>>();

        /// <summary>
        /// Being internal, other instances besides the one from GetModelManager can be created
        /// within the assembly, each with its own empty dictionaries.
        /// </summary>
        internal ModelManager()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static ModelManager GetModelManager()
        {
            if (m_modelManager == null)
            {
                m_modelManager = new ModelManager();
            }

            return m_modelManager;
        }

        /// <summary>
        /// Opens view viewId on body bodyId for editing. firstOpen only reaches the LadderModel
        /// constructor when the body is not yet open. An already registered viewId reuses its view
        /// model, whatever its subclass, and does not repeat RegistrationCallBack.
        /// </summary>
        internal virtual void OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            LadderModel ladderModel = null;
            GridPosConverter converter = null;

            // Runs first because the model and converter it yields are needed to build the view
            // model.
            _OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

            LadderViewModelProperty ladderViewModelProperty = null;

            _OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

            LadderViewModel viewModel = null;

            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                viewModel = m_viewIdToViewModelDictionary[viewId];
            }
            else
            {
                // A new view shares the body's model, converter and property object with all other
                // views of that body.
                viewModel = new LadderViewModel(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);

                m_viewIdToViewModelDictionary.Add(viewId, viewModel);

                // Called once per view model, right after registration; _CloseModel reverses it
                // with DeleteCallBack.
                viewModel.RegistrationCallBack();
            }

            // Adds the view to the body's set, which _CloseModel counts down to decide when the
            // body itself is released.
            _OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
        }

        /// <summary>
        /// Same sequence as OpenModel, but it builds a LadderViewModelPrint. It also records a
        /// print checkpoint on the model, which CloseModelPrint later returns to with UndoForPrint.
        /// </summary>
        internal void OpenModelPrint(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            LadderModel ladderModel = null;
            GridPosConverter converter = null;

            _OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

            if (m_bodyIdToLadderModelDictionary.ContainsKey(bodyId))
            {//印刷対象となるシーケンスモデルの編集情報を保存する
                // The checkpoint is taken on each print open of the body, not only when the model
                // was newly created.
                m_bodyIdToLadderModelDictionary[bodyId].Item1.CreateCheckpointForPrint();
            }

            LadderViewModelProperty ladderViewModelProperty = null;

            _OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

            LadderViewModel viewModel = null;

            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                viewModel = m_viewIdToViewModelDictionary[viewId];
            }
            else
            {
                viewModel = new LadderViewModelPrint(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);

                m_viewIdToViewModelDictionary.Add(viewId, viewModel);

                viewModel.RegistrationCallBack();
            }

            _OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
        }

        /// <summary>
        /// Same sequence as OpenModel, building a LadderViewModelMultiExport for a new view id and
        /// taking no print checkpoint.
        /// </summary>
        internal void OpenModelMultiExport(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            LadderModel ladderModel = null;
            GridPosConverter converter = null;

            _OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

            LadderViewModelProperty ladderViewModelProperty = null;

            _OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

            LadderViewModel viewModel = null;

            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                viewModel = m_viewIdToViewModelDictionary[viewId];
            }
            else
            {
                viewModel = new LadderViewModelMultiExport(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);

                m_viewIdToViewModelDictionary.Add(viewId, viewModel);

                viewModel.RegistrationCallBack();
            }

            _OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
        }

        /// <summary>
        /// Same sequence as OpenModel, building a LadderViewModelImageClip for a new view id.
        /// </summary>
        internal void OpenModelImageClip(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            LadderModel ladderModel = null;
            GridPosConverter converter = null;

            _OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

            LadderViewModelProperty ladderViewModelProperty = null;

            _OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

            LadderViewModel viewModel = null;

            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                viewModel = m_viewIdToViewModelDictionary[viewId];
            }
            else
            {
                viewModel = new LadderViewModelImageClip(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);

                m_viewIdToViewModelDictionary.Add(viewId, viewModel);

                viewModel.RegistrationCallBack();
            }

            _OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
        }

        /// <summary>
        /// Same sequence as OpenModel, building a LadderViewModelWatchRegister for a new view id.
        /// </summary>
        internal void OpenModelWatchRegister(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            LadderModel ladderModel = null;
            GridPosConverter converter = null;

            _OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

            LadderViewModelProperty ladderViewModelProperty = null;

            _OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

            LadderViewModel viewModel = null;

            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                viewModel = m_viewIdToViewModelDictionary[viewId];
            }
            else
            {
                viewModel = new LadderViewModelWatchRegister(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);

                m_viewIdToViewModelDictionary.Add(viewId, viewModel);

                viewModel.RegistrationCallBack();
            }

            _OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
        }

        /// <summary>
        /// Returns the body's cached model and converter through the ref parameters. If the body is
        /// not yet open, it creates and caches both together as one tuple, so they are always added
        /// and removed as a pair.
        /// </summary>
        internal virtual void _OpenModel_Sub_BodyIdToLadderModel(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen, ref LadderModel ladderModel, ref GridPosConverter converter)
        {
            if (m_bodyIdToLadderModelDictionary.ContainsKey(bodyId))
            {
                ladderModel = m_bodyIdToLadderModelDictionary[bodyId].Item1;
                converter = m_bodyIdToLadderModelDictionary[bodyId].Item2;
            }
            else
            {
                ladderModel = new LadderModel(bodyId, platformAdapter, firstOpen);
                converter = new GridPosConverter(ladderModel, bodyId, platformAdapter);
                m_bodyIdToLadderModelDictionary.Add(bodyId, Tuple.Create(ladderModel, converter));
            }
            // Runs on every open, so the shared converter's print setting follows the adapter of
            // the latest opener. A PlatformAdapterPrint turns print mode on with the model's end
            // block id; any other adapter turns it off.
            converter.SetPrintConfig(platformAdapter is PlatformAdapterPrint, ladderModel.GetEndBlockId());
        }

        /// <summary>
        /// Returns the body's shared property. On first use it creates an empty one, with both
        /// visibilities false and no text extent calculator; it is removed again when the body's
        /// last view closes.
        /// </summary>
        private void _OpenModel_Sub_BodyIdToLadderViewModelProperty(ulong bodyId, ref LadderViewModelProperty ladderViewModelProperty)
        {
            if (m_bodyIdToLadderViewModelPropertyDictionary.ContainsKey(bodyId))
            {
                ladderViewModelProperty = m_bodyIdToLadderViewModelPropertyDictionary[bodyId];
            }
            else
            {
                ladderViewModelProperty = new LadderViewModelProperty();
                m_bodyIdToLadderViewModelPropertyDictionary.Add(bodyId, ladderViewModelProperty);
            }
        }

        /// <summary>
        /// Records viewId under bodyId once only, so reopening an already registered view does not
        /// raise the count checked in _CloseModel.
        /// </summary>
        internal virtual void _OpenModel_Sub_ViewModelToLadderModel(ulong bodyId, Id viewId)
        {
            if (!m_viewModelToLadderModelDictionary.ContainsKey(bodyId))
            {
                m_viewModelToLadderModelDictionary.Add(bodyId, new HashSet<Id>(){});
            }
            if (!m_viewModelToLadderModelDictionary[bodyId].Contains(viewId))
            {
                m_viewModelToLadderModelDictionary[bodyId].Add(viewId);
            }
        }

        /// <summary>
        /// コミット処理
        /// </summary>
        /// <param name="bodyId">プログラム本体ID</param>
        /// <returns>コミット結果</returns>
        internal bool Commit(ulong bodyId)
        {
            // Returns false when the body has no open model, or when Commit or the CRC update
            // throws. Any exception is swallowed here, so callers learn of failure only through
            // the result; the model stays open either way.
            bool result = false;

            try
            {
                Tuple<LadderModel, GridPosConverter> ladderConver = null;
                if (m_bodyIdToLadderModelDictionary.TryGetValue((ulong)bodyId, out ladderConver) && ladderConver != null &&
                    ladderConver.Item1 != null)
                {
                    ladderConver.Item1.Commit();
                    // The program CRC is refreshed only after Commit returns without throwing.
                    ladderConver.Item1.LDBody.UpdateProgramDbCrc(true);
                    result = true;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Closes every non-print view of the body through CloseModel(bodyId, id, commit), so the
        /// body stays open while any print view remains.
        /// </summary>
        internal virtual void CloseModel(ulong bodyId, bool commit)
        {
            HashSet<Id> viewIds = null;
            if (m_viewModelToLadderModelDictionary.TryGetValue(bodyId, out viewIds) && viewIds != null)
            {
                // Ids are gathered first because each close removes its id from this same HashSet.
                // Changing a HashSet while enumerating it throws InvalidOperationException.
                List<Id> removeIds = new List<Id>();
                foreach (Id id in viewIds)
                {
                    // GetLadderViewModel also calls SetLadderViewModelProperty on the view, and
                    // throws if the id has no view model.
                    if (GetLadderViewModel(id) is LadderViewModelPrint)
                    {
                        //印刷用のビューは除外
                        continue;
                    }

                    removeIds.Add(id);
                }

                foreach (Id id in removeIds)
                {
                    CloseModel(bodyId, id, commit);
                }
            }
        }

        /// <summary>
        /// Counterpart of CloseModel(bodyId, commit) that closes only the body's print views, each
        /// with its print rollback.
        /// </summary>
        internal void CloseModelPrint(ulong bodyId, bool commit)
        {
            HashSet<Id> viewIds = null;
            if (m_viewModelToLadderModelDictionary.TryGetValue(bodyId, out viewIds) && viewIds != null)
            {
                List<Id> removeIds = new List<Id>();
                foreach (Id id in viewIds)
                {
                    if (GetLadderViewModel(id) is LadderViewModelPrint)
                    {
                        removeIds.Add(id);
                    }
                }

                foreach (Id id in removeIds)
                {
                    CloseModelPrint(bodyId, id, commit);
                }
            }
        }

        /// <summary>
        /// Closes only the body's multi-export views, collecting ids first for the same reason as
        /// CloseModel.
        /// </summary>
        internal void CloseModelMultiExport(ulong bodyId, bool commit)
        {
            HashSet<Id> viewIds = null;
            if (m_viewModelToLadderModelDictionary.TryGetValue(bodyId, out viewIds) && viewIds != null)
            {
                List<Id> removeIds = new List<Id>();
                foreach (Id id in viewIds)
                {
                    if (GetLadderViewModel(id) is LadderViewModelMultiExport)
                    {
                        removeIds.Add(id);
                    }
                }

                foreach (Id id in removeIds)
                {
                    CloseModelMultiExport(bodyId, id, commit);
                }
            }
        }

        /// <summary>
        /// Closes only the body's image clip views.
        /// </summary>
        internal void CloseModelImageClip(ulong bodyId, bool commit)
        {
            HashSet<Id> viewIds = null;
            if (m_viewModelToLadderModelDictionary.TryGetValue(bodyId, out viewIds) && viewIds != null)
            {
                List<Id> removeIds = new List<Id>();
                foreach (Id id in viewIds)
                {
                    if (GetLadderViewModel(id) is LadderViewModelImageClip)
                    {
                        removeIds.Add(id);
                    }
                }

                foreach (Id id in removeIds)
                {
                    CloseModelImageClip(bodyId, id, commit);
                }
            }
        }

        /// <summary>
        /// Closes only the body's watch register views.
        /// </summary>
        internal void CloseModelWatchRegister(ulong bodyId, bool commit)
        {
            HashSet<Id> viewIds = null;
            if (m_viewModelToLadderModelDictionary.TryGetValue(bodyId, out viewIds) && viewIds != null)
            {
                List<Id> removeIds = new List<Id>();
                foreach (Id id in viewIds)
                {
                    if (GetLadderViewModel(id) is LadderViewModelWatchRegister)
                    {
                        removeIds.Add(id);
                    }
                }

                foreach (Id id in removeIds)
                {
                    CloseModelWatchRegister(bodyId, id, commit);
                }
            }
        }

        /// <summary>
        /// Commits by default; a print view is skipped as in the three-argument overload.
        /// </summary>
        internal void CloseModel(ulong bodyId, Id viewId)
        {
            CloseModel(bodyId, viewId, true);
        }

        /// <summary>
        /// Print close with commit defaulting to true.
        /// </summary>
        internal void CloseModelPrint(ulong bodyId, Id viewId)
        {
            CloseModelPrint(bodyId, viewId, true);
        }

        /// <summary>
        /// Multi-export close with commit defaulting to true.
        /// </summary>
        internal void CloseModelMultiExport(ulong bodyId, Id viewId)
        {
            CloseModelMultiExport(bodyId, viewId, true);
        }

        /// <summary>
        /// Image clip close with commit defaulting to true.
        /// </summary>
        internal void CloseModelImageClip(ulong bodyId, Id viewId)
        {
            CloseModelImageClip(bodyId, viewId, true);
        }

        /// <summary>
        /// Watch register close with commit defaulting to true.
        /// </summary>
        internal void CloseModelWatchRegister(ulong bodyId, Id viewId)
        {
            CloseModelWatchRegister(bodyId, viewId, true);
        }

        /// <summary>
        /// Releases one view and, if it was the body's last, the body's shared state. viewId and
        /// bodyId must both be registered, or the dictionary indexers throw KeyNotFoundException.
        /// Example: with views A and B open on one body, closing A only unregisters A and resets
        /// the print setting. Closing B afterwards also drops the property, commits if asked,
        /// closes and finalizes the model, and removes it.
        /// </summary>
        internal virtual void _CloseModel(ulong bodyId, Id viewId, bool commit)
        {
            // Callbacks are detached before unloading, and the entry is removed last, so lookups
            // by this id still succeed until the view is fully unloaded.
            m_viewIdToViewModelDictionary[viewId].DeleteCallBack();
            m_viewIdToViewModelDictionary[viewId].UnloadLadderViewModel();
            m_viewIdToViewModelDictionary.Remove(viewId);

            m_viewModelToLadderModelDictionary[bodyId].Remove(viewId);
            //印刷が正常終了しなかった場合を考慮し印刷時に設定される値をダミーデータを設定して初期化する
            if (m_bodyIdToLadderModelDictionary.ContainsKey(bodyId))
            {
                m_bodyIdToLadderModelDictionary[bodyId].Item2.SetPrintConfig(false, null);
            }

            // The body's now empty view set is kept in the dictionary and is reused by a later
            // open of the same body.
            if (m_viewModelToLadderModelDictionary[bodyId].Count == 0)
            {
                if (m_bodyIdToLadderViewModelPropertyDictionary.ContainsKey(bodyId))
                {
                    m_bodyIdToLadderViewModelPropertyDictionary.Remove(bodyId);
                }

                if (!m_bodyIdToLadderModelDictionary.ContainsKey(bodyId))
                {
                    // Views were registered for the body but its model is missing, which is
                    // reported as a programming error.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The commit flag only has an effect when the last view closes; for earlier views
                // it is ignored.
                if (commit)
                {
                    m_bodyIdToLadderModelDictionary[bodyId].Item1.Commit();
                }

                //印刷時のみロールバックさせる情報のクリーンナップ
                m_bodyIdToLadderModelDictionary[bodyId].Item1.Close();

                // After finalizing, the model is removed, so the next open of this body builds a
                // new LadderModel and converter.
                m_bodyIdToLadderModelDictionary[bodyId].Item1.FinalizeModel();

                m_bodyIdToLadderModelDictionary.Remove(bodyId);
            }
        }

        /// <summary>
        /// Closes one view unless it is a LadderViewModelPrint; print views are left for
        /// CloseModelPrint.
        /// </summary>
        internal void CloseModel(ulong bodyId, Id viewId, bool commit)
        {
            //印刷用のビューは除外
            if (GetLadderViewModel(viewId) is LadderViewModelPrint)
            {
                return;
            }

            _CloseModel(bodyId, viewId, commit);
        }

        /// <summary>
        /// Only for print views. The model is returned to OpenModelPrint's checkpoint with
        /// UndoForPrint before _CloseModel runs, and so before any commit it makes.
        /// </summary>
        internal void CloseModelPrint(ulong bodyId, Id viewId, bool commit)
        {
            //印刷用のビューのみ処理する
            if (!(GetLadderViewModel(viewId) is LadderViewModelPrint))
            {
                return;
            }

            //クローズする前に印刷用編集情報に切り替え
            if (m_bodyIdToLadderModelDictionary.ContainsKey(bodyId))
            {
                m_bodyIdToLadderModelDictionary[bodyId].Item1.UndoForPrint();
            }

            _CloseModel(bodyId, viewId, commit);
        }

        /// <summary>
        /// Unlike CloseModelPrint there is no rollback step; everything else is done by
        /// _CloseModel.
        /// </summary>
        internal void CloseModelMultiExport(ulong bodyId, Id viewId, bool commit)
        {
            //複数プログラムエクスポート用のビューのみ処理する
            if (!(GetLadderViewModel(viewId) is LadderViewModelMultiExport))
            {
                return;
            }

            _CloseModel(bodyId, viewId, commit);
        }

        /// <summary>
        /// No rollback step; the view is released by _CloseModel alone.
        /// </summary>
        internal void CloseModelImageClip(ulong bodyId, Id viewId, bool commit)
        {
            //プログラム画像貼り付け用のビューのみ処理する
            if (!(GetLadderViewModel(viewId) is LadderViewModelImageClip))
            {
                return;
            }

            _CloseModel(bodyId, viewId, commit);
        }

        /// <summary>
        /// No rollback step; the view is released by _CloseModel alone.
        /// </summary>
        internal void CloseModelWatchRegister(ulong bodyId, Id viewId, bool commit)
        {
            //ウォッチデータ登録用のビューのみ処理する
            if (!(GetLadderViewModel(viewId) is LadderViewModelWatchRegister))
            {
                return;
            }

            _CloseModel(bodyId, viewId, commit);
        }

        /// <summary>
        /// Copies the note and statement visibility options from the adapter. On a first open it
        /// updates every registered view; otherwise only views whose IsActiveUpdateEvent is true.
        /// </summary>
        public virtual void SetOptionData(PlatformAdapter pAdapter, bool bfirstOpen)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                if (bfirstOpen || viewModel.IsActiveUpdateEvent)
                {
                    viewModel.IsNoteVisible = pAdapter.LadderOptionAccessor.ShowNoteOption;
                    viewModel.IsStatementVisible = pAdapter.LadderOptionAccessor.ShowStatementOption;
                }
            }
        }

        /// <summary>
        /// Puts the original note and statement settings back on each non-print view, reading them
        /// from the adapter's LadderOptionPrint. If the option accessor is not a LadderOptionPrint,
        /// no view changes.
        /// </summary>
        public void RestoreOptionDataForPrint(PlatformAdapter pAdapter)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                if (viewModel is LadderViewModelPrint)
                {
                    continue;
                }
                PlatformAdapterPrint.LadderOptionPrint option = pAdapter.LadderOptionAccessor as PlatformAdapterPrint.LadderOptionPrint;
                if (option != null)
                {
                    viewModel.IsNoteVisible = option.OriginalShowNoteOption;
                    viewModel.IsStatementVisible = option.OriginalShowStatementOption;
                }
            }
        }

        /// <summary>
        /// Clears the monitor value backup of every registered view model, whatever its body or
        /// subclass.
        /// </summary>
        public void StopMonitor()
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                viewModel.ClearMonitorValueBackup();
            }
        }

        /// <summary>
        /// Unloads every view model but leaves all dictionaries unchanged, so the view models stay
        /// registered.
        /// </summary>
        public virtual void UnloadLadderViewModel()
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                viewModel.UnloadLadderViewModel();
            }
        }

        /// <summary>
        /// Returns the registered view model after calling SetLadderViewModelProperty on it. An
        /// unknown id throws LDSystemException with PROGRAMMING_ERROR, so the Close methods also
        /// throw for unregistered ids.
        /// </summary>
        internal virtual LadderViewModel GetLadderViewModel(Id viewId)
        {
            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                m_viewIdToViewModelDictionary[viewId].SetLadderViewModelProperty();
                return m_viewIdToViewModelDictionary[viewId];
            }
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// Same lookup and exception as GetLadderViewModel, for use where its property-setting side
        /// effect is not wanted.
        /// </summary>
        internal LadderViewModel GetLadderViewModelForCallback(Id viewId)
        {
            if (m_viewIdToViewModelDictionary.ContainsKey(viewId))
            {
                // SetLadderViewModelPropertyは呼ばない
                LadderViewModel viewModel = m_viewIdToViewModelDictionary[viewId];
                return m_viewIdToViewModelDictionary[viewId];
            }
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// Passes the same column width array to every registered view model, of any subclass.
        /// </summary>
        internal virtual void SetViewColsWidthToViewModels(int[] newColwidthList)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                viewModel.SetViewColsWidth(newColwidthList);
            }
        }

        /// <summary>
        /// Same as SetViewColsWidthToViewModels, limited to print views.
        /// </summary>
        internal virtual void SetViewColsWidthToViewModelsPrint(int[] newColwidthList)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                if (viewModel is LadderViewModelPrint)
                {
                    viewModel.SetViewColsWidth(newColwidthList);
                }
            }
        }

        /// <summary>
        /// Same as SetViewColsWidthToViewModels, limited to image clip views.
        /// </summary>
        internal virtual void SetViewColsWidthToViewModelsImageClip(int[] newColwidthList)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                if (viewModel is LadderViewModelImageClip)
                {
                    viewModel.SetViewColsWidth(newColwidthList);
                }
            }
        }

        /// <summary>
        /// Fires the row height change on each view whose body ElemId is in ulChangedIds. A body
        /// shown in several views fires once per view, and views of other bodies are skipped.
        /// </summary>
        internal void FireIstRowHeightChanged_ForAllViewModels(List<ulong> ulChangedIds)
        {
            foreach (LadderViewModel v in m_viewIdToViewModelDictionary.Values)
            {
                if (ulChangedIds.Contains(v.LadderModel.LDBody.ElemId))
                {
                    v.FireIstRowHeightChanged(null);
                }
            }
        }

        /// <summary>
        /// Sets the mode of each view's program body unless the adapter reports that body
        /// read-only. A body shown in several views is set once per view, with the same value each
        /// time.
        /// </summary>
        internal void SetPrgModeAll(PlatformAdapter platformAdapter, LD_MODE_TYPE type)
        {
            foreach (LadderViewModel viewModel in m_viewIdToViewModelDictionary.Values)
            {
                if (!platformAdapter.IsReadOnly(viewModel.LadderModel.LDBody))
                {
                    viewModel.LadderModel.LDBody.Mode = type;
                }
            }
        }

    }
}
