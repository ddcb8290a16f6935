/*
 * Parameter holders that pair an eDuplexMode value with message strings, with extra fields for
 * some operations. The write and delete classes add an eMsgOutMode. Delete adds an I/O number, and
 * memory format adds an SD card result flag. None of the classes has a constructor, so strings
 * start null.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// 二重化モード用パラメータ(メッセージ1つ)
    /// </summary>
    public class _stDuplexModePrmMsg1
    {
        public eDuplexMode DuplexMode;
        public string Msg;
    }

    /// <summary>
    /// 二重化モード用パラメータ(メッセージ2つ)
    /// </summary>
    public class _stDuplexModePrmMsg2
    {
        public eDuplexMode DuplexMode;
        public string Msg1;
        public string Msg2;
    }

    /// <summary>
    /// 二重化モード用パラメータ(ユーザーデータ書込み)
    /// </summary>
    public class _stDuplexModePrmPcUserWrite
    {
        public eDuplexMode DuplexMode;
        public string Msg1;
        public string Msg2;
        public eMsgOutMode MsgMode;
    }

    /// <summary>
    /// 二重化モード用パラメータ(ユーザーデータ削除)
    /// </summary>
    public class _stDuplexModePrmPcUserDelete
    {
        public eDuplexMode DuplexMode;
        /// <summary>
        /// The first message is named Msg here and in _stDuplexModePrmMemFormat, but Msg1 in the
        /// write class.
        /// </summary>
        public string Msg;
        public string Msg2;
        public eMsgOutMode MsgMode;
        public int IONumber;
    }

    /// <summary>
    /// 二重化モード用パラメータ(メモリフォーマット)
    /// </summary>
    public class _stDuplexModePrmMemFormat
    {
        public eDuplexMode DuplexMode;
        public string Msg;
        public string Msg2;
        public bool ResultSdCard;
    }
}
