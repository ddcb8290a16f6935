/*
 * Hands out function IDs from a fixed pool and ties each ID it hands out to the ladder body ID
 * that asked for it. One shared instance holds a table of ID entries, each with an in-use flag and
 * a body ID. GetNewFunctionID marks the first free entry as used for the caller's body ID.
 * ReleaseFunctionID frees the entry holding that body ID, so callers release with the same body ID
 * they allocated with.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model {
    class DNaviFunctionIDManager {
        //インスタンスを一つだけ作成する。
        private static DNaviFunctionIDManager m_dNaviFunctionIDManager;

        //任意のfunctionIdを割り当てると
        //割り当てられているかどうかのフラグを立てる。

        //Tuple bool bData     割り当てられているかどうか
        //      ulong LdBodyId ファンクションブロックをクリック作成したEDオープン中
        //FuncitonIDを登録するコンテナ bool型で初期化
        //まず一個しか作れないようにする。
        private Dictionary<int, Tuple<bool, ulong>> m_dNaviFunctionIDDictionary =
            new Dictionary<int, Tuple<bool, ulong>>();


        //デフォルトコンストラクラに隠す。
        private DNaviFunctionIDManager() {
            // Fills the pool with the 20 keys 35 through 54, each marked unused with body ID 0.
            for (int i = 35, endfuncId = 54; i <= endfuncId; ++i)
            {
                this.m_dNaviFunctionIDDictionary[i] = Tuple.Create(false, (ulong)0);
            }
        }
        public static DNaviFunctionIDManager GetDNaviFunctionIDManager() {

            //初めてinstanceを作るときしか呼ばれないのでreturnの前に持っていく。
            if (m_dNaviFunctionIDManager == null) {
                m_dNaviFunctionIDManager = new DNaviFunctionIDManager();
            }

            return m_dNaviFunctionIDManager;
        }

        //使われていないidをdictionaryの中から探して使う
        public int GetNewFunctionID(ulong LdBodyId) {
            //ユーザーに開放されているfuncitonIDは7スタートだが、ナビは同時利用なし
            int retId = 7;

            // Takes the first unused entry the enumeration reaches; if every entry is in use the
            // loop finds nothing and the starting value 7 is returned instead of a pooled key.
            foreach (var item in this.m_dNaviFunctionIDDictionary) {
                if (!item.Value.Item1) {//not use
                    retId = item.Key;
                    this.m_dNaviFunctionIDDictionary[item.Key] = Tuple.Create(true, LdBodyId);
                    // The loop stops right after the write, since enumerating a dictionary further
                    // after writing to it can fail.
                    break;
                }
            }
            
            return retId;
        }
        
        //使い終わったidはしっかり返却する。
        public void ReleaseFunctionID(ulong LdBodyId) {
            foreach (var item in this.m_dNaviFunctionIDDictionary) {
                // Only the first entry holding this body ID is freed; passing 0 matches an unused
                // entry and just rewrites it as unused.
                if (LdBodyId == item.Value.Item2) {
                    this.m_dNaviFunctionIDDictionary[item.Key] = Tuple.Create(false, (ulong)0);
                    break;
                }
            }
        }
    }
}
