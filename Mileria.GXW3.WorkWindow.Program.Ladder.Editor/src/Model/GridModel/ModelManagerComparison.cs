/*
 * Keeps, in one lazily created shared instance, the models behind comparison ladder views: one
 * LadderModelComparison with its GridPosConverter and one LadderViewModelProperty per body id, one
 * LadderViewModelComparison per view id, and the set of view ids open on each body. OpenModel
 * reuses or creates each of these in turn and links the view to its body. Closing a view releases
 * its view model and unlinks it; when the last view of a body closes, the body's property and
 * ladder model are dropped too. UnloadLadderViewModel releases a single view but leaves the body's
 * models in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	/// <summary>
	/// モデル管理クラス
	/// </summary>
	class ModelManagerComparison : ModelManager
	{
		/// <summary>
		/// Single shared instance, created by the first GetModelManagerComparison call.
		/// </summary>
		static private ModelManagerComparison m_modelManager = null;

		/// <summary>
		/// 一時保存用ModelBodyID-モデル辞書
		/// </summary>
		private Dictionary<ulong, System.Tuple<LadderModel, GridPosConverter>> m_bodyIdToLadderModelDictionaryComparison = new Dictionary<ulong, System.Tuple<LadderModel, GridPosConverter>>();

		/// <summary>
		/// 一時保存用ModelBodyID-モデル辞書
		/// </summary>
		private Dictionary<ulong, LadderViewModelProperty> m_bodyIdToLadderViewModelPropertyDictionary = new Dictionary<ulong, LadderViewModelProperty>();

		/// <summary>
		/// View models by view id; only LadderViewModelComparison instances are stored here.
		/// </summary>
		public Dictionary<Id, LadderViewModelComparison> m_viewIdToViewModelDictionaryComparison = new Dictionary<Id, LadderViewModelComparison>();

		/// <summary>
		/// View ids currently linked to each body id. _CloseModel treats an empty set as the signal
		/// to release the body's models.
		/// </summary>
		private Dictionary<ulong, HashSet<Id>> m_viewModelToLadderModelDictionaryComparison = new Dictionary<ulong, HashSet<Id>>();


		/// <summary>
		/// 該当画面を開く。
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="viewId"></param>
		/// <param name="platformAdapter"></param>
		internal override void OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
		{
			LadderModel ladderModel = null;
			GridPosConverter converter = null;
			// The body's model and converter are shared by all views of the body, so opening a
			// second view reuses them.
			_OpenModel_Sub_BodyIdToLadderModel(bodyId, platformAdapter, firstOpen, ref ladderModel, ref converter);

			LadderViewModelProperty ladderViewModelProperty = null;
			_OpenModel_Sub_BodyIdToLadderViewModelProperty(bodyId, ref ladderViewModelProperty);

			LadderViewModelComparison viewModel = null;
			// An already known view id keeps its view model, and callbacks are registered only
			// when a view model is created.
			if (this.m_viewIdToViewModelDictionaryComparison.ContainsKey(viewId))
			{
				viewModel = this.m_viewIdToViewModelDictionaryComparison[viewId];
			}
			else
			{
				viewModel = new LadderViewModelComparison(ladderModel, ladderViewModelProperty, bodyId, viewId, platformAdapter, converter);
				this.m_viewIdToViewModelDictionaryComparison.Add(viewId, viewModel);
				viewModel.RegistrationCallBack();
			}
			// Linking runs on every call, but a view already in the body's set is not added twice.
			_OpenModel_Sub_ViewModelToLadderModel(bodyId, viewId);
		}

		/// <summary>
		/// _OpenModel_Sub_BodyIdToLadderModel
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="platformAdapter"></param>
		/// <param name="firstOpen"></param>
		/// <param name="ladderModel"></param>
		internal override void _OpenModel_Sub_BodyIdToLadderModel(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen, ref LadderModel ladderModel, ref GridPosConverter converter)
		{
			if (this.m_bodyIdToLadderModelDictionaryComparison.ContainsKey(bodyId))
			{
				ladderModel = this.m_bodyIdToLadderModelDictionaryComparison[bodyId].Item1;
				converter = this.m_bodyIdToLadderModelDictionaryComparison[bodyId].Item2;
			}
			else
			{
				// The converter is built on the new model, and both are stored as one tuple so
				// they are reused together.
				ladderModel = new LadderModelComparison(bodyId, platformAdapter, firstOpen);
				converter = new GridPosConverter(ladderModel, bodyId, platformAdapter);
				m_bodyIdToLadderModelDictionaryComparison.Add(bodyId, Tuple.Create(ladderModel, converter));
			}
		}

		/// <summary>
		/// _OpenModel_Sub_BodyIdToLadderViewModelProperty
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="ladderViewModelProperty"></param>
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
		/// _OpenModel_Sub_ViewModelToLadderModel
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="viewId"></param>
		internal override void _OpenModel_Sub_ViewModelToLadderModel(ulong bodyId, Id viewId)
		{
			if (!m_viewModelToLadderModelDictionaryComparison.ContainsKey(bodyId))
			{
				m_viewModelToLadderModelDictionaryComparison.Add(bodyId, new HashSet<Id>());
			}

			if (!m_viewModelToLadderModelDictionaryComparison[bodyId].Contains(viewId))
			{
				m_viewModelToLadderModelDictionaryComparison[bodyId].Add(viewId);
			}
		}

		/// <summary>
		/// 該当画面を閉じる。
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="commit"></param>
		internal override void CloseModel(ulong bodyId, bool commit)
		{
			HashSet<Id> viewIdHashSet = null;
			// A body with no linked views does nothing.
			if (m_viewModelToLadderModelDictionaryComparison.TryGetValue(bodyId, out viewIdHashSet))
			{
				if (viewIdHashSet != null)
				{
					List<Id> viewIds = new List<Id>();
					// 同じボディーに紐づくビューを集める
					// CloseModelComparison()を呼び出すと、m_viewModelToLadderModelDictionaryComparisonが編集され
					// ForeachループでExceptionが起きるのでもう一度ループを作って、CloseModelComparison()を呼ぶ
					foreach (Id viewId in viewIdHashSet)
					{
						// Only comparison view models are collected. GetLadderViewModel throws for
						// a view id it does not hold.
						if ((GetLadderViewModel(viewId)) is LadderViewModelComparison)
						{
							viewIds.Add(viewId);
						}
					}

					foreach (Id viewId in viewIds)
					{
						CloseModelComparison(bodyId, viewId, commit);
					}

				}
			}
		}

		/// <summary>
		/// _CloseModel
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="viewId"></param>
		/// <param name="commit"></param>
		internal override void _CloseModel(ulong bodyId, Id viewId, bool commit)
		{
			// Callbacks are removed before the view model is unloaded and dropped from both maps.
			m_viewIdToViewModelDictionaryComparison[viewId].DeleteCallBack();
			m_viewIdToViewModelDictionaryComparison[viewId].UnloadLadderViewModel();

			m_viewIdToViewModelDictionaryComparison.Remove(viewId);
			m_viewModelToLadderModelDictionaryComparison[bodyId].Remove(viewId);

			// When this was the body's last view, the shared property and ladder model are
			// released too. A missing ladder model at this point is treated as a programming
			// error.
			if (m_viewModelToLadderModelDictionaryComparison[bodyId].Count == 0)
			{
				if (m_bodyIdToLadderViewModelPropertyDictionary.ContainsKey(bodyId)) m_bodyIdToLadderViewModelPropertyDictionary.Remove(bodyId);

				if (!m_bodyIdToLadderModelDictionaryComparison.ContainsKey(bodyId))
				{
					throw new WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
				}
				try
				{
					// Any exception from Close is swallowed, so the model is still removed from
					// the dictionary below.
					m_bodyIdToLadderModelDictionaryComparison[bodyId].Item1.Close();
				}
				catch
				{ }
				m_bodyIdToLadderModelDictionaryComparison.Remove(bodyId);
			}
		}

		/// <summary>
		/// CloseModelComparison
		/// </summary>
		/// <param name="bodyId"></param>
		/// <param name="viewId"></param>
		/// <param name="commit"></param>
		internal void CloseModelComparison(ulong bodyId, Id viewId, bool commit)
		{
			// モデルマネージャーから対象のビジュアルを閉じる
			if (!(GetLadderViewModel(viewId) is LadderViewModelComparison))
			{
				return;
			}

			_CloseModel(bodyId, viewId, commit);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ModelManagerComparison()
		{
		}

		/// <summary>
		/// モデルマネージャコンパリソンを返す
		/// </summary>
		/// <returns></returns>
		static public ModelManagerComparison GetModelManagerComparison()
		{
			// Created on the first call and returned on every later call.
			if (m_modelManager == null)
			{
				m_modelManager = new ModelManagerComparison();
			}
			return m_modelManager;
		}

		/// <summary>
		/// SetOptionData
		/// </summary>
		/// <param name="pAdapter"></param>
		/// <param name="bfirstOpen"></param>
		public override void SetOptionData(PlatformAdapter pAdapter, bool bfirstOpen)
		{
			foreach (LadderViewModelComparison ladderViewModel in m_viewIdToViewModelDictionaryComparison.Values)
			{
				// Note and statement display are forced on for every view on first open, and
				// otherwise only for views whose IsActiveUpdateEvent is set; nothing is turned off
				// here.
				if (bfirstOpen || ladderViewModel.IsActiveUpdateEvent)
				{
					ladderViewModel.IsNoteVisible = true;
					ladderViewModel.IsStatementVisible = true;
				}
			}
		}

		/// <summary>
		/// UnloadLadderViewModel
		/// </summary>
		/// <param name="viewId"></param>
		public void UnloadLadderViewModel(Id viewId, ulong bodyId)
		{
			// Unknown view ids are ignored.
			if (m_viewIdToViewModelDictionaryComparison.ContainsKey(viewId))
			{
				LadderViewModelComparison viewModel = m_viewIdToViewModelDictionaryComparison[viewId];
				// Before the steps _CloseModel also takes, the view's ladder block dictionary and
				// ClearTransList are cleared. The body's ladder model, converter and property stay
				// registered even if no view remains. bodyId must already be linked or the indexer
				// throws.
				viewModel.RemoveViewLadderBlockDictionary();
				viewModel.ClearTransList();
				viewModel.DeleteCallBack();
				viewModel.UnloadLadderViewModel();
				// 一時保存用ModelName-モデル辞書
				m_viewIdToViewModelDictionaryComparison.Remove(viewId);
				m_viewModelToLadderModelDictionaryComparison[bodyId].Remove(viewId);
			}
		}


		/// <summary>
		/// GetLadderViewModel
		/// </summary>
		/// <param name="viewId"></param>
		/// <returns></returns>
		internal override LadderViewModel GetLadderViewModel(Id viewId)
		{
			if (this.m_viewIdToViewModelDictionaryComparison.ContainsKey(viewId))
			{
				// Every lookup refreshes the view model through SetLadderViewModelProperty before
				// returning it, and unknown ids throw.
				this.m_viewIdToViewModelDictionaryComparison[viewId].SetLadderViewModelProperty();
				return m_viewIdToViewModelDictionaryComparison[viewId];
			}
			else
			{
				throw new WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}
		
		/// <summary>
		/// SetViewColsWidthToViewModels
		/// </summary>
		internal override void SetViewColsWidthToViewModels(int[] newColwidthList)
		{
			foreach (LadderViewModelComparison viewModel in this.m_viewIdToViewModelDictionaryComparison.Values)
			{
				// Every open comparison view receives the same width array.
				viewModel.SetViewColsWidth(newColwidthList);
			}
		}

		#region [GetLadderViewId]

		public HashSet<Id> GetLadderViewId(ulong ldBodyId)
		{
			// A new empty set is returned for a body with no linked views.
			HashSet<Id> viewIdList = new HashSet<Id>();

			foreach (ulong storageId in m_viewModelToLadderModelDictionaryComparison.Keys)
			{
				if (ldBodyId == storageId)
				{
					// For a known body this is the same HashSet that opening and closing views
					// change, not a copy, so later opens and closes show through it.
					viewIdList = m_viewModelToLadderModelDictionaryComparison[storageId];
				}
			}

			return viewIdList;
		}

		#endregion

	}
}
