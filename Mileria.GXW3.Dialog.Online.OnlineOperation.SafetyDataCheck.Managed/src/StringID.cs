/*
 * Defines named GXW3StringID constants, one per piece of display text. Each is a fixed integer
 * cast to GXW3StringID, which must be an enum since only such types can hold a cast const. The
 * leading digits sort the constants into blocks: 3000xxx to 3003xxx, 4000xxx, 5000001, and 6000xxx
 * to 6002xxx. Every value in the class is distinct. Being const, each number is copied into the
 * code that uses it when that code compiles, so a renumbered entry takes effect only once its
 * users are rebuilt.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck
{
    /// <summary>
    /// A class which just holds the StringID
    /// </summary>
    partial class StringID
    {
        /// <summary>
        /// The 3000xxx block runs without gaps from 3000001 to 3000031, across the blank lines
        /// below, so the next unused number in it is 3000032.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DIALOG1 = (GXW3StringID)3000001;
        public const GXW3StringID IDS_TITLE_CONNECTINFOGROUP = (GXW3StringID)3000002;
        public const GXW3StringID IDS_LABEL_CONNECT = (GXW3StringID)3000003;
        public const GXW3StringID IDS_LABEL_CPUNAME = (GXW3StringID)3000004;
        public const GXW3StringID IDS_LABEL_HEADWWORD = (GXW3StringID)3000005;
        public const GXW3StringID IDS_LABEL_CPUMODE = (GXW3StringID)3000006;
        public const GXW3StringID IDS_TITLE_INFOGETDATEGROUP = (GXW3StringID)3000007;
        public const GXW3StringID IDS_TITLE_COMPRESLTGROUP = (GXW3StringID)3000008;
        public const GXW3StringID IDS_TEXT_SORTCHECKBOX = (GXW3StringID)3000009;
        public const GXW3StringID IDS_LABEL_EXAMPLE = (GXW3StringID)3000010;
        public const GXW3StringID IDS_LABEL_EXAMPLETYPEA = (GXW3StringID)3000011;
        public const GXW3StringID IDS_LABEL_EXAMPLETYPEB = (GXW3StringID)3000012;
        public const GXW3StringID IDS_LABEL_COM = (GXW3StringID)3000013;
        public const GXW3StringID IDS_BUTTON_WRITECSV = (GXW3StringID)3000014;
        public const GXW3StringID IDS_BUTTON_CLOSE = (GXW3StringID)3000015;
        public const GXW3StringID IDS_BUTTON_DETAIL = (GXW3StringID)3000016;
        public const GXW3StringID IDS_TEXTMESSAGE_SUMMARY_AGREEMENT = (GXW3StringID)3000017;
        public const GXW3StringID IDS_TEXTMESSAGE_SUMMARY_DISAGREEMENT = (GXW3StringID)3000018;

        
        /// <summary>
        /// Each HEADERTEXT entry and the TOOLTIP entry with the same suffix are exactly 4 apart.
        /// For example, EDTING is 3000019 as a header and 3000023 as a tooltip.
        /// </summary>
        public const GXW3StringID IDS_HEADERTEXT_EDTING = (GXW3StringID)3000019;
        public const GXW3StringID IDS_HEADERTEXT_COMP_RESULT = (GXW3StringID)3000020;
        public const GXW3StringID IDS_HEADERTEXT_FILEID_CPU = (GXW3StringID)3000021;
        public const GXW3StringID IDS_HEADERTEXT_FILEID_PRJ = (GXW3StringID)3000022;

        public const GXW3StringID IDS_TOOLTIP_EDTING = (GXW3StringID)3000023;
        public const GXW3StringID IDS_TOOLTIP_COMP_RESULT = (GXW3StringID)3000024;
        public const GXW3StringID IDS_TOOLTIP_FILEID_CPU = (GXW3StringID)3000025;
        public const GXW3StringID IDS_TOOLTIP_FILEID_PRJ = (GXW3StringID)3000026;

        /// <summary>
        /// The four result IDs are consecutive, from MATCH at 3000027 to PRJ_ONLY at 3000030.
        /// </summary>
        public const GXW3StringID IDS_RESULT_MATCH = (GXW3StringID)3000027;
        public const GXW3StringID IDS_RESULT_MISMATCH = (GXW3StringID)3000028;
        public const GXW3StringID IDS_RESULT_CPU_ONLY = (GXW3StringID)3000029;
        public const GXW3StringID IDS_RESULT_PRJ_ONLY = (GXW3StringID)3000030;
        public const GXW3StringID IDS_LABEL_HISTORY = (GXW3StringID)3000031;

        /// <summary>
        /// The 3001xxx block is also gap-free, from 3001001 to 3001031. Entries are not kept in
        /// name order, as HEADER4 and ATTENTION2 at the end of the block show.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DETAIL_DIALOG1 = (GXW3StringID)3001001;
        public const GXW3StringID IDS_TITLE_GROUP_FILE = (GXW3StringID)3001002;
        public const GXW3StringID IDS_TITLE_GROUP_SAFETY = (GXW3StringID)3001003;

        /// <summary>
        /// HEADER1 to HEADER3 take 3001004 to 3001006, but HEADER4 is 3001030. A header's ID
        /// therefore cannot be found by adding its number to a base.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DETAIL_HEADER1 = (GXW3StringID)3001004;
        public const GXW3StringID IDS_TITLE_DETAIL_HEADER2 = (GXW3StringID)3001005;
        public const GXW3StringID IDS_TITLE_DETAIL_HEADER3 = (GXW3StringID)3001006;

        public const GXW3StringID IDS_LABEL_DETAIL_ATTENTION = (GXW3StringID)3001007;

        /// <summary>
        /// ROWn is 3001007 + n for n from 1 to 6. For example, ROW6 = 3001013.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DETAIL_ROW1 = (GXW3StringID)3001008;
        public const GXW3StringID IDS_TITLE_DETAIL_ROW2 = (GXW3StringID)3001009;
        public const GXW3StringID IDS_TITLE_DETAIL_ROW3 = (GXW3StringID)3001010;
        public const GXW3StringID IDS_TITLE_DETAIL_ROW4 = (GXW3StringID)3001011;
        public const GXW3StringID IDS_TITLE_DETAIL_ROW5 = (GXW3StringID)3001012;
        public const GXW3StringID IDS_TITLE_DETAIL_ROW6 = (GXW3StringID)3001013;

        /// <summary>
        /// TOOLTIP_DETAIL_HEADERn is 10 above TITLE_DETAIL_HEADERn for n from 1 to 3. For example,
        /// HEADER1 is 3001004 and its tooltip is 3001014. HEADER4 has no tooltip entry here.
        /// </summary>
        public const GXW3StringID IDS_TOOLTIP_DETAIL_HEADER1 = (GXW3StringID)3001014;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_HEADER2 = (GXW3StringID)3001015;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_HEADER3 = (GXW3StringID)3001016;

        /// <summary>
        /// TOOLTIP_DETAIL_ROWn is 3001016 + n, which is 9 above TITLE_DETAIL_ROWn. For example,
        /// ROW1 is 3001008 and its tooltip is 3001017.
        /// </summary>
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW1 = (GXW3StringID)3001017;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW2 = (GXW3StringID)3001018;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW3 = (GXW3StringID)3001019;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW4 = (GXW3StringID)3001020;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW5 = (GXW3StringID)3001021;
        public const GXW3StringID IDS_TOOLTIP_DETAIL_ROW6 = (GXW3StringID)3001022;

        /// <summary>
        /// TEXT_DETAIL_SUMMARYn is 3001022 + n, which is 15 above TITLE_DETAIL_ROWn. For example,
        /// SUMMARY6 is 3001028.
        /// </summary>
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY1 = (GXW3StringID)3001023;
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY2 = (GXW3StringID)3001024;
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY3 = (GXW3StringID)3001025;
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY4 = (GXW3StringID)3001026;
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY5 = (GXW3StringID)3001027;
        public const GXW3StringID IDS_TEXT_DETAIL_SUMMARY6 = (GXW3StringID)3001028;

        public const GXW3StringID IDS_BUTTON_SAFETY = (GXW3StringID)3001029;
        /// <summary>
        /// HEADER4 takes 3001030, the number after BUTTON_SAFETY, rather than a number next to
        /// HEADER3.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DETAIL_HEADER4 = (GXW3StringID)3001030;
        /// <summary>
        /// ATTENTION2 is 3001031, far from LABEL_DETAIL_ATTENTION at 3001007.
        /// </summary>
        public const GXW3StringID IDS_LABEL_DETAIL_ATTENTION2 = (GXW3StringID)3001031;


        /// <summary>
        /// 3002001 is the only entry in the 3002xxx block.
        /// </summary>
        public const GXW3StringID IDS_TEXT_HISCHECKBOX = (GXW3StringID)3002001;

        /// <summary>
        /// The 3003xxx entries run without gaps from 3003001 to 3003007.
        /// </summary>
        public const GXW3StringID IDS_TITLE_DETAIL_DIALOG2 = (GXW3StringID)3003001;
        public const GXW3StringID IDS_TITLE_HISTORY_HEADER_SEQ = (GXW3StringID)3003002;
        public const GXW3StringID IDS_TITLE_HISTORY_HEADER_PRJ = (GXW3StringID)3003003;
        public const GXW3StringID IDS_TITLE_HISTORY_HEADER_COMP_PRJ = (GXW3StringID)3003004;
        public const GXW3StringID IDS_TITLE_HISTORY_HEADER_COMP_SEQ = (GXW3StringID)3003005;
        public const GXW3StringID IDS_LABEL_COMPARE_MATCH = (GXW3StringID)3003006;
        public const GXW3StringID IDS_LABEL_COMPARE_DIFF = (GXW3StringID)3003007;
        

        //以下、dialog以外のファイルで表示する文字列
        public const GXW3StringID IDS_LABEL_SAFETYMODE = (GXW3StringID)4000001;
        /// <summary>
        /// SAFETYMODE and TESTMODE are adjacent, at 4000001 and 4000002.
        /// </summary>
        public const GXW3StringID IDS_LABEL_TESTMODE = (GXW3StringID)4000002;

        /// <summary>
        /// The parameter and folder labels continue the 4000xxx block without gaps, from 4000003 to
        /// 4000009.
        /// </summary>
        public const GXW3StringID IDS_LABEL_PARAM_SAFETYSYS = (GXW3StringID)4000003;
        public const GXW3StringID IDS_LABEL_PARAM_SAFETYCPU = (GXW3StringID)4000004;
        public const GXW3StringID IDS_LABEL_PARAM_SAFETYUNIT = (GXW3StringID)4000005;
        public const GXW3StringID IDS_LABEL_PARAM_SAFETYUNITEX = (GXW3StringID)4000006;
        public const GXW3StringID IDS_LABEL_FLD_PARAMETER = (GXW3StringID)4000007;
        public const GXW3StringID IDS_LABEL_FLD_PROGRAM = (GXW3StringID)4000008;
        public const GXW3StringID IDS_LABEL_FLD_PROGRAM_ITEM = (GXW3StringID)4000009;

        /// <summary>
        /// エラー表示用メッセージボックス
        /// </summary>
        public const GXW3StringID IDS_MESSAGEBOX_DIALOG_ERROR = (GXW3StringID)5000001;


        //以下、CSVファイルに記載する文字
        public const GXW3StringID IDS_CSV_TITLE1 = (GXW3StringID)6000001;
        /// <summary>
        /// The four top-level CSV titles are 6000001 to 6000004. The sub-entries of TITLE3 live in
        /// 60001xx and 60002xx, and those of TITLE4 live in 60011xx and 60012xx.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE2 = (GXW3StringID)6000002;
        public const GXW3StringID IDS_CSV_TITLE3 = (GXW3StringID)6000003;
        public const GXW3StringID IDS_CSV_TITLE4 = (GXW3StringID)6000004;
        /// <summary>
        /// For n from 1 to 15, TITLE3_n is 6000100 + n. For example, TITLE3_15 = 6000115.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE3_1 = (GXW3StringID)6000101;
        public const GXW3StringID IDS_CSV_TITLE3_2 = (GXW3StringID)6000102;
        public const GXW3StringID IDS_CSV_TITLE3_3 = (GXW3StringID)6000103;
        public const GXW3StringID IDS_CSV_TITLE3_4 = (GXW3StringID)6000104;
        public const GXW3StringID IDS_CSV_TITLE3_5 = (GXW3StringID)6000105;
        public const GXW3StringID IDS_CSV_TITLE3_6 = (GXW3StringID)6000106;
        public const GXW3StringID IDS_CSV_TITLE3_7 = (GXW3StringID)6000107;
        public const GXW3StringID IDS_CSV_TITLE3_8 = (GXW3StringID)6000108;
        public const GXW3StringID IDS_CSV_TITLE3_9 = (GXW3StringID)6000109;
        public const GXW3StringID IDS_CSV_TITLE3_10 = (GXW3StringID)6000110;
        public const GXW3StringID IDS_CSV_TITLE3_11 = (GXW3StringID)6000111;
        public const GXW3StringID IDS_CSV_TITLE3_12 = (GXW3StringID)6000112;
        public const GXW3StringID IDS_CSV_TITLE3_13 = (GXW3StringID)6000113;
        public const GXW3StringID IDS_CSV_TITLE3_14 = (GXW3StringID)6000114;
        public const GXW3StringID IDS_CSV_TITLE3_15 = (GXW3StringID)6000115;
        /// <summary>
        /// TITLE3_16 and TITLE3_17 break that pattern, jumping to 6000201 and 6000202. The suffix
        /// alone therefore does not give the ID: TITLE3_16 is not 6000116.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE3_16 = (GXW3StringID)6000201;
        public const GXW3StringID IDS_CSV_TITLE3_17 = (GXW3StringID)6000202;
        /// <summary>
        /// TITLE4_1 and TITLE4_2 are 6001101 and 6001102.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE4_1 = (GXW3StringID)6001101;
        public const GXW3StringID IDS_CSV_TITLE4_2 = (GXW3StringID)6001102;
        /// <summary>
        /// TITLE4_3 to TITLE4_5 move to 6001201 to 6001203. TITLE4_3 is therefore 6001201, not
        /// 6001103.
        /// </summary>
        public const GXW3StringID IDS_CSV_TITLE4_3 = (GXW3StringID)6001201;
        public const GXW3StringID IDS_CSV_TITLE4_4 = (GXW3StringID)6001202;
        public const GXW3StringID IDS_CSV_TITLE4_5 = (GXW3StringID)6001203;

        /// <summary>
        /// CSVファイル出力時のファイルダイアログタイトル
        /// </summary>
        public const GXW3StringID IDS_CSV_FILTER = (GXW3StringID)6002001;
    }
}
