/*
 * Holds the state of one operation before and after it runs: a function type, z-order maps and
 * selection lists for the start and end, and a list of NotifyData entries. The constructor gives
 * every collection an empty instance. Dispose clears them, disposes each NotifyData and then sets
 * the members to null.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    ///  メメント情報
    /// </summary>
    [Serializable()]
    public class Memento : IDisposable
    {
        public FunctionType FunctionType
        {
            get { return m_FunctionType; }
            set { m_FunctionType = value; }
        }

        /// <summary>
        /// Maps a uint key to an int z-order value as at the start; EndZOrderDictionary holds the
        /// same kind of map for the end.
        /// </summary>
        public Dictionary<uint, int> BeginZOrderDictionary
        {
            get { return m_BeginZOrderDictionary; }
            set { m_BeginZOrderDictionary = value; }
        }

        public Dictionary<uint, int> EndZOrderDictionary
        {
            get { return m_EndZOrderDictionary; }
            set { m_EndZOrderDictionary = value; }
        }


        public List<uint> BeginSelectedObjectList
        {
            get { return m_BeginSelectedObjectList; }
            set { m_BeginSelectedObjectList = value; }
        }

        public List<uint> EndSelectedObjectList
        {
            get { return m_EndSelectedObjectList; }
            set { m_EndSelectedObjectList = value; }
        }

        public List<NotifyData> BufferData
        {
            get { return m_BufferData; }
            set { m_BufferData = value; }
        }


        /// <summary>
        /// 機能種別
        /// </summary>
        private FunctionType m_FunctionType;

        /// <summary>
        /// ユニット情報（開始時）
        /// </summary>
        private Dictionary<uint, int> m_BeginZOrderDictionary;

        /// <summary>
        /// ユニット情報（終了時）
        /// </summary>
        private Dictionary<uint, int> m_EndZOrderDictionary;

        /// <summary>
        /// 選択しているブロックのリスト（開始時）
        /// </summary>
        private List<uint> m_BeginSelectedObjectList;

        /// <summary>
        /// 選択しているブロックのリスト（終了時）
        /// </summary>
        private List<uint> m_EndSelectedObjectList;

        /// <summary>
        /// ブロックリスト
        /// </summary>
        private List<NotifyData> m_BufferData;

        /// <summary>
        /// データの初期化
        /// </summary>
        public Memento()
        {
            // Collections start empty rather than null, so callers can add to them without a null
            // check until Dispose runs.
            m_FunctionType = FunctionType.None;
            m_BeginZOrderDictionary = new Dictionary<uint, int>(); ;
            m_EndZOrderDictionary = new Dictionary<uint, int>(); ; ;
            m_BeginSelectedObjectList = new List<uint>();
            m_EndSelectedObjectList = new List<uint>();
            m_BufferData = new List<NotifyData>(); 
        }

        #region IDisposable メンバ
        /// <summary>
        /// Public entry that runs the cleanup path with disposing set to true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose (bool disposing)
        {
            // Every step checks for null first, so a second Dispose, or one after a setter stored
            // null, does nothing for those members.
            if( disposing )
            {
                // リソース破棄
                if (this.BeginSelectedObjectList != null)
                {
                    this.BeginSelectedObjectList.Clear();
                }
                if (this.EndSelectedObjectList != null)
                {
                    this.EndSelectedObjectList.Clear();
                }
                if (this.BeginZOrderDictionary != null)
                {
                    this.BeginZOrderDictionary.Clear();
                }
                if (this.EndZOrderDictionary != null)
                {
                    this.EndZOrderDictionary.Clear();
                }
                if (this.BufferData != null)
                {
                    // Each NotifyData is disposed before the list is cleared, while the references
                    // are still reachable.
                    foreach (NotifyData data in this.BufferData)
                    {
                        data.Dispose();
                    }
                    this.BufferData.Clear();
                }

                // After this point every collection property returns null, so code that reads them
                // after Dispose must expect null.
                this.BeginSelectedObjectList = null;
                this.EndSelectedObjectList = null;
                this.BeginZOrderDictionary = null;
                this.EndZOrderDictionary = null;
                this.BufferData = null;
            }
        }

        #endregion
    }
}
