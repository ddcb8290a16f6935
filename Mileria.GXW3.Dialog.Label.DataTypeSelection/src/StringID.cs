/*
 * Names the dialog's text resources as constants of the GXW3StringID enum, each made by casting an
 * integer, so callers refer to a text by name instead of by number. Dialog texts (title, buttons,
 * labels, list items, group boxes, radio buttons) take one unbroken run of values. Message box
 * texts start a second run after a gap. The class has no access modifier, so it is internal, and
 * it holds only constants read through its name.
 */
namespace Mileria.GXW3.Dialog.Label.DataTypeSelection
{
    /// <summary>
    /// クラス：stringIDテーブル
    /// </summary>
    class StringID
    {
	#region public const

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_WINDOWTITLE                     = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12000;

        /// <summary>
        /// ダイアログボタン
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_BUTTONCANCEL                    = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12001;
        /// <summary>
        /// The dialog run continues here without gaps: each constant down to the last DIM entry is
        /// one above the one before, and two constants given the same value would name the same
        /// text.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_CHECKBOXARRAY                   = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12002;
        /// <summary>
        /// Plain string item text, paired with the Unicode variant on the next constant.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_ITEM_STRING            = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12003;
        /// <summary>
        /// The Unicode variant has its own value, so the two string type items can carry different
        /// texts.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_ITEM_STRING_UNICODE    = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12004;
        /// <summary>
        /// Single array form; the per-dimension forms are the three WITHARRAY DIM constants further
        /// down.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_WITHARRAY              = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12005;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GROUPBOX_ARRAYELEMENT           = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_GROUPBOX_TYPECLASS              = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LABEL_DATATYPE                  = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LABEL_ELEMENT                    = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12009;
        /// <summary>
        /// IDS_LIBRARIS and the three IDS_LIBRARIS_ITEM constants after it share a prefix and take
        /// four consecutive values.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LIBRARIS                        = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12010;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LIBRARIS_ITEM_ALL               = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12011;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LIBRARIS_ITEM_APPLICATIONFUNCTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12012;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LIBRARIS_ITEM_PROJECT           = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12013;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_RADIOBUTTON_FUNCTIONBLOCKS       = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12014;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_RADIOBUTTON_SIMPLE_TYPES         = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12015;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_RADIOBUTTON_STRUCTUREDDATATYPE   = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12016;
        /// <summary>
        /// The OK button comes after the radio buttons rather than beside the cancel button, so
        /// value order does not follow the comment groups.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_BUTTONOK                         = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12017;
        /// <summary>
        /// Element label forms for one, two and three dimensions, in that order of value.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LABEL_ELEMENT_DIM1               = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12018;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LABEL_ELEMENT_DIM2               = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12019;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_LABEL_ELEMENT_DIM3               = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12020;

        /// <summary>
        /// Dimension forms of the with-array text, again one to three in order, ending the dialog
        /// run.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_WITHARRAY_DIM1		= (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12021;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_WITHARRAY_DIM2		= (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12022;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_DATATYPE_WITHARRAY_DIM3		= (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12023;


        /// <summary>
        /// メッセージボックス
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_MESSAGEBOX_MEMORYEMPTY                 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12100;
        /// <summary>
        /// Like the first message box constant above, these values sit past a gap after the dialog
        /// run, so the two groups stay apart.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_MESSAGEBOX_SYSTEMDATAGETERROR           = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12101;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_MESSAGEBOX_TEXTBOX_ELEMENTCOUNTOUTSIDE  = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12102;
        /// <summary>
        /// A message box title separate from the main window title, so message boxes can show a
        /// different caption.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_MESSAGEBOX_WINDOWTITLE                 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)12103;

	#endregion
    }
}
