// The members of PrintPageSetting whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintPageSetting
    {
        /// <summary>
        /// Looks up the text stored for one exact combination of all eleven arguments, joined with
        /// '|' after "HeaderFooter". Changing any one of them, the relative page number included,
        /// reads a different entry, and an unknown combination yields an empty string.
        /// </summary>
        public virtual string GetHeaderFooter(bool bIsHeader, ushort wStrPos, ushort wRow, string szItemName, string szDataName, string szDataTitle, int lRelativePageNo, uint dwPrtItemNo, uint dwDataNo, bool bIsPreview, string szPreviewPageNone)
        {
            // Bools become "True" or "False", and null strings become empty. Example: (true, 1, 2,
            // "Item", "Data", "Title", 3, 4, 5, false, "-") gives
            // "HeaderFooter|True|1|2|Item|Data|Title|3|4|5|False|-".
            string key = "HeaderFooter|" + bIsHeader + "|" + wStrPos + "|" + wRow + "|" + szItemName + "|" + szDataName + "|" + szDataTitle + "|" + lRelativePageNo + "|" + dwPrtItemNo + "|" + dwDataNo + "|" + bIsPreview + "|" + szPreviewPageNone;
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// The read-only page settings that follow are each stored under their property name; ints
        /// fall back to 0, strings to empty and bools to false.
        /// </summary>
        public virtual int InitialPageNumber
        {
            get { return GetValue("InitialPageNumber", default(int)); }
        }

        public virtual bool IsUsePageFrame
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("IsUsePageFrame", default(bool)); }
        }

        /// <summary>
        /// The four margins are separate keys read independently; nothing here checks them against
        /// each other or against the page size.
        /// </summary>
        public virtual int MarginBottom
        {
            get { return GetValue("MarginBottom", default(int)); }
        }

        public virtual int MarginLeft
        {
            get { return GetValue("MarginLeft", default(int)); }
        }

        public virtual int MarginRight
        {
            get { return GetValue("MarginRight", default(int)); }
        }

        public virtual int MarginTop
        {
            get { return GetValue("MarginTop", default(int)); }
        }

        /// <summary>
        /// Empty rather than null when no path is stored, so a length test needs no null check.
        /// </summary>
        public virtual string PageFrameFilePath
        {
            get { return GetValue("PageFrameFilePath", ""); }
        }

        public virtual int PageNumberFormat
        {
            get { return GetValue("PageNumberFormat", default(int)); }
        }

        public virtual string ProjectName
        {
            get { return GetValue("ProjectName", ""); }
        }

        /// <summary>
        /// Header and footer keep separate values: bHeader true reads "HeaderFooterFontBold|True",
        /// and false reads "HeaderFooterFontBold|False". The other get_HeaderFooter accessors and
        /// get_IsUseHeaderFooterImage are keyed the same way.
        /// </summary>
        public virtual bool get_HeaderFooterFontBold(bool bHeader)
        {
            string key = "HeaderFooterFontBold|" + bHeader;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool get_HeaderFooterFontItalic(bool bHeader)
        {
            string key = "HeaderFooterFontItalic|" + bHeader;
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// An empty string, not null, when no font name is stored for that side.
        /// </summary>
        public virtual string get_HeaderFooterFontName(bool bHeader)
        {
            string key = "HeaderFooterFontName|" + bHeader;
            var result = GetValue(key, "");
            return result;
        }

        public virtual int get_HeaderFooterFontSize(bool bHeader)
        {
            string key = "HeaderFooterFontSize|" + bHeader;
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool get_HeaderFooterFontUnderLine(bool bHeader)
        {
            string key = "HeaderFooterFontUnderLine|" + bHeader;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string get_HeaderFooterImageFilePath(bool bHeader)
        {
            string key = "HeaderFooterImageFilePath|" + bHeader;
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// The height and width magnifications are separate int keys for each side; they read 0
        /// when unset, with no range enforced here.
        /// </summary>
        public virtual int get_HeaderFooterImageHeightMag(bool bHeader)
        {
            string key = "HeaderFooterImageHeightMag|" + bHeader;
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int get_HeaderFooterImagePosLeft(bool bHeader)
        {
            string key = "HeaderFooterImagePosLeft|" + bHeader;
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int get_HeaderFooterImagePosTop(bool bHeader)
        {
            string key = "HeaderFooterImagePosTop|" + bHeader;
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int get_HeaderFooterImageWidthMag(bool bHeader)
        {
            string key = "HeaderFooterImageWidthMag|" + bHeader;
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// This flag and the image path, position and magnification values are separate keys;
        /// reading one never checks the others.
        /// </summary>
        public virtual bool get_IsUseHeaderFooterImage(bool bHeader)
        {
            string key = "IsUseHeaderFooterImage|" + bHeader;
            var result = GetValue(key, default(bool));
            return result;
        }
    }
}
