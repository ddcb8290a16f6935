// The members of PrintPageSetting whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintPageSetting
    {
        public virtual string GetHeaderFooter(bool bIsHeader, ushort wStrPos, ushort wRow, string szItemName, string szDataName, string szDataTitle, int lRelativePageNo, uint dwPrtItemNo, uint dwDataNo, bool bIsPreview, string szPreviewPageNone)
        {
            string key = "HeaderFooter|" + bIsHeader + "|" + wStrPos + "|" + wRow + "|" + szItemName + "|" + szDataName + "|" + szDataTitle + "|" + lRelativePageNo + "|" + dwPrtItemNo + "|" + dwDataNo + "|" + bIsPreview + "|" + szPreviewPageNone;
            var result = GetValue(key, "");
            return result;
        }

        public virtual int InitialPageNumber
        {
            get { return GetValue("InitialPageNumber", default(int)); }
        }

        public virtual bool IsUsePageFrame
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("IsUsePageFrame", default(bool)); }
        }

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

        public virtual bool get_HeaderFooterFontBold(bool bHeader)
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual bool get_HeaderFooterFontItalic(bool bHeader)
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual string get_HeaderFooterFontName(bool bHeader)
        {
            //TODO-NATIVE
            return "";
        }

        public virtual int get_HeaderFooterFontSize(bool bHeader)
        {
            //TODO-NATIVE
            return default(int);
        }

        public virtual bool get_HeaderFooterFontUnderLine(bool bHeader)
        {
            //TODO-NATIVE
            return default(bool);
        }

        public virtual string get_HeaderFooterImageFilePath(bool bHeader)
        {
            //TODO-NATIVE
            return "";
        }

        public virtual int get_HeaderFooterImageHeightMag(bool bHeader)
        {
            //TODO-NATIVE
            return default(int);
        }

        public virtual int get_HeaderFooterImagePosLeft(bool bHeader)
        {
            //TODO-NATIVE
            return default(int);
        }

        public virtual int get_HeaderFooterImagePosTop(bool bHeader)
        {
            //TODO-NATIVE
            return default(int);
        }

        public virtual int get_HeaderFooterImageWidthMag(bool bHeader)
        {
            //TODO-NATIVE
            return default(int);
        }

        public virtual bool get_IsUseHeaderFooterImage(bool bHeader)
        {
            //TODO-NATIVE
            return default(bool);
        }
    }
}
