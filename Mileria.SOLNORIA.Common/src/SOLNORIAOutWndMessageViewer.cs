/*
 * Types for an output-window message: a severity level of information, warning or error, and
 * message text paired with that level.
 */
namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIAOutWndMessageViewer
    {
        public enum SOLNORIAOutputWindowMessageType
        {
            MESSAGE_TYPE_INFORMATION = 0,
            MESSAGE_TYPE_WARNING = 1,
            MESSAGE_TYPE_ERROR = 2
        }

        public class SOLNORIAOutputWndMessageInfo
        {
            public string strMessage { get; set; }
            public SOLNORIAOutputWindowMessageType eMessageType { get; set; }
        }
    }
}
