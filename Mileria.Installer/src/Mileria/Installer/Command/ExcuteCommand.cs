/*
 * Defines the shared result codes and the Excute contract for installer commands, and maps a
 * parsed CommandLine to the matching concrete command.
 */
namespace Mileria.Installer.Command
{
    abstract class ExcuteCommand
    {
        /// <summary>
        /// エラー情報。
        /// </summary>
        public enum CmdErr : int
        {
            /// <summary>正常に処理が完了した場合</summary>
            Success,
            /// <summary>UserCancel</summary>
            UserCancel,
            /// <summary>例外が発生した場合</summary>
            FireException,
            /// <summary>実行されていない場合</summary>
            NotExcute,

            /// <summary>
            /// Codes for failures while reading the EDS device list or while registering one EDS
            /// file.
            /// </summary>
            EDS_ListReadError,
            EDS_RegistError      
        };

        /// <summary>コマンド実行</summary>
        public abstract CmdErr Excute();


        /// <summary>
        /// Returns null when the command is NotCmd, so the caller must check for null before
        /// calling Excute.
        /// </summary>
        public static ExcuteCommand GetExcuteCommand( CommandLine CmdLine)
        {
            ExcuteCommand   Excmd   = null;

            if (CommandLine.CMD.EDS_Install == CmdLine.AnalysisCmd)
            {
                Excmd = new InstallEDS( CmdLine );
            }
            else if (CommandLine.CMD.EDS_RegisterUI == CmdLine.AnalysisCmd)
            {
                Excmd = new RegisterUI( CmdLine );
            }

            return Excmd;
        }
    }
}
