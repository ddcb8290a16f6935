/*
 * Gives the label dialog its string-table identifiers as integer constants cast to GXW3StringID,
 * in three number ranges: 12000 to 12017 for dialog texts, 12101 to 12111 for message-box texts,
 * and 52100 to 52101 for two further message-box texts.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
	/// <summary>
	/// Because these are const fields, each value is copied into the referring code at compile
	/// time, so renumbering an entry means rebuilding everything that uses it.
	/// </summary>
	internal class StringID
	{
		/// <summary>
		/// Dialog texts start at 12000 and run without gaps up to 12017 below.
		/// </summary>
		public const GXW3StringID IDS_WINDOWTITLE              = (GXW3StringID)12000;
		public const GXW3StringID IDS_LABELDLGINFOMATION       = (GXW3StringID)12001;
		// Label name
		public const GXW3StringID IDS_LABELNAME                = (GXW3StringID)12002;
		// Label information
		public const GXW3StringID IDS_LABELSETINFOMATION       = (GXW3StringID)12003;
		// Data name
		public const GXW3StringID IDS_LABELDATANAME            = (GXW3StringID)12004;
		// Label class
		public const GXW3StringID IDS_LABELCLASS               = (GXW3StringID)12005;
		// Data types
		public const GXW3StringID IDS_LABELDATATYPES           = (GXW3StringID)12006;
		// Constant value
		public const GXW3StringID IDS_LABELCONSTANTVALUE       = (GXW3StringID)12007;
		// Comment
		public const GXW3StringID IDS_LABELCOMMENT             = (GXW3StringID)12008;
		// Label editor view flag
		public const GXW3StringID IDS_LABELEDITORVIEWFLAG              = (GXW3StringID)12009;
		/// <summary>
		/// The compiler does not stop two constants from sharing a number, so a new entry needs a
		/// value not yet used in this class, or both names would stand for the same string.
		/// </summary>
		public const GXW3StringID IDS_CANCEL                   = (GXW3StringID)12010;
		public const GXW3StringID IDS_LOCALLABEL               = (GXW3StringID)12011;
		public const GXW3StringID IDS_GLOBALLABEL              = (GXW3StringID)12012;
		public const GXW3StringID IDS_OK                       = (GXW3StringID)12013;
		// Normal global label
		public const GXW3StringID IDS_NORMALGLOBALLABEL        = (GXW3StringID)12014;
		// Common global label
		public const GXW3StringID IDS_COMMONGLOBALLABEL        = (GXW3StringID)12015;
		// Safety global label
		public const GXW3StringID IDS_SAFETYGLOBALLABEL        = (GXW3StringID)12016;
		// Add label definition to last row
		public const GXW3StringID IDS_LABELADDTOLASTROWFLAG    = (GXW3StringID)12017;
		// Message Box
		public const GXW3StringID IDS_MESSAGEBOX_WINDOWTITLE   = (GXW3StringID)12101;
		/// <summary>
		/// Message-box identifiers continue from 12101 through 12111 with no gaps, and 12100 is not
		/// used here.
		/// </summary>
		public const GXW3StringID IDS_MESSAGEBOX_MEMORYEMPTY = (GXW3StringID)12102;
		public const GXW3StringID IDS_MESSAGEBOX_SYSTEMDATAGETERROR = (GXW3StringID)12103;
		public const GXW3StringID IDS_MESSAGEBOX_READONLY      = (GXW3StringID)12104;
		public const GXW3StringID IDS_MESSAGEBOX_LOCALLABELCOUNTOVER  = (GXW3StringID)12105;
		public const GXW3StringID IDS_MESSAGEBOX_GLOBALLABELCOUNTOVER = (GXW3StringID)12106;
		public const GXW3StringID IDS_MESSAGEBOX_CLASSCOMBINATIONCOUNTOVER = (GXW3StringID)12107;
		public const GXW3StringID IDS_MESSAGEBOX_DATATYPESELECTION_MEMORYEMPTY = (GXW3StringID)12108;
		public const GXW3StringID IDS_MESSAGEBOX_LABEL_CIRCULATION = (GXW3StringID)12109;
		public const GXW3StringID IDS_MESSAGEBOX_LAST_EMPTY_ROW_LOCALLABELCOUNTOVER  = (GXW3StringID)12110;
		public const GXW3StringID IDS_MESSAGEBOX_LAST_EMPTY_ROW_GLOBALLABELCOUNTOVER = (GXW3StringID)12111;
		/// <summary>
		/// These two sit in the 52100 range, apart from the 12000-based values above, even though
		/// they share the MESSAGEBOX prefix.
		/// </summary>
		public const GXW3StringID IDS_MESSAGEBOX_DUPLICATION_LABELNAME = (GXW3StringID)52100;
		public const GXW3StringID IDS_MESSAGEBOX_LABELNAMEMAXLENGTHOVER = (GXW3StringID)52101;
	}
}
