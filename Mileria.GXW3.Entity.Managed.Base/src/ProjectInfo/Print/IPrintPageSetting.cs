using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print
{
    /// <summary>
    /// Interface for Print function to manage all print info of Page Frame Part, Header, Footer which is set to Print Function.
    /// </summary>
    public interface IPrintPageSetting : IPrintData
    {
        /// <summary>
        /// Left margin of the page.
        /// </summary>
        int MarginLeft { get; }

        /// <summary>
        /// Top margin of the page.
        /// </summary>
        int MarginTop { get; }

        /// <summary>
        /// Right margin of the page.
        /// </summary>
        int MarginRight { get; }

        /// <summary>
        /// Bottom margin of the page.
        /// </summary>
        int MarginBottom { get; }

        /// <summary>
        /// Use page frame.
        /// </summary>
        bool IsUsePageFrame { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// File path of page frame .
        /// </summary>
        string PageFrameFilePath { get; }

        /// <summary>
        /// Page number format.
        /// </summary>
        int PageNumberFormat { get; }

        /// <summary>
        /// Initial value of page no.
        /// </summary>
        int InitialPageNumber { get; }

        /// <summary>
        /// Provides Header  / Footer function for Manager.
        /// </summary>
        /// <param name="bIsHeader">True: Header funcition is provided for Manager.
        /// False: Footer funcition is provided for Manager.</param>
        /// <returns>Header / Footer character string based on the specified (wStrPos, wRow). When the specified (wStrPos, wRow) out of the setting range of the Header / Footer, return empty character string.</returns>
        string GetHeaderFooter([MarshalAs(UnmanagedType.U1)] bool bIsHeader, ushort wStrPos, ushort wRow,
            string szItemName, string szDataName, string szDataTitle,
            int lRelativePageNo, uint dwPrtItemNo, uint dwDataNo,
            [MarshalAs(UnmanagedType.U1)] bool bIsPreview, string szPreviewPageNone);

        /// <summary>
        /// Project file name.
        /// </summary>
        string ProjectName { get; }

        /// <summary>
        /// Font name of the Header / Footer.
        /// </summary>
        /// <param name="bHeader">true:Header / false:Footer.</param>
        string get_HeaderFooterFontName([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Font size of the Header / Footer.
        /// </summary>
        /// <param name="bHeader">true:Header / false:Footer.</param>
        int get_HeaderFooterFontSize([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Whether Header / Footer use Bold.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool get_HeaderFooterFontBold([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Whether Header / Footer use Italic.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool get_HeaderFooterFontItalic([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Whether Header / Footer use UnderLine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool get_HeaderFooterFontUnderLine([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// To use image of Header / Footer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool get_IsUseHeaderFooterImage([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Image file path of Header/Footer.
        /// </summary>
        string get_HeaderFooterImageFilePath([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Left x-coordinate of image of Header / Footer. (Unit:1/1000mm)
        /// </summary>
        int get_HeaderFooterImagePosLeft([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Top y-coordinate of image of Header / Footer. (Unit:1/1000mm)
        /// </summary>
        int get_HeaderFooterImagePosTop([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Width of image of Header / Footer. (%)
        /// </summary>
        int get_HeaderFooterImageWidthMag([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Height of image of Header / Footer. (%)
        /// </summary>
        int get_HeaderFooterImageHeightMag([MarshalAs(UnmanagedType.U1)] bool bHeader);

        /// <summary>
        /// Returns the maximum number of rows that Header /Footer can have.
        /// </summary>
        /// <param name="bHeader">true:Header / false:Footer.</param>
        /// <returns>The maximum number of rows that Header /Footer can have.</returns>
        [IndexerName("HeadFootMaxRows")]
        ushort this[[MarshalAs(UnmanagedType.U1)] bool bHeader] { get; }
    }
}
