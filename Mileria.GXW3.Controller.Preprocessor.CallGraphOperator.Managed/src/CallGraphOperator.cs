/* ********************************************************************************************* */
///
/// @file CallGraphOperator.cs
///
/// CallGraphOperator提供クラス定義
///
/* ********************************************************************************************* */

namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    /// <summary>
    /// A node of a reference tree. The two self-typed links let nodes chain to a child and to a
    /// next node. Both links start null, so a fresh node has neither.
    /// </summary>
    public class _stReferenceTree
    {

        public string m_szNodeName;
        public ulong m_uiNodeId;
        public string m_szInstanceName;
        public ulong m_uiBodyId;
        public ulong m_uiHeaderId;
        public string m_szBodyJumpInfo;
        public string m_szHeaderJumpInfo;
        public _stReferenceTree m_stNextTree;
        public _stReferenceTree m_stChildTree;
        public bool m_bRecursive;


        /// <summary>
        /// The constructor defers to Clear, so a new node starts with empty strings, zero IDs, null
        /// links and m_bRecursive false, and none of its string fields are null.
        /// </summary>
        public _stReferenceTree()
        {
            Clear();
        }



        /// <summary>
        /// Clear resets the node in place. It only drops this node's references to the next and
        /// child nodes; those nodes themselves are not touched.
        /// </summary>
        public void Clear()
        {

            m_szNodeName = "";
            m_uiNodeId = 0;
            m_szInstanceName = "";
            m_uiBodyId = 0;
            m_uiHeaderId = 0;
            m_szBodyJumpInfo = "";
            m_szHeaderJumpInfo = "";
            m_stNextTree = null;
            m_stChildTree = null;
            m_bRecursive = false;
        }
    }

    /// <summary>
    /// Describes one FB instance, in the form that GetFBInstList returns in its list.
    /// </summary>
    public class _stFBInstance
    {

        public ulong m_eDefinePosType;
        public string m_szDefineProgramName;
        public string m_szInstName;


        /// <summary>
        /// As with the tree node, construction goes through Clear, so both strings start empty and
        /// m_eDefinePosType starts at zero.
        /// </summary>
        public _stFBInstance()
        {
            Clear();
        }


        public void Clear()
        {

            m_eDefinePosType = 0;
            m_szDefineProgramName = "";
            m_szInstName = "";
        }
    }

    // Callback Result Code class
    public class Results
    {
        /// <summary>
        /// Success is 0, and the other seven codes run from 1 to 7 in sequence, so each result has
        /// a distinct value.
        /// </summary>
        public const int Success = 0;
        public const int Failed = 1;
        public const int BadAlloc = 2;
        public const int StructuredException = 3;
        public const int EntityException = 4;
        public const int StdException = 5;
        public const int ArgumentError = 6;
        public const int UnknownException = 7;
    }
}
