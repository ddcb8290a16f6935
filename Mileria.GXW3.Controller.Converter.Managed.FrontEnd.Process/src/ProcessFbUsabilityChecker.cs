/*
 * Decides, from where a body sits in the project tree, whether process-control FBs may be used in
 * it. The constructor walks up from the body to the nearest program file, FB POU, function POU or
 * SFC body and records which one it found. It also keeps that program file or FB POU. The three
 * CanUse methods then combine this placement with the body's language. Each first lets through FBs
 * that IsMakerFbLibrary accepts: an FB POU with a nonzero ProcessControlType, or one the library
 * controller reports as coming from a unit data source.
 */
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using IProgramFile = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// <para>プロセス制御機能用FB使用可否チェッククラス。</para>
    /// <para>FBがどこに配置されているか、においてチェックを実行する。</para>
    /// </summary>
    public class ProcessFbUsabilityChecker
    {
        /// <summary>
        /// プログラム機器種
        /// </summary>
        private enum ProgramFileType
        {
            /// <summary>
            /// PROGRAM
            /// </summary>
            PROGRAM,
            /// <summary>
            /// FB
            /// </summary>
            FB,
            /// <summary>
            /// FUN
            /// </summary>
            FUN,
            /// <summary>
            /// SFC
            /// </summary>
            SFC,
            /// <summary>
            /// 上記以外
            /// </summary>
            OTHER
        }

        /// <summary>
        /// ボディ
        /// </summary>
        private IBody m_body;

        /// <summary>
        /// プログラム機器種
        /// </summary>
        private ProgramFileType m_programFileType;

        /// <summary>
        /// プログラムファイル
        /// </summary>
        private IProgramFile m_programFile;

        /// <summary>
        /// FBファイル
        /// </summary>
        private IFbPou m_fbPou;

        /// <summary>
        /// ライブラリコントローラ
        /// </summary>
        private ILibraryController m_libraryController;


        /// <summary>
        /// <para>コンストラクタ。</para>
        /// </summary>
        /// <param name="body">Bodyインスタンス</param>
        public ProcessFbUsabilityChecker(IBody body)
        {
            // PrepareProgramType reads m_body, so the body must be assigned before it runs.
            m_body = body;
            PrepareProgramType();
            // Left null here; IsMakerFbLibrary fetches it only when an FB POU has
            // ProcessControlType 0.
            m_libraryController = null;
        }

        /// <summary>
        /// <para>タグアクセスFB使用可否判定。</para>
        /// </summary>
        /// <returns></returns>
        public bool CanUseTagFb()
        {
            // CanUseGeneralProcessFb applies exactly this same sequence of rules, so the two
            // always give the same answer for one body.
            if (IsMakerFbLibrary())
            {
                //メーカーとして登録しているFBはプロセス機能を利用するので例外なく使用可能
                return true;
            }

            //制御プログラムではない
            if (m_programFileType == ProgramFileType.FUN ||
                m_programFileType == ProgramFileType.SFC ||
                m_programFileType == ProgramFileType.OTHER)
            {
                // Function POUs, SFC bodies and bodies with none of the recognised ancestors are
                // refused.
                return false;
            }

            //FBD言語以外ではない
            if (!(m_body is IFbdBody))
            {
                // Only FBD bodies qualify; the right placement alone is not enough.
                return false;
            }

            //プログラムに配置済み、或いはUnitFB(System H)
            if ((m_programFileType == ProgramFileType.PROGRAM) &&
                (!m_programFile.UseProcessEx))
            {
                // An FB placement passes this test, while a program placement passes only if its
                // program file has UseProcessEx set. Example: an FBD body in a program file with
                // UseProcessEx false returns false here.
                return false;
            }

            // Reached only for an FBD body inside an FB POU, or inside a program file with
            // UseProcessEx set.
            return true;
        }

        /// <summary>
        /// <para>プロセス制御コメント直結FB使用可否判定。</para>
        /// </summary>
        /// <returns></returns>
        public bool CanUseGeneralProcessFb()
        {
            // Same rules, in the same order, as CanUseTagFb.
            if (IsMakerFbLibrary())
            {
                //メーカーとして登録しているFBはプロセス機能を利用するので例外なく使用可能
                return true;
            }

            //制御プログラムではない
            if (m_programFileType == ProgramFileType.FUN ||
                m_programFileType == ProgramFileType.SFC ||
                m_programFileType == ProgramFileType.OTHER)
            {
                return false;
            }

            //FBD言語以外ではない
            if (!(m_body is IFbdBody))
            {
                return false;
            }

            //プログラムに配置済み、或いはUnitFB(System H)
            if ((m_programFileType == ProgramFileType.PROGRAM) &&
                (!m_programFile.UseProcessEx))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// <para>プロセス制御用のタグI/OアクセスFB(タグRead/Write)使用可否判定。</para>
        /// </summary>
        /// <returns></returns>
        public bool CanUseTagAccessFb()
        {
            // Stricter than the two checks above: only FBD bodies inside an FB POU qualify.
            if (IsMakerFbLibrary())
            {
                //メーカーとして登録しているFBはプロセス機能を利用するので例外なく使用可能
                return true;
            }

            //FBではない(プログラムに配置済み含む)
            if (m_programFileType != ProgramFileType.FB)
            {
                // A program placement is refused here even when UseProcessEx is set.
                return false;
            }

            //FBD言語以外ではない
            if (!(m_body is IFbdBody))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// <para>プログラムタグを解析する。</para>
        /// </summary>
        private void PrepareProgramType()
        {
            // Starts at the body's parent and climbs toward the root. The nearest ancestor of one
            // of the four types decides, and any other ancestor types are passed over.
            for (IElement element = m_body.Parent; element != null; element = element.Parent)
            {
                if (element.Type == Types.ProgramFile)
                {
                    m_programFileType = ProgramFileType.PROGRAM;
                    m_programFile = (IProgramFile)element;
                    m_fbPou = null;
                    return;
                }
                else if (element.Type == Types.FbPou)
                {
                    m_programFileType = ProgramFileType.FB;
                    m_programFile = null;
                    m_fbPou = (IFbPou)element;
                    return;
                }
                else if (element.Type == Types.FunPou)
                {
                    m_programFileType = ProgramFileType.FUN;
                    m_programFile = null;
                    m_fbPou = null;
                    return;
                }
                else if (element.Type == Types.SfcBody)
                {
                    m_programFileType = ProgramFileType.SFC;
                    m_programFile = null;
                    m_fbPou = null;
                    return;
                }
            }

            // Only the constructor calls this method, so m_fbPou still holds its default null on
            // this path.
            m_programFileType = ProgramFileType.OTHER;
            m_programFile = null;
        }

        /// <summary>
        /// <para>当該FBはプロセス機能を利用できるかどうかを調べる。</para>
        /// </summary>
        /// <returns></returns>
        private bool IsMakerFbLibrary()
        {
            // FB以外はメーカー登録ライブラリ以外のもの
            if (m_programFileType != ProgramFileType.FB)
            {
                // Returning here for every placement other than FB also guarantees that m_fbPou is
                // non-null below.
                return false;
            }

            //プロセス制御種類が設定されているなら当該メーカー登録FB
            if (m_fbPou.ProcessControlType != 0)
            {
                return true;
            }

            //ユニットFBはユニットとして登録しているFBなのですぐOK
            if (m_libraryController == null)
            {
                // Fetched once and kept in the field, so later calls on this instance reuse the
                // same controller.
                new ServiceProvider().
                    ProvideService<ILibraryController>(out m_libraryController);
            }
            // An FB whose ProcessControlType is 0 still counts when the library controller reports
            // a unit data source for its Id.
            if (m_libraryController.
                    GetDataSourceTypeFromID(m_fbPou.Id) ==
                DataSourceType.DataSourceUnit)
            {
                return true;
            }

            return false;
        }
    }
}
