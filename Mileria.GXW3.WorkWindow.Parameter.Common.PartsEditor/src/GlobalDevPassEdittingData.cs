/*
 * Passes global device input between callers as one object: a list of per-unit
 * GlobalDevEdittingData entries, a file path string and a ulong size. The constructor starts it
 * with an empty list, an empty path and size 0.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// グローバルデバイス入力値受け渡し用の構造体
    /// </summary>
    public class GlobalDevPassEdittingData
    {
        private List<GlobalDevEdittingData> m_GlobalDevEditList;	// グローバルデバイスユニットの入力値格納リスト
        private string	m_FileName;									// ファイルパス
        /// <summary>
        /// This value is stored apart from the list and is not computed from the list's count.
        /// </summary>
        private ulong	m_GlobalDevSize;							// GlobalDevSize

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GlobalDevPassEdittingData()
        {
            // The list is created through the property setter, so a new object never holds a null
            // list unless null is later assigned.
            GlobalDevEditList = new List<GlobalDevEdittingData>();
            m_FileName = "";
            m_GlobalDevSize = (ulong)0;
        }

        /// <summary>
        /// グローバルデバイスユニットの入力値格納リスト
        /// </summary>
        public List<GlobalDevEdittingData> GlobalDevEditList
        {
            get 
            {
                return m_GlobalDevEditList; 
            }
            set 
            { 
                // The setter stores the caller's list reference without copying it, so changes
                // made through either reference are seen by both.
                m_GlobalDevEditList = value; 
            }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FileName
        {
            get 
            { 
                return m_FileName; 
            }
            set 
            { 
                // The path is kept exactly as given; no checks are made on it.
                m_FileName = value; 
            }
        }

        /// <summary>
        /// GlobalDevSize
        /// </summary>
        public ulong GlobalDevSize
        {
            get
            {
                return m_GlobalDevSize;
            }
            set
            {
                m_GlobalDevSize = value;
            }
        }
    }
}
