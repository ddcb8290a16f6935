namespace Mileria
{
  namespace GXW3
  {
    namespace Labels
    {
      namespace Managed
      {
        using System;

        /// <summary>
        /// HRESULT-style codes with the top bit set, so each exceeds int.MaxValue and needs an
        /// unchecked cast to fit an int. The two LABEL_S/E result codes are uint instead, so
        /// comparing them with the int codes needs a cast. E_NOMASK through E_UNSUPPORTED run
        /// 0x80042000 to 0x8004200C in steps of one.
        /// </summary>
        public class ErrorCode {
          /// Invalid Path
          public static int E_INVALIDPATH =         unchecked((int)0x80042008);
          /// Invalid File
          public static int E_INVALIDFILE =         unchecked((int)0x80042009);
          /// Duplilcate WORK Path
          public static int E_DUPLILCATEWORKPATH =  unchecked((int)0x80042007);
          /// Circular Reference
          public static int E_CIRCULARREFERENCE =   unchecked((int)0x80042006);
          /// Out of Range
          public static int E_OUTOFRANGE =          unchecked((int)0x80042005);
          /// Status Error
          public static int E_STATUSERROR =         unchecked((int)0x80042004);
          /// I/O Error
          public static int E_IOERROR =             unchecked((int)0x80042003);
          /// No Session
          public static int E_NOSESSION =           unchecked((int)0x80042002);
          /// No Trace ID
          public static int E_NOTRACEID =           unchecked((int)0x80042001);
          /// No Mask
          public static int E_NOMASK =              unchecked((int)0x80042000);
          /// File is Locked
          public static int E_FILELOCKED =          unchecked((int)0x8004200A);
          /// Invalid Update
          public static int E_INVALIDUPDATE =       unchecked((int)0x8004200B);
          /// Unsupported Function
          public static int E_UNSUPPORTED =         unchecked((int)0x8004200C);

          // Result codes
          // ============================================================
          // These codes uses for method return.
          // ============================================================
          /// NOERROR
          public static uint LABEL_S_OK =                0x00000000;
          /// Unknown Error
          public static uint LABEL_E_FAIL =              0x80004005;

          // ============================================================
          // Other code.
          // ============================================================
          /// Not Valid State
          public static int LABEL_E_NOT_VALID_STATE = unchecked((int)0x8007139F);

          /// <summary>
          /// Every member is static, so an instance carries no state.
          /// </summary>
          public ErrorCode()
          {
          }
        }


      }
    }
  }
}
