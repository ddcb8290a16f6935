/*
 * Event data that carries a settable boolean result, false until set, along with an object given
 * at construction; the popup-position and string-dictionary event data types build on it.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public class CommentBaseEventArgs : System.EventArgs
    {
        /// <summary>
        /// 判定結果
        /// </summary>
        private bool result;
        /// <summary>
        /// 判定を起こしたクラスのサブフォームを示すもの
        /// </summary>
        private object rootSender;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CommentBaseEventArgs()
        {
            // Both constructors start the result at false, so it stays false unless something
            // assigns Result.
            result = false;
            rootSender = null;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rootSender"></param>
        public CommentBaseEventArgs(object rootSender)
        {
            result = false;
            // The sender is stored as given, including null; the parameterless constructor leaves
            // it null instead.
            this.rootSender = rootSender;
        }

        /// <summary>
        /// 判定結果アクセサ
        /// </summary>
        public bool Result
        {
            set
            {
                result = value;
            }
            get
            {
                return result;
            }
        }
    }
}
