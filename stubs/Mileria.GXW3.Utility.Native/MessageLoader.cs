// Stand-in for the native utility engine's message loader (Mileria.GXW3.Utility.Native.Message):
// a loader object built in memory the caller allocates, that shows the message of an error code.
using System.Windows.Forms;

namespace Mileria.GXW3.Utility.Native.Message
{
    /// <summary>Kind of messages a loader serves (numbered as the managed MessageType).</summary>
    public enum MessageType
    {
        Unknown = 0,
        CommunicationError = 1,
    }

    /// <summary>The native loader object (20 bytes as its callers allocate it).</summary>
    public struct MessageLoader
    {
        public MessageType type;
        public int lastErrorCode;
        /// <summary>Locale (LCID) the messages are given in; 0 for the user's culture.</summary>
        public int locale;
        public int reserved1;
        public int reserved2;
    }

    public static unsafe class MessageLoaderNative
    {
        /// <summary>Constructs a loader of the given kind in place.</summary>
        public static MessageLoader* Construct(MessageLoader* memory, MessageType type)
        {
            memory->type = type;
            memory->lastErrorCode = 0;
            return memory;
        }

        /// <summary>Destructs a loader in place (nothing is held outside its memory).</summary>
        public static void Destruct(MessageLoader* loader)
        {
            loader->lastErrorCode = 0;
        }

        /// <summary>Sets the locale the loader gives its messages in.</summary>
        public static void SetLocale(MessageLoader* loader, string cultureName)
        {
            loader->locale = string.IsNullOrEmpty(cultureName) ? 0 : new System.Globalization.CultureInfo(cultureName).LCID;
        }

        /// <summary>Message text of an error code for the loader's kind, in the loader's locale.</summary>
        public static string GetMessageText(MessageLoader* loader, int errorCode)
        {
            var culture = loader->locale == 0 ? System.Globalization.CultureInfo.CurrentUICulture : new System.Globalization.CultureInfo(loader->locale);
            bool japanese = culture.TwoLetterISOLanguageName == "ja";
            string kind = loader->type == MessageType.CommunicationError
                ? (japanese ? "通信エラー" : "Communication error")
                : (japanese ? "エラー" : "Error");
            return kind + " (0x" + errorCode.ToString("X8") + ")";
        }

        /// <summary>Shows the message of an error code and returns the button chosen (DialogResult).</summary>
        public static int ShowErrorMessage(MessageLoader* loader, int errorCode)
        {
            loader->lastErrorCode = errorCode;
            return (int)MessageBox.Show(GetMessageText(loader, errorCode), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
