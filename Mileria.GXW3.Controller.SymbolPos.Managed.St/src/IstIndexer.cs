/*
 * Keeps the symbol position cache in step when an IST block changes. OnGenerate takes the provider
 * lock, polling every 100 ms with an interrupt check until it gets it, and looks up the sender as
 * an IIstBlock. It releases the lock before any further work. A delete, an index data change or a
 * ParentPosition change in the update hash triggers a rebuild. A rebuild sets a delete condition
 * on the request for the old PI and, unless the block is deleted, re-inserts its symbols under the
 * new PI.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// ST関連の索引処理クラス
    /// </summary>
    public class IstIndexer : StIndexer
    {
        /// <summary>
        /// 索引生成処理
        /// </summary>
        /// <param name="sender">イベント発信元</param>
        /// <param name="args">更新ハッシュ</param>
        /// <param name="request">SymbolPosキャッシュ更新命令依頼</param>
        public override void OnGenerate(ulong sender, ref Dictionary<string, string> args, ref SymbolRequest request)
        {
            // Declared outside the try so the block found under the lock is still usable after the
            // finally releases it.
            IIstBlock element = null;
            bool isLocked = false;
            try
            {
                isLocked = _provider.TryLock();
                while (!isLocked)
                {
                    Wait(100);
                    InterruptTest();

                    isLocked = _provider.TryLock();
                }

                // A missing element, or one that is not an IIstBlock, returns here; the finally
                // still releases the lock.
                element = _provider.FindElement(sender) as IIstBlock;
                if (element == null)
                {
                    return;
                }
            }
            finally
            {
                if (isLocked)
                {
                    _provider.Unlock();
                }
            }

            // PIの再生成をした場合、削除するSymbolが見つからないので追加の削除命令を作成し依頼に追加する。
            var parentId = element.Parent.Id;

            var isPiMaking = false;
            // Defaults to the current PI; a ParentPosition change replaces it with the value from
            // before the change, since cached entries were stored under that one.
            var cachedPi = element.ParentPosition;
            string newPi = null;
            if (args.ContainsKey("Deleted"))
            {
                // 削除されているとき、SymbolPosから削除する
                isPiMaking = true;
            }

            if (args.ContainsKey("IndexingDataChanged"))
            {
                // 索引データが変更されたため、SymbolPosから削除する
                isPiMaking = true;
            }

            if (args.ContainsKey("ParentPosition"))
            {
                // ParentPositionが変更されたばあい、SymbolPosから削除する
                isPiMaking = true;
                cachedPi = args["ParentPosition_before"];
                newPi = args["ParentPosition_after"];
            }

            if (isPiMaking)
            {
                // ParentPositionが空でない場合のみ、削除条件を設定する
                if (!string.IsNullOrEmpty(cachedPi))
                {
                    // Example: parentId 5 and PI "a'b" give Position GLOB 'ID=5<tab>PI=a''b*', a
                    // prefix of what IstPositionConverter builds. Doubled quotes keep the SQL
                    // literal intact.
                    request.DelCondition = string.Format(" WHERE ( Position GLOB 'ID={0}\tPI={1}*' )", parentId, cachedPi.Replace("'", "''"));
                }
                // 削除されていない場合に、SymbolPosに追加する
                if (!element.Deleted)
                {
                    // newPi stays null unless ParentPosition changed.
                    InsertSymbol(element, parentId, ref request, newPi);
                }
            }
        }
    }
}
