// The e-Manual help controller's interface (not in the first commit), as the dialogs call it on F1
// and their help buttons. No class of the first commit implements it (the e-Manual viewer is an
// outside program), so the service bus has none to provide and the dialogs take their
// missing-service path.
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Help.Managed.EManualController
{
    public interface IEManualController : IService
    {
        /// <summary>Opens the e-Manual at the help ID; false with strErrMsg when it cannot.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpID(string strHelpID, out string strErrMsg);

        // The ST editor's F1 (239): help of an instruction, a special relay (SM) or register (SD),
        // and of a user FB/function (its help file, else its e-Manual page).

        /// <summary>Opens the help of the instruction (function) strCommand; false with strErrMsg when it cannot. The ST editor passes false as bOption.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpCMD(string strCommand, out string strErrMsg, bool bOption);

        /// <summary>Opens the help of the special relay strDevice (SM...).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpSM(string strDevice, out string strErrMsg);

        /// <summary>Opens the help of the special register strDevice (SD...).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpSD(string strDevice, out string strErrMsg);

        /// <summary>True when the FB/function POU elementId has a help file or e-Manual page.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckCanDispHelp(ulong elementId);

        /// <summary>Opens the help file, else the e-Manual page, of the FB/function POU elementId.</summary>
        void DispHelpFileAndEManual(ulong elementId);

        /// <summary>The ladder editor's F1 on an instruction with a device ("instruction device"): opens the help narrowed to both; false with strErrMsg when it cannot.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DispHelpRefinement(string strKeyword, out string strErrMsg);
    }
}
