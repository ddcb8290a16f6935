/*
 * Records a paste source and destination object ID pair, and a fixed set of ASSIGN_PROJECT_MAX
 * project-name slots. Every slot starts as an empty string. Both accessors reject an index outside
 * 0 to ASSIGN_PROJECT_MAX - 1 with ArgumentOutOfRangeException. The setter ignores an empty name,
 * so it can never clear a filled slot back to empty.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// アサインプロジェクト情報クラス
    /// </summary>
    public class AssignProjectInfo
    {
        /// <summary>
        /// 最大アサインプロジェクト数
        /// </summary>
        public const int ASSIGN_PROJECT_MAX = 4;

        private uint m_OldObjectId;
        private uint m_NewObjectId;
        private List<string> m_ProjectsNameList;

        /// <summary>
        /// ペースト元オブジェクトID
        /// </summary>
        public uint OldObjectId
        {
            get { return m_OldObjectId; }
            set { m_OldObjectId = value; }
        }

        /// <summary>
        /// ペースト先オブジェクトID
        /// </summary>
        public uint NewObjectId
        {
            get { return m_NewObjectId; }
            set { m_NewObjectId = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AssignProjectInfo()
        {
            m_OldObjectId = 0;
            m_NewObjectId = 0;

            // The list is pre-filled to its full size, so after a range check the indexer in
            // GetProjectName and SetProjectName always finds an element.
            m_ProjectsNameList = new List<string>();
            for (int i = 0; i < ASSIGN_PROJECT_MAX; i++)
            {
                m_ProjectsNameList.Add(String.Empty);
            }
        }

        /// <summary>
        /// プロジェクト名取得
        /// </summary>
        /// <param name="iIndex">管理番号</param>
        /// <returns>プロジェクト名</returns>
        public string GetProjectName(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= ASSIGN_PROJECT_MAX))
            {
                throw new ArgumentOutOfRangeException();
            }

            return m_ProjectsNameList[iIndex];
        }

        /// <summary>
        /// プロジェクト名設定
        /// </summary>
        /// <param name="iIndex">管理番号</param>
        /// <param name="strProjectName">プロジェクト名</param>
        public void SetProjectName(int iIndex, string strProjectName)
        {
            if ((iIndex < 0) || (iIndex >= ASSIGN_PROJECT_MAX))
            {
                throw new ArgumentOutOfRangeException();
            }

            // 空文字の場合は設定しない
            if (strProjectName == String.Empty)
            {
                // Only String.Empty is skipped and the slot keeps its earlier value; a null name
                // is not equal to String.Empty, so it is stored.
                return;
            }

            m_ProjectsNameList[iIndex] = strProjectName;
        }
    }
}
