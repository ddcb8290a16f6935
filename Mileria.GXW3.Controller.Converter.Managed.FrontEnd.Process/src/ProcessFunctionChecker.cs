/*
 * Combines a placement checker and a type checker into three yes/no checks on an FB of a given
 * data type used in a body. Each check first asks whether that kind of process-control FB is
 * allowed where the body sits. If it is, the result is true without looking at the type. Otherwise
 * the result is false only when the type checker finds fbDataType to be that kind. Any other FB
 * type, including a name that matches no POU, is accepted.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// <para>プロセス制御機能用FBチェッククラス。</para>
    /// <para>依存性逆転のために実装しています。</para>
    /// </summary>
    public class ProcessFunctionChecker
    {
        private ProcessFbUsabilityChecker m_processFbUsabilityChecker;
        private ProcessFbChecker m_processFbChecker;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="body">ボディ。本メソッドでは、この情報を用いて呼び出し元を特定する。</param>
        /// <param name="szRootName">ルート名。プロセス制御FBを取得する際に寄分ける。</param>
        public ProcessFunctionChecker(IBody body, string szRootName)
        {
            // The placement is resolved once from the body, and the FB list is loaded once for
            // szRootName; all three checks share both.
            m_processFbUsabilityChecker = new ProcessFbUsabilityChecker(body);
            m_processFbChecker = new ProcessFbChecker(szRootName);
        }

        /// <summary>
        /// <para>タグアクセスFB使用チェック</para>
        /// </summary>
        /// <param name="fbDataType">インスタンスしたFBのデータタイプ</param>
        /// <returns>チェック結果</returns>
        public bool CheckUsabilityAboutTagFb(string fbDataType)
        {
            if (m_processFbUsabilityChecker.CanUseTagFb())
            {
                //タグおよびプロセス制御クラスタグFB使用OK
                return true;
            }
            else
            {
                // Example: in a function POU CanUseTagFb is false. A type of kind 3 is then
                // refused, while a type of kind 2 passes here because only the tag-FB kind is
                // tested.
                if (m_processFbChecker.IsTagFB(fbDataType))
                {
                    //タグおよびプロセス制御クラスタグFBであるため、使用不可能
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// <para>プロセス制御コメント直結FB使用チェック</para>
        /// </summary>
        /// <param name="fbDataType">インスタンスしたFBのデータタイプ</param>
        /// <returns>チェック結果</returns>
        public bool CheckUsabilityAboutGeneralProcessFB(string fbDataType)
        {
            if (m_processFbUsabilityChecker.CanUseGeneralProcessFb())
            {
                //汎用プロセス制御用直結FB使用OK
                return true;
            }
            else
            {
                // Only kind 1 is refused when placement forbids general process FBs.
                if (m_processFbChecker.IsGeneralProcessFB(fbDataType))
                {
                    //汎用プロセス制御用直結FBであるため、使用不可能
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// <para>プロセス制御タグI/Oアクセス(タグRead/Write)FB使用チェック</para>
        /// </summary>
        /// <param name="fbDataType">インスタンスしたFBのデータタイプ</param>
        /// <returns>チェック結果</returns>
        public bool CheckUsabilityAboutTagAccessFb(string fbDataType)
        {
            if (m_processFbUsabilityChecker.CanUseTagAccessFb())
            {
                //プロセス制御タグI/Oアクセス(タグRead/Write)OK
                return true;
            }
            else
            {
                // Example: for an FBD body in a program file with UseProcessEx set, tag FBs are
                // allowed but this check is false, so a type of kind 2 is refused.
                if (m_processFbChecker.IsTagAccessFb(fbDataType))
                {
                    //プロセス制御タグI/OアクセスFBであるため、使用不可能
                    return false;
                }
            }
            return true;
        }
    }
}
