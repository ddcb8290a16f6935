/*
 * Opens and activates editor windows from project element ids. Each public helper resolves project
 * elements through a fresh EntityProvider and converts their ids to tree-view ids with the
 * ProjectAndTreeViewBridge found under the Project root. It then asks the WindowControl under the
 * SystemInfo root to activate or tile those windows, or passes a jump string to an IJumpAction
 * service. Body tabs are ordered by building a sorted list from the POU's tree-view category
 * (GetSortedBodyIdList, then GetSortedBodyList), and prior/next navigation works on indexes into
 * that list. Failures are reported as false or null rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed;
using Mileria.GXW3.Domain.Managed.StaticConverter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TrackTrace;
using Mileria.GXW3.HardwareInfo.Managed.BoardInfo.CpuModuleInfo;


/// <summary>
/// 両腕タブジャンプヘルパ
/// </summary>
/// <remarks>
/// Utilityには両腕タブ分の情報と関数がないので外部で定義
/// </remarks>
namespace Mileria.GXW3.Utility.Managed.Program
{
	/// <summary>
	/// ナビゲーション ツリー項目のウィンドウジャンプ（暫定）用
	/// </summary>
	public static class NavigationTreeItemWindowJumper
	{
        /// <summary>
		/// プロジェクトエレメント名。
		/// プロジェクトを取りたいだけなので定数で。
		/// </summary>
		private const string RootElementNameProject = "Project"; 

		/// <summary>
        /// POUエレメントID、オプション言語名から計算を行い、対象Windowをアクティベートします。
		/// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
        /// <param name="optionLanguageName">オプション言語名</param>
        /// <returns>アクティベートできたらtrueを返します。それ以外はfalseが帰ります。</returns>
		public static bool JumpPouItem(ulong pouElementId, string optionLanguageName)
		{
			EntityProvider entityProvider = new EntityProvider();
			// Takes the first OptionFolder under the Project root and reads the child named by the
			// language; the option value decides which tab a POU jump opens.
			IOption option = entityProvider.FindRoot(RootElementNameProject).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder)[0].FindChild(optionLanguageName) as IOption;

			// フロントエンドでタイプにより開くタブが違う
			JumpPouTarget target = JumpPouTarget.Program;
			try
			{
				// Two option values open the program body and two others open the local label
				// list; any other value, or a Gxw3SystemException while reading it, returns false
				// without jumping.
				int intDoubleClick = option.get_IntValue("DiagramFbFunDoubleClick");
				if (intDoubleClick == StringID.IDS_OPT_CHILD_OPEN_SEQUENCE ||
                    intDoubleClick == StringID.IDS_OPT_CHILD_PROJECT_FBD_LD_EDITOR4)
				{
					target = JumpPouTarget.Program;
				}
				else if (intDoubleClick == StringID.IDS_OPT_CHILD_OPEN_LABEL_EDITOR ||
                         intDoubleClick == StringID.IDS_OPT_CHILD_PROJECT_FBD_LD_EDITOR5)
				{
					target = JumpPouTarget.LocalLabel;
				}
				else    //該当がない場合はジャンプしない。
				{
					return false;
				}
			}
			catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
			{
				return false;
			}

			return JumpPouItem(pouElementId, target);
		}


		/// <summary>
        /// POUエレメントIDを渡して、対象Windowをアクティベートします。
		/// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
		/// <param name="target">Window指定用</param>
        /// <returns>アクティベートできたらtrueを返します。それ以外はfalseが帰ります。</returns>
		public static bool JumpPouItem(ulong pouElementId, JumpPouTarget target)
		{
            EntityProvider entityProvider;
            IElement pouElement = null;
            using (entityProvider = new EntityProvider())
			{
                // The POU is looked up to confirm it exists and to search its children; a missing
                // id ends the jump with false.
                pouElement = entityProvider.FindElement(pouElementId);
                if (pouElement == null)
				{
					return false;
                }
            }

            IElement windowElement = null;
			switch (target)
			{
                case JumpPouTarget.Program:
				    // 両腕タブならソートされたBody画面エレメント、ない場合はエレメントが存在した最初のやつ
				    windowElement = GetSortedFirstBodyElement(pouElementId);
				    if (windowElement == null)
				    {
					    windowElement = pouElement.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);
					    if (windowElement == null)
					    {
						    // 両腕タブなし＆ボディー画面がない場合
						    return false;
					    }
				    }
					break;
				case JumpPouTarget.LocalLabel:
					// No fallback here: a POU without a LocalLabel child reaches the null check
					// below and returns false.
					windowElement = pouElement.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
					break;
				// Values outside the two enum members, possible through a cast, are rejected.
				default:
					return false;
			}

            if (windowElement == null)
			{
				return false;
            }

            ulong[] elementIdList = { windowElement.ElemId };
            // Passing a single-element array activates just that window.
            return Jump(elementIdList);
        }

        /// <summary>
        /// BodyリストのBodyエレメントIDの順番を取得する
        /// </summary>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <param name="sortedBodyList">ソートされたBodyエレメントのリスト</param>
        /// <returns>ソートされたBodyエレメントIDのListの何番目にあるか</returns>
        public static int GetSortedBodyListIndex(ulong elementId, List<IElement> sortedBodyList)
        {
            // Matches on ElemId and yields -1 when the id is not in the list, which callers treat
            // as unable to move.
            return sortedBodyList.FindIndex(ele => ele.ElemId.Equals(elementId));
        }

        /// <summary>
        /// 前後のBodyへジャンプするかの条件取得処理
        /// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <param name="bPrior">前の場合はtrue、後の場合はfalse</param>
        /// <returns>ジャンプできる場合はTrue</returns>
        public static bool CanJumpPriorOrNextBodyElement(ulong pouId, ulong elementId, bool bPrior)
        {
            List<IElement> sortedBodyList = null;
            // The sorted list is rebuilt on each call, so the answer follows the current tab
            // order.
            if (false == GetSortedBodyList(pouId, out sortedBodyList))      //sortedBodyIdListが取得できないケースはないが一応チェック
            {
                return false;
            }

            int nowIndex = GetSortedBodyListIndex(elementId, sortedBodyList);
            // Bodies not in the sorted list give false in both directions.
            if (-1 == nowIndex)         //あえてnowIndex=0で同様の処理でもいいが、意味がわかりづらいのであえて-1で書く
            {
                return false;
            }

            // Example with three bodies: index 0 cannot move prior, index 2 (Count - 1) cannot
            // move next, and index 1 can move either way.
            if (bPrior)     //Prior方向にジャンプをするケース
            {
                if (0 == nowIndex)      //0番目のBodyタブの場合は、前のBodyがないのでFalse
                {
                    return false;
                }
            }
            else if (sortedBodyList.Count - 1 == nowIndex)      //ジャンプ対象のIndex+1(配列要素数)とBodyタブの数が同じ場合、最後のBodyタブにいるということなのでFalse
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 前後のBodyへのジャンプするエレメントを取得する処理
        /// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <param name="bPrior">前方向の場合はTrue</param>
        /// <param name="elementChild">ターゲットのBodyエレメント</param>
        /// <returns>取得できた場合はTrue</returns>
        public static bool GetPriorOrNextBodyElement(ulong pouId, ulong elementId, bool bPrior, out IElement elementChild)
        {
            elementChild = null;

            List<IElement> sortedBodyList = null;
            if (false == GetSortedBodyList(pouId, out sortedBodyList))      //sortedBodyIdListが取得できないケースはないが一応チェック
            {
                return false;
            }

            int nowIndex = GetSortedBodyListIndex(elementId, sortedBodyList);
            if (-1 == nowIndex)         //あえてnowIndex=0で同様の処理でもいいが、意味がわかりづらいのであえて-1で書く
            {
                return false;
            }

            //Prior方向Next方向にジャンプできるか
            if (true == CanJumpPriorOrNextBodyElement(pouId, elementId, bPrior))
            {
                // CanJumpPriorOrNextBodyElement rebuilds the same list to check the bounds, so
                // nowIndex - 1 and nowIndex + 1 are in range here; for example, index 1 of three
                // gives element 0 when prior and element 2 when next.
                if (bPrior)
                {
                    elementChild = sortedBodyList.ElementAt(nowIndex - 1);
                }
                else
                {
                    elementChild = sortedBodyList.ElementAt(nowIndex + 1);
                }
            }
            else
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Priorにジャンプできるかをチェックする
        /// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <returns>ジャンプできる場合はTrue</returns>
        public static bool CanJumpPriorBodyItem(ulong pouId, ulong elementId)
        {
            if (false == CanJumpPriorOrNextBodyElement(pouId, elementId , true))
            {
                return false;
            }

            return true;
        }

		/// <summary>
        /// 前のBodyエレメントにジャンプする処理
		/// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <returns>ジャンプに成功した場合はtrueが返ります、それ以外はfalseが返ります</returns>
		public static bool JumpPriorBodyItem(ulong pouId, ulong elementId)
		{
            IElement ele = null;
            if (false == GetPriorOrNextBodyElement(pouId, elementId, true, out ele))
            {
                return false;
            }

            // GetSortedBodyList stores whatever FindElement returns, so the neighbour can be null;
            // that case returns false instead of jumping.
            return ele != null && Jump(new ulong[] { ele.ElemId });
        }


        /// <summary>
        /// Nextにジャンプできるかをチェックする
        /// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <returns>ジャンプできる場合はTrue</returns>
        public static bool CanJumpNextBodyItem(ulong pouId, ulong elementId)
        {
            if (false == CanJumpPriorOrNextBodyElement(pouId, elementId, false))
            {
                return false;
            }

            return true;
        }

		/// <summary>
        /// 後のBodyエレメントにジャンプする処理
		/// </summary>
        /// <param name="pouId">ターゲットのPOUエレメントID</param>
        /// <param name="elementId">ターゲットのBodyエレメントID</param>
        /// <returns>ジャンプに成功した場合はtrueが返ります、それ以外はfalseが返ります</returns>
		public static bool JumpNextBodyItem(ulong pouId, ulong elementId)
		{
            IElement ele = null;
            if (false == GetPriorOrNextBodyElement(pouId, elementId, false, out ele))
            {
                return false;
            }

            // Same null guard as the prior jump, for the neighbour after the current body.
            return ele != null && Jump(new ulong[] { ele.ElemId });
		}



		/// <summary>
        /// エレメントIDリストを渡して、対象Windowをアクティベートします。
		/// </summary>
        /// <param name="elementIdList">エレメントIDリスト</param>
        /// <returns>アクティベートできたらtrueを返します。それ以外はfalseが帰ります。</returns>
        private static bool Jump(ulong[] elementIdList)
        {
            // ブリッジから対象のエレメントIDで、TreeView上のエレメントIDリストを取得する
		    EntityProvider entityProvider = new EntityProvider();
            IElement projectElement = entityProvider.FindRoot(RootElementNameProject);
            // The first bridge under the Project root maps each project element id to the element
            // id the tree view and window control use.
            IProjectAndTreeViewBridge bridge = projectElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge)[0] as IProjectAndTreeViewBridge;
            List<ulong> treeViewElementIdList = new List<ulong>();
            foreach (ulong elementId in elementIdList)
            {
                ulong treeViewElementId = bridge.GetTreeViewElementId(elementId);
                // A zero tree-view id means the element has no tree entry; one such id aborts the
                // whole list before any window is activated.
                if (treeViewElementId == 0)
                {
                    return false;
                }
                treeViewElementIdList.Add(treeViewElementId);
            }

            string systemElementName = "SystemInfo";       // SystemInfoを取りたいだけなので定数で。
            // The mapped ids are handed over in input order, and the return value of
            // SetToActiveElementIdList becomes the result of the jump.
            return (entityProvider.FindRoot(systemElementName).FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl)[0] as IWindowControl).SetToActiveElementIdList(treeViewElementIdList.ToArray());
		}



        /// <summary>
        /// 対象POUとジャンプ先POUエレメントID、ジャンプするタブを渡して、対象WindowをOpenします。
        /// </summary>
        /// <param name="pouElementId">対象POUエレメントID</param>
        /// <param name="otherElementId">ジャンプ先のPOUエレメントID</param>
        /// <param name="target">変数リストやプログラムタブを開くための指定</param>
        /// <returns>ジャンプに成功した場合はtrueが返ります、それ以外はfalseが返ります</returns>
        public static bool ShowTiled(ulong pouElementId, ulong otherElementId, JumpPouTarget target)
        {
            EntityProvider entityProvider;
            using (entityProvider = new EntityProvider())
            {
                // タブで指定されたエレメント決定
                IElement otherElement = entityProvider.FindElement(otherElementId);
                // Unlike JumpPouItem, the body or label window is chosen from the other POU;
                // pouElementId is only passed on to ShowTiled below.
                if (otherElement == null)
                {
                    return false;
                }
                IElement windowElement = null;
				switch (target)
				{
				    case JumpPouTarget.Program:
				        // 両腕タブならソートされたBody画面エレメント、ない場合はエレメントが存在した最初のやつ
				        windowElement = GetSortedFirstBodyElement(otherElementId);
				        if (windowElement == null)
				        {
					        windowElement = otherElement.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);
					        if (windowElement == null)
					        {
						        // 両腕タブなし＆ボディー画面がない場合
						        return false;
					        }
				        }
						break;
					case JumpPouTarget.LocalLabel:
						windowElement = otherElement.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
						break;
					default:
						return false;
				}

                if (windowElement == null)
                {
                    return false;
                }

                // ブリッジから対象のエレメントIDでTreeView上のエレメントIDを取得し、ウィンドウをOpenする
                IProjectAndTreeViewBridge bridge = entityProvider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge)[0] as IProjectAndTreeViewBridge;
                ulong treeViewElementId = bridge.GetTreeViewElementId(windowElement.ElemId);
                string systemElementName = "SystemInfo";       // SystemInfoを取りたいだけなので定数で。
                // Both arguments are tree view ids; the POU element id is mapped through the bridge
                // before ShowTiled receives it.
                return (entityProvider.FindRoot(systemElementName).FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl)[0] as IWindowControl).ShowTiled(bridge.GetTreeViewElementId(pouElementId), treeViewElementId, false);
            }
        }


		/// <summary>
		/// 新規ウィンドウのOpen.
		/// </summary>
        /// <remarks>
        /// すでに開いていてOpen中のウィンドウならActiveにする.
        /// </remarks>
        /// <param name="jumpInfo">ジャンプ情報</param>
        public static void Jump(string jumpInfo)
        {
			// A null or empty string does nothing; any other string is forwarded unchanged to the
			// IJumpAction service.
			if (string.IsNullOrEmpty(jumpInfo))
			{
				return;
			}

			// インスタンスを取得
			ServiceProvider serviceProvider = new ServiceProvider();
            IJumpAction jumpAction = null;
            serviceProvider.ProvideService(out jumpAction);

			// ジャンプを実行してもらう
			jumpAction.Jump(jumpInfo);
		}
		
		
		/// <summary>
        /// ブリッジを返します。
		/// </summary>
        /// <returns>ブリッジを返します。</returns>
        public static IProjectAndTreeViewBridge GetProjectAndTreeViewBridge()
		{
            // Returns the first ProjectAndTreeViewBridge descendant of the Project root, or null
            // when that entry is not a bridge.
            IProjectAndTreeViewBridge bridge = (new EntityProvider().FindRoot(RootElementNameProject).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge)[0] as IProjectAndTreeViewBridge);
            if (bridge == null)
            {
                return null;
            }

            return bridge;
		}

		/// <summary>
        /// POUエレメントIDを渡して、ITreeViewCategoryを返します。
        /// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
        /// <returns>ITreeViewCategoryを返します。</returns>
        /// <remarks>工重の場合、両腕の異なるPOUを表示しているPOUのElementIdを特定するのに使います。</remarks>
        public static ITreeViewCategory GetTreeViewCategory(ulong pouElementId)
        {
            IElement pouElement = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
                // The POU's project id is first converted to its tree-view id, so the element
                // looked up is the tree-view side entry, which is what can be an
                // ITreeViewCategory.
                pouElement = entityProvider.FindElement(bridge.GetTreeViewElementId(pouElementId));
            }
            
            if (pouElement == null)
            {
                return null;
            }

            // A found element that is not a category also yields null.
            var treeViewCategory = pouElement as ITreeViewCategory;
            if (treeViewCategory == null)
            {
                return null;
            }

            return treeViewCategory;
        }
        
        /// <summary>
        /// Bodyエレメントのソートされたタブエレメントリスト取得
        /// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
        /// <param name="sortedBodyIdList">Bodyエレメントのソートされたタブエレメントリスト</param>
        /// <returns>Bodyエレメントが存在しなかったり、取得に失敗した場合はfalseが返る</returns>
        public static bool GetSortedBodyIdList(ulong pouElementId, out List<ulong> sortedBodyIdList)
        {
            List<ulong> treeViewCategoryIdList = null;

            // The out list is created before any early return, so callers always receive a list,
            // possibly empty, even when the result is false.
            sortedBodyIdList = new List<ulong>();

            IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
            ITreeViewCategory treeViewCategory = GetTreeViewCategory(pouElementId);

            if (treeViewCategory == null)
            {
                return false;
            }

            // GetSortIdList gives tree-view ids in display order; an empty list means there is
            // nothing to sort, and the method fails.
            treeViewCategoryIdList = treeViewCategory.GetSortIdList();
            if (treeViewCategoryIdList.Count == 0)
            {
                return false;
            }

            using (var entityProvider = new EntityProvider())
            {
                foreach (ulong treeViewCategoryId in treeViewCategoryIdList)
                {
                    // Each tree-view id is mapped back to its project id and kept only when its
                    // element type derives from Body, so other tabs drop out while the order
                    // holds; for example, sort ids mapping to Body, LocalLabel, Body give a
                    // two-entry list.
                    ulong projectId = bridge.GetProjectElementId(treeViewCategoryId);
                    IElement element = entityProvider.FindElement(projectId);
                    if (entityProvider.IsDerived(element.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body))
                    {
                        sortedBodyIdList.Add(projectId);
                    }
                }
            }

            // Even a non-empty sort list can leave this empty when none of its entries is a Body.
            if (sortedBodyIdList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bodyエレメントのソートされたエレメントリスト取得
        /// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
        /// <param name="sortedBodyList">Bodyエレメントのソートされたエレメントリスト</param>
        /// <returns>Bodyエレメントが存在しなかったり、取得に失敗した場合はfalseが返る</returns>
        public static bool GetSortedBodyList(ulong pouElementId, out List<IElement> sortedBodyList)
        {
            sortedBodyList = new List<IElement>();

            List<ulong> sortedBodyIdList = null;
            if (false == GetSortedBodyIdList(pouElementId, out sortedBodyIdList))
            {
                return false;
            }

            using (var entityProvider = new EntityProvider())
            {
                foreach (ulong bodyID in sortedBodyIdList)
                {
                    // Elements are added in the same order as the ids, so list indexes match the
                    // tab order used by the prior/next helpers.
                    IElement element = entityProvider.FindElement(bodyID);
                    sortedBodyList.Add(element);
                }
            }

            if (sortedBodyList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ソートされたBodyの最初のエレメントを取得
        /// </summary>
        /// <param name="pouElementId">POUエレメントID</param>
        /// <returns>Bodyが存在しなかったり、取得に失敗した場合はnullが返る</returns>
        public static IElement GetSortedFirstBodyElement(ulong pouElementId)
        {
            List<IElement> sortedBodyList = null;
            if (false == GetSortedBodyList(pouElementId, out sortedBodyList))
            {
                return null;
            }

            // GetSortedBodyList returns true only with a non-empty list, so index 0 exists here.
            return sortedBodyList[0];
        }


        /// <summary>
        /// デバイスコメントをジャンプさせる。
        /// </summary>
        /// <param name="bodyElementId">Bodyウィンドウのエレメントid。タブを調べるため</param>
        /// <param name="device">デバイス名</param>
		/// <param name="overlap">ウィンドウジャンプのアクティブ</param>
        /// <returns>成否のBool</returns>
        public static bool JumpDeviceComment(ulong bodyElementId, string device, bool overlap)
        {
            using (var entityProvider = new EntityProvider())
            {
                var serviceProvider = new ServiceProvider();
                int cmtNo = 0;
                ulong refCommentId = 0;
                string deviceName = string.Empty;
                IDeviceCommentReferDataController deviceCommentFinder = null;
                serviceProvider.ProvideService(out deviceCommentFinder);

                // bodyからpouを求める
                IPou pou = null;
                // A body id that resolves to nothing returns false before any service is used.
                var tmpElement = entityProvider.FindElement(bodyElementId);
                if (tmpElement == null)
                {
                    return false;
                }
                // Walks up from the body itself through Parent until the first element that is an
                // IPou, which supplies the id for the device comment lookup.
                while (tmpElement != null && pou == null)
                {
                    pou = tmpElement as IPou;
                    tmpElement = tmpElement.Parent;
                }

                // The lookup returns the comment element id, the comment number and the device
                // name used below; any result other than Success returns false.
                if (Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.ResultCode.Success != deviceCommentFinder.GetDeviceCommentIF(pou.ElemId, device, out refCommentId, out cmtNo, out deviceName))
                {
                    // 違うプロジェクトだったり。
                    return false;
                }

                // Treeviewエレメントへ取得
                IProjectAndTreeViewBridge bridge = GetProjectAndTreeViewBridge();
                // Both ids are mapped because the window control works on tree-view ids; the body
                // id is needed only for the tiled case below.
                ulong bodyTreeviewId = bridge.GetTreeViewElementId(bodyElementId);
                ulong refCommentTreeviewId = bridge.GetTreeViewElementId(refCommentId);

                IWindowControl winController = (entityProvider.FindRoot("SystemInfo").FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl)[0] as IWindowControl);
			
			    // Overlap mode activates only the comment window; otherwise the body and comment
			    // windows are shown tiled.
			    if (overlap)	// 上書きモードなら	
			    {
				    if (!winController.SetToActiveElementIdList(new[]{refCommentTreeviewId}))
				    {
					    return false;
				    }
			    }
			    else	// 上書きじゃなければ
			    {
				    // パネルにより開いているのがおかしいということもあるだろうからきちんとエラー見る
            	    if (! winController.ShowTiled(bodyTreeviewId, refCommentTreeviewId, false))
            	    {
            	        return false;
            	    }
                }
			
                // 念のため開いているか確認。Indexを取るために全ID
                // なかったら返す
			    if (!winController.GetElementIdList().Contains(refCommentTreeviewId))
                {
                    // The comment window must appear in the window control's current id list;
                    // otherwise the jump counts as failed even after a successful open call.
                    return false;
                }

                // jumpInfoに書いて送る
                if (string.IsNullOrEmpty(device))
                {
                    // デバイス名なかったらコメント以外飛ばさないばしょなのでそのままもどる
                    return true;
                }

                // Reached only with a non-empty device. Builds tab-separated ID, PI, S and T
                // parts, where the PI part holds comma-separated key=value pairs; for example,
                // comment id 42, device name X0 and comment number 3 give
                // ID=42[tab]PI=DeviceName=X0,CmtNo=3[tab]S=2[tab]T=Reference.
                string jumpinfo = "ID=" + refCommentId.ToString();
                jumpinfo += "\tPI=" + NavigationTreeItemWindowJumper.DeviceCommentJumpInfo.PiDeviceName + "=" + deviceName;
                jumpinfo += "," + NavigationTreeItemWindowJumper.DeviceCommentJumpInfo.PiCmtNo + "=" + cmtNo.ToString();
                // SelectCell puts 2 in the S part; NoSelect and SelectText are the other values
                // defined for it.
                jumpinfo += "\tS=" + NavigationTreeItemWindowJumper.DeviceCommentJumpInfo.SelectCell;

			    jumpinfo += "\tT=Reference";

                IJumpAction jumpAction = null;
                serviceProvider.ProvideService(out jumpAction);
                jumpAction.Jump(jumpinfo);
            }
            // The jump action returns nothing here, so true means the window opened and the string
            // was sent.
            return true;
        }
        

		/// <summary>
		/// ナビゲーションツリーのタブの種別。
		/// </summary>
		public enum JumpPouTarget : int
		{
			/// <summary>
			/// The explicit int base gives Program 0 and LocalLabel 1; JumpPouItem and ShowTiled
			/// return false for any other value.
			/// </summary>
			Program,
			LocalLabel,
		}

		/// <summary>
		/// DeviceComment付きのJumpInfo
		/// </summary>
		public static class DeviceCommentJumpInfo
		{
            /// <summary>
			/// Pi部の名前
			/// </summary>
			public static readonly string PiDeviceName = "DeviceName";

            /// <summary>
			/// Pi部の連番コメント番号
			/// </summary>
			public static readonly string PiCmtNo = "CmtNo";

            /// <summary>
			/// Sウィンドウ部の非選択
			/// </summary>
			public static readonly string NoSelect = "0";

            /// <summary>
			/// Sウィンドウ部のテキスト選択
			/// </summary>
			public static readonly string SelectText = "1";

            /// <summary>
			/// Sウィンドウ部のセル選択
			/// </summary>
			public static readonly string SelectCell = "2";
		}
	}
}
