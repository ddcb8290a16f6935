/*
 * Event data for initialising parameters, carrying a string-to-string dictionary alongside the
 * inherited result flag; both constructors give it a new empty dictionary, so it is non-null right
 * after construction.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// パラメータを初期化する時用の構造体
    /// </summary>
    public class UpdateEventArgs : CommentBaseEventArgs
    {
        /// <summary>格納用辞書</summary>
        private Dictionary<string,string> m_args;

        /// <summary>
        /// アーギュメント
        /// </summary>
        public Dictionary<string, string> args
        {
            get
            {
                return m_args;
            }
            set
            {
                // Any dictionary is accepted here, including null, and it replaces the one created
                // by the constructor.
                m_args = value;
            }
        }
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UpdateEventArgs()
        {
            args = new Dictionary<string, string>();
        }
        /// <summary>
        /// オーバーライドされたコンストラクタ
        /// </summary>
        /// <param name="rootSender"></param>
        public UpdateEventArgs(object rootSender)
            : base(rootSender)
        {
            // The base constructor stores the root sender and sets Result to false before this
            // dictionary is assigned through the property setter.
            args = new Dictionary<string, string>();
        }
    }
}
