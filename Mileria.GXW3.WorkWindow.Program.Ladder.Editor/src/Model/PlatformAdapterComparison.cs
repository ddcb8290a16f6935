/*
 * Serves the ladder comparison view as a PlatformAdapter that answers grid, step and column
 * queries without a drawing thread or editable settings. Drawing requests and the mode, scale and
 * width setters do nothing, and the mode, device comment and scope block getters return fixed
 * values. SetRootName has to run first, because it stores the body and its enclosing POU, which
 * GetPosToStep and GetProjectAndTreeViewBridge read. Step numbers, column widths and variable
 * strings are looked up once and then kept in dictionaries for the life of the object. Step
 * lookups use source-position info on M2GCPU and step info otherwise, and the M2GCPU path records
 * the POU id so that Dispose can clear that cache.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using ILdBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>プラットフォームアダプター（比較用）クラス</summary>
    /// <remarks>FD.No.LHA-1A</remarks>
    public class PlatformAdapterComparison : PlatformAdapter
    {
        #region dispose

        /// <summary>処理済みであることを示す値 true:処理済み</summary>
        private bool m_bDisposed = false;

        /// <summary>ブロックペディング情報の取得で使用するLdBody</summary>
        private ILdBody iLdBody;

        /// <summary>ブロックペディング情報の取得で使用するPOU</summary>
        private IPou iPou;

        /// <summary>解放処理</summary>
        /// <param name="bDisposing"> true : Disposeメソッド呼び出し </param>
        protected override void Dispose(bool bDisposing)
        {
            // 処理済みを調べる
            if (!m_bDisposed)
            {
                // Disposeメソッド呼び出しを調べる
                if (bDisposing)
                {
                    // 管理リソースを解放

                    // Entityプロバイダー
                    if (null != m_provider)
                    {
                        // The provider is released and dropped so nothing here reuses a disposed
                        // instance.
                        m_provider.Dispose();
                        m_provider = null;
                    }
                    //SourcePositionInfoをクリア
                    if (null != this.m_sourcePositionInfo)
                    {
                        // Clears the source-position cache for the last POU id that GetPosToStep
                        // or GetStepNo queried on the M2GCPU path.
                        this.m_sourcePositionInfo.ClearAllCache(m_sourcePositionPouId);
                    }
                }
            }
            // Set on every call, whether or not bDisposing is true, so managed resources are
            // released at most once; the base Dispose still runs each time.
            m_bDisposed = true;

            // ベースクラスのDispose実行
            base.Dispose(bDisposing);
        }
        #endregion


        /// <summary>ルート名称の設定</summary>
        /// <param name="id">要素ID</param>
        protected override void SetRootName(ulong id)
        {
            // The base setup runs first; the element is then looked up again here to keep the body
            // and its POU for the step and bridge lookups.
            base.SetRootName(id);

            IElement el = m_provider.FindElement(id);
            // An unknown id leaves iLdBody and iPou as they were and RootName as the base set it.
            if (null == el)
            {
                return;
            }

            IElement parent;
            // The element is taken as an LdBody, and the parent walk below reads its Parent
            // directly.
            this.iLdBody = el as ILdBody;

            parent = this.iLdBody.Parent;
            // Climbs the parent chain to the first IPou ancestor; when there is none, the loop
            // ends at the top with parent null.
            while (parent != null)
            {
                if (parent as IPou != null)
                {
                    break;
                }

                parent = parent.Parent;
            }

            // iPou becomes null when no POU encloses the body, and GetPosToStep then returns
            // without touching its ref arguments.
            this.iPou = parent as IPou;
            RootName = (el as ILdBody).RootName;
        }

        #region member
        /// <summary>
        /// Translated user strings per variable, filled by VariableToUserString.
        /// </summary>
        private Dictionary<Variable, string> m_VariableToString = new Dictionary<Variable, string>();
        /// <summary>ルートの新→旧ステップポジションマップ</summary>
        public Dictionary<GridPos, GridPos> m_NewPosToOldPos = new Dictionary<GridPos, GridPos>();
        /// <summary>ルートの旧→新ステップポジションマップ</summary>
        public Dictionary<GridPos, GridPos> m_OldPosToNewPos = new Dictionary<GridPos, GridPos>();
        /// <summary>LordBody情報(列幅情報)　key：ボディID</summary>
        private Dictionary<ulong,List<int>>  m_diccolWidthList = new Dictionary<ulong, List<int>>();
        /// <summary>比較は表示行を入れずに行うのでブロックIDの空行数を入れる</summary>
        public int BlankRowCount = 0;

        /// <summary>Entityプロバイダー</summary>
        private EntityProvider m_provider = new EntityProvider();

        /// <summary>図面ブロックID、ブロック内ステップ位置からステップNO.算出 key：[pouID+blockID]</summary>
        private Dictionary<Tuple<ulong,Id>, int> m_StepNo = new Dictionary<Tuple<ulong,Id>,int>();
        #endregion member

        #region constructor
        /// <summary>デフォルトコンストラクタ</summary>
        /// <param name="id">要素Id</param>
        public PlatformAdapterComparison(ulong id)
            : base(id)
        {
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="id">要素Id</param>
        /// <param name="labelDatabase">ラベルデータベース</param>
        public PlatformAdapterComparison(ulong id, AbstractLabelDatabase labelDatabase)
            : base(id, labelDatabase)
        {
        }
        #endregion constructor


        /// <summary>
        /// 描画スレッド・スクロールスレッドにデリゲートで依頼する
        /// </summary>
        /// <param name="req">依頼内容</param>
        internal override void SendReqForConsumer(Action req)
        {
        }

        /// <summary>
        /// 描画スレッド・スクロールスレッドにデリゲートで依頼する
        /// </summary>
        internal void SendReqForConsumer()
        {
        }

        /// <summary>
        /// 新旧マップのセッター
        /// </summary>
        /// <param name="NewPosToOldPos">新→旧マップ</param>
        /// <param name="OldPosToNewPos">旧→新マップ</param>
        public void SetPosMap(Dictionary<GridPos, GridPos> NewPosToOldPos, Dictionary<GridPos, GridPos> OldPosToNewPos)
        {
            // Keeps the caller's dictionaries themselves, not copies, so changes the caller makes
            // later are seen here.
            m_NewPosToOldPos = NewPosToOldPos;
            m_OldPosToNewPos = OldPosToNewPos;
        }

        /// <summary>ブロック側編集モード(詳細or簡易)設定</summary>
        /// <param name="ldBodyId">LdBodyのID</param>
        /// <param name="type">入力モード種別</param>
        internal override void SetPrgMode(ulong ldBodyId, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type)
        {
        }

        /// <summary>ブロック側編集モード(詳細or簡易)取得</summary>
        /// <param name="ldBodyId">LdBodyのID</param>
        /// <returns>入力モード種別</returns>
        internal override Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE GetPrgMode(ulong ldBodyId)
        {
            // Always reports simple mode, whatever body is asked about.
            return LD_MODE_TYPE.SIMPLE;
        }

        /// <summary>画面の表示倍率を設定する。</summary>
        /// <param name="ldBodyId">LdBodyのID</param>
        /// <param name="scale">倍率</param>
        /// <remarks>FD.No.LHA-1A</remarks>
        internal override void SetLdBodyScale(ulong ldBodyId, int scale)
        {
        }

        /// <summary>指定されたデバイス文字列に対応するデバイスコメントを取得する</summary>
        /// <remarks>
        /// FD.No.LHA-2A
        /// </remarks>
        /// <param name="pouId">POU Id</param>
        /// <param name="deviceString">指定されたデバイス文字列</param>
        /// <returns>デバイスコメント文字列</returns>
        internal override Tuple<string, uint> GetDeviceComment(ulong pouId, string deviceString)
        {
            // Gives an empty comment and 0 for every device.
            return new Tuple<string, uint>( String.Empty, 0);
        }

        /// <summary>ステップNoから図面ブロックIDとモデル上の位置を取得する</summary>
        /// <param name="stepNum">ステップNo</param>
        /// <param name="blockId">ブロックID</param>
        /// <param name="modelPos">モデル上の位置</param>
        /// <remarks>FD.No.LHA-9-0516</remarks>
        internal void GetPosToStep(int stepNum, ref Id blockId, ref GridPos modelPos)
        {
            // Without a POU from SetRootName, both ref arguments keep the caller's values.
            if (null != this.iPou)
            {

                string vtString = null;
                // On M2GCPU with source-position info, the editor position comes from that cache
                // and the POU id is recorded for Dispose; otherwise step info supplies it.
                if (this.IsM2GCPU && this.m_sourcePositionInfo != null)
                {
                    m_sourcePositionInfo.GetEditorPos(this.iPou.Id, (uint)stepNum, out vtString);
                    this.m_sourcePositionPouId = this.iPou.Id;

                }
                else
                {
                    m_stepInfo.GetSourcePosFromStep(this.iPou.Id, stepNum, ref vtString);  // JPN IN-00019
                }

	    // A null or empty result, or one with fewer than three comma-separated fields, leaves
	    // blockId and modelPos unchanged.
	    if (!string.IsNullOrEmpty(vtString))
	    {
	     string[] posList = vtString.Split(',');
	     if (3 <= posList.Length)
	     {
	      // The first field holds a block id in braces; both braces are removed before it becomes
	      // a GuidId.
	      posList[0] = posList[0].Replace("{", "");
	      posList[0] = posList[0].Replace("}", "");

	      // The second and third fields are parsed as integers into the grid position, and a
	      // non-numeric field makes int.Parse throw; modelPos is set before blockId, so if the
	      // GuidId constructor throws, the position has already changed.
	      modelPos = new GridPos(int.Parse(posList[1]), int.Parse(posList[2]));
	      blockId = new GuidId(posList[0]);
	     }
	    }
	   }
        }

        /// <summary>ProjectロケーションからTreeViewロケーションへの橋渡しのオブジェクトを返す</summary>
        /// <returns>TreeViewブリッジ</returns>
        /// <exception cref="LDSystemException">システム例外の送出</exception>
        internal override IProjectAndTreeViewBridge GetProjectAndTreeViewBridge()
        {
            // A new provider is used for each call and disposed at the end; the bridge that is
            // returned is an element found through it.
            using (EntityProvider en = new EntityProvider())
            {
                // Reads iLdBody, so SetRootName must have set it first; a root name that is not
                // found throws a programming-error exception.
                IRoot el = en.FindRoot(this.iLdBody.RootName);
                if (el == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // Only the first bridge descendant is used; if it is not an
                // IProjectAndTreeViewBridge, the call throws.
                IElement[] pouBodys = el.FindDescendants(Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge);
                if (pouBodys[0] as IProjectAndTreeViewBridge != null)
                {
                    return pouBodys[0] as IProjectAndTreeViewBridge;
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }


        /// <summary>
        /// 図面ブロックの、Project側のブロックエレメントからTreeView側のブロックのエレメントを返す
        /// </summary>
        /// <remarks>上書き</remarks>
        /// <param name="bodyId">
        /// Projectの図面ブロックエレメントID
        /// </param>
        /// <returns>
        /// ProjectにIDが見つからなかったらnullを返す
        /// </returns >
        protected override Entity.Managed.Base.ProjectInfo.TreeView.ILdBody TranslateProjectToTreeView(ulong bodyId)
        {
            // Maps the project body id through the bridge, then looks up the tree-view element
            // with a provider of its own.
            ulong id = GetProjectAndTreeViewBridge().GetTreeViewElementId(bodyId);
            using (EntityProvider proj = new EntityProvider())
            {
                // Returns the element only when it is a tree-view LdBody; any other element, or
                // none, gives null.
                if (proj.FindElement(id) is Entity.Managed.Base.ProjectInfo.TreeView.ILdBody)
                {
                    return proj.FindElement(id) as Entity.Managed.Base.ProjectInfo.TreeView.ILdBody;
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>ブロック描画表示列の幅設定</summary>
        /// <param name="LdBodyId">LdBodyのID</param>
        /// <param name="colWidthList">列の幅</param>
        /// <remarks>FD.No.LHA-1A</remarks>
        internal override void SetLdBodyColWidths(ulong LdBodyId, List<int> colWidthList)
        {
        }

        /// <summary>
        /// POUIDとブロックIDから、ステップNoを求める。(M2GCPUの場合は、EditorPosを取得する。)
        /// </summary>
        /// <param name="pouId">POUId</param>
        /// <param name="blockId">図面ブロックID</param>
        /// <returns>取得できなければ、-1を返す。</returns>
        internal override int GetStepNo(ulong pouId, Id blockId)
        {
            // Results are cached per POU and block pair, including -1 when nothing was found, so
            // each pair is worked out once.
            Tuple<ulong,Id> key = new Tuple<ulong,Id>( pouId, blockId );
            if ( this.m_StepNo.ContainsKey( key ) )
            {
                return this.m_StepNo[key];
            }

            int stepNo = -1;
            // Without step info the result stays -1, and that value is cached.
            if ( this.m_stepInfo != null )
            {
                // The body element found for the POU supplies the id that both lookup paths need.
                ulong id = this.GetBodyElementByPouId( pouId ).Id;
                // On M2GCPU with source-position info, the block's offset becomes the step number
                // and the POU id is recorded for Dispose; otherwise the step info's block step
                // size fills stepNo.
                if ( this.IsM2GCPU && this.m_sourcePositionInfo != null )
                {
                    uint offset = 0;
                    this.m_sourcePositionInfo.GetBlockMilOffset( pouId, id, (GuidId)blockId, out offset );
                    stepNo = (int)offset;
                    this.m_sourcePositionPouId = pouId;
                }
                else
                {
                    this.m_stepInfo.GetBlockStepSize( pouId, id, (GuidId)blockId, ref stepNo );
                }
                
            }

            // Add cannot collide here, because ContainsKey returned false above.
            this.m_StepNo.Add( key, stepNo );
            return stepNo;
        }

        /// <summary>指定された変数から検索用の文字列を取得する</summary>
        /// <param name="target">指定された変数情報</param>
        /// <param name="option">指定された変数情報からユーザ文字列へ変換するためのオプション</param>
        /// <returns>ユーザに表示する文字列</returns>
        public override string VariableToUserString(Variable target, Mileria.GXW3.Utility.Managed.Translator.Lang.VariableToUserStringTranslatorOption option)
        {
            // An empty string comes back for a null target, a failed translation or a failed
            // check.
            string result = string.Empty;
            try
            {

                if (target != null && m_VariableToString != null)
                {
                    // A cached string is returned without running the translator or its checker
                    // again.
                    if (m_VariableToString.ContainsKey(target) == true)
                    {
                        result = m_VariableToString[target];
                    }
                    else
                    {
                        // 初回の呼び出し時に初期化する
                        if (m_v2us == null)
                        {
                            // The translator is built on the first cache miss with this adapter's
                            // label database and is reused afterwards.
                            m_v2us = new Mileria.GXW3.Utility.Managed.Translator.Lang.VariableToUserStringTranslator(this.LabelDatabase);
                        }

                        result = m_v2us.Translate(target, option);
                        // When RunChecker is set, a failing check throws, the catch below turns
                        // that into an empty string, and nothing is cached for the variable, so
                        // the next call translates it again.
                        if (option.RunChecker == true)
                        {
                            m_v2us.CheckAndThrowException();
                        }
                        // The cache key is the variable alone, so a later call with other options
                        // gets the string made with the options of the first call.
                        m_VariableToString[target] = result;
                    }
                }

            }
            catch (System.Exception)
            {
                result = string.Empty;
            }
            return result;

        }

        /// <summary>ブロック描画表示列の幅取得</summary>
        /// <param name="LdBodyId">LdBodyのID</param>
        /// <returns>列の幅</returns>
        /// <remarks>FD.No.LHA-1A</remarks>
        internal override List<int> GetLdBodyColWidths(ulong LdBodyId)
        {

            // Widths are read from the body once per id and then served from the cache; the same
            // List instance is returned each time, so a caller that changes it also changes the
            // cached widths.
            if (!m_diccolWidthList.ContainsKey(LdBodyId))
            {
                IElement ld = this.m_provider.FindElement(LdBodyId);
                // An id that is not an LdBody throws a programming-error exception, and nothing is
                // cached.
                if (!(ld is ILdBody))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                ILdBody ldl = ld as ILdBody;
                List<int> colWidthList = new List<int>();
                // GetColWidth assigns the list through its out parameter, replacing the empty list
                // made above.
                ldl.GetColWidth(out colWidthList);
                m_diccolWidthList.Add(LdBodyId, colWidthList);
            }


            return m_diccolWidthList[LdBodyId];
        }

        /// <summary>スコープブロックのIDを取得する。</summary>
        /// <param name="bodyId">POUボディID</param>
        /// <returns>スコープブロック</returns>
        internal override Id GetScopeBlockId(ulong bodyId)
        {
            // Gives no scope block for any body.
            return null;
        }
    }
}
