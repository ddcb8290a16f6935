using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Label.StructGlobalLabelCopy
{
	/// <summary>
	/// Class of String ID
	/// </summary>
    internal class StringID
    {
        /// <summary>
        /// Default title
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_DEFAULTTITL = (GXW3StringID)12000;
        /// <summary>
        /// Message in Control Text
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_MESSAGE = (GXW3StringID)12001;
        /// <summary>
        /// Title of Global name
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_GLOBALNAMES = (GXW3StringID)12002;
        /// <summary>
        /// Title of the Row no/ Col no
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_ROWNOS = (GXW3StringID)12003;
        /// <summary>
        /// While copy message
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_EMPTYMESSAGE = (GXW3StringID)12004;
        /// <summary>
        /// While selecting same button message
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_SAMECHKBOX = (GXW3StringID)12005;
        /// <summary>
        /// Text of OK button
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_BUTTONOK = (GXW3StringID)12006;
        /// <summary>
        /// Text of Cancel button
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_BUTTONCANCEL = (GXW3StringID)12007;
        /// <summary>
        /// While process gets succeed message
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_SUCCES = (GXW3StringID)12008;
        /// <summary>
        /// Title of message window
        /// </summary>
        public const GXW3StringID IDS_STRUCTGLOBALLABELCOPY_MESSAGEWINDOWTITLE = (GXW3StringID)12100;
    }
}
