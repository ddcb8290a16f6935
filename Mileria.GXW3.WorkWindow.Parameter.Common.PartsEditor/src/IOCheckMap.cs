/*
 * Keeps a list of uint check values for each node number. Add with a size creates a list filled
 * with 99, and Add with a list stores that list as given. The indexers read or write element 0 or
 * a chosen element, so the node must have been added first. An unknown node throws
 * KeyNotFoundException, and a bad index throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary> ユニットの入出力チェック結果情報を保持するクラス </summary>
    public class IOCheckMap
    {
        /// <summary>
        /// ユニットの現在の入出力状態を保持する変数。
        /// Key：ノード番号、Value：チェック結果
        /// </summary>
        protected Dictionary<uint, List<uint>> m_IOCheckLibrary;

        /// <summary>
        /// ノード番号からのチェック状態の取得及び設定を行う。
        /// </summary>
        /// <param name="dwNodeID">ノード番号</param>
        /// <returns>ノード番号に対応したチェック状態</returns>
        public uint this[uint dwNodeID]
        {
            get
            {
                // Reads element 0; a list from the sized Add always has at least one element.
                return m_IOCheckLibrary[dwNodeID][0];
            }
            set
            {
                m_IOCheckLibrary[dwNodeID][0] = value;
            }
        }

        public uint this[uint dwNodeID,int index]
        {
            get
            {
                return m_IOCheckLibrary[dwNodeID][index];
            }
            set
            {
                m_IOCheckLibrary[dwNodeID][index] = value;
            }
        }

        /// <summary>
        /// DictionaryにpairをAddする
        /// </summary>
        /// <param name="dwNodeID">ノード番号</param>
        /// <param name="wSize">配列のサイズ</param>
        public void Add(uint dwNodeID, ushort wSize)
        {
            List<uint> size = new List<uint>();

            int listSize;

            // wSize is unsigned, so only 0 takes this branch and still gets one slot; wSize 3
            // gives [99, 99, 99].
            if (wSize <= 0)
            {
                listSize = 1;
            }
            else
            {
                listSize = wSize;
            }

            for (int i = 0, length = listSize; i < length; i++)
            {
                size.Add(99u);
            }

            // A node that already exists keeps its list, and the new list is discarded without
            // error.
            if (!m_IOCheckLibrary.ContainsKey(dwNodeID))
            {
                m_IOCheckLibrary.Add(dwNodeID, size);
            }
        }


        /// <summary>
        /// DictionaryにpairをAddする
        /// </summary>
        /// <param name="dwNodeID">ノード番号</param>
        /// <param name="dataList">入出力のデータ</param>
        public void Add(uint dwNodeID, List<uint> dataList)
        {
            // Unlike the sized overload, a duplicate node throws ArgumentException. The caller's
            // list is stored itself, so later changes to it show here.
            m_IOCheckLibrary.Add(dwNodeID, dataList);
        }




        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public IOCheckMap()
        {
            m_IOCheckLibrary = new Dictionary<uint, List<uint>>();
        }

        /// <summary>
        /// Gives a live view of the node numbers, which changes as nodes are added.
        /// </summary>
        public Dictionary<uint, List<uint>>.KeyCollection Keys
        {
            get
            {
                return this.m_IOCheckLibrary.Keys;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so writes through it change this map.
        /// </summary>
        public List<uint> GetItem(uint dwNodeID)
        {
            return this.m_IOCheckLibrary[dwNodeID];
        }
    }
}
