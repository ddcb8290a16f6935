/*
 * Builds a shared lookup table, used when rendering ladder cells in monitor view, that maps each
 * ViewCellKey cell kind to an ordered list of HTML tag builders. The static constructor runs once,
 * before the type is first used, so every LDMonitorHtml instance reads the same table. Each
 * non-null list holds eleven positional slots, labelled by the inline comments as td, layout div,
 * image, device div, device-type span, ack, status bit, contents, comment and monitor value; a
 * null entry means that kind emits nothing in that slot. Kinds with device data pass delegates
 * such as getContentsSingle, getContentsArgument or getContentsPointer into their tags, so the
 * same tag pattern yields different contents per cell. The hidden, icon and fold kinds map to a
 * null list rather than an empty one, and the dictionary initializer would throw if a key were
 * listed twice.
 */
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
//-----------------------------------------------
//-
//-	LDMonitorHtmlクラス
//-
//-----------------------------------------------

    internal partial class LDMonitorHtml : LDHtml
    {
        // --- defined class -----------------------
        // CSSスタイル規定
        internal partial class BaseStyle
        {
            /// <summary>
            /// Composite format string for a single CSS declaration: when passed to string.Format
            /// with a property name and a value, for example "color" and "red", it yields a tab
            /// followed by "color: red;". The leading tab indents each declaration under its
            /// selector, and the trailing semicolon lets consecutive declarations be concatenated
            /// without adding separators.
            /// </summary>
            private const string StyleFormat = "\t{0}: {1};";
        }

        // --- static constructor -------------------
        static LDMonitorHtml()
        {

            // #000 ----- static field initialize -----
            m_dicMonitorTagPatternOfRenderKey = new Dictionary<ViewCellKey, List<Tag>>()
            {
                // - セルの種類毎に変わるタグ
                // - タグパターン自体は、動的に生成することはないがタグの中身が変わるので
                // - 数が少ないので Dictionary でパターンを保持する
                {
                    // ld
                    (ViewCellKey.LDCellKey), new List<Tag>()
                    {
                        new tagTd("LD"),
                        new tagDiv("NormalLayout"),
                        new tagImg("LD"),
                        new tagDivDev(getDevTypeSingle, getContentsSingle),
                        new tagMonitorSpanTag("device_a",getIsDeviceType,getContentsSingle),
                        // ack
                        null,
                        // status bit
                        null,
                        // other 1
                        new tagContents(getContentsSingle),
                        new tagContents(getContentsSingle),
                        new tagComment("comment",getCommentSingle),
                        // モニタ値
                        null
                    }
                },
                {
		        // ldp
		        (ViewCellKey.LDPCellKey), new List<Tag>()
		        {
                    new tagTd("LDP"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDP"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagMonitorSpanTag("device_p",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // ldf
                (ViewCellKey.LDFCellKey), new List<Tag>()
                {
                    new tagTd("LDF"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDF"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagMonitorSpanTag("device_f",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // ldi
                (ViewCellKey.LDICellKey), new List<Tag>()
                {
                    new tagTd("LDI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagMonitorSpanTag("device_b",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // ldpi
                (ViewCellKey.LDPICellKey), new List<Tag>()
                {
                    new tagTd("LDPI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDPI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagMonitorSpanTag("device_pb",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // ldfi
                (ViewCellKey.LDFICellKey), new List<Tag>()
                {
                    new tagTd("LDFI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDFI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagMonitorSpanTag("device_fb",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // mep
                (ViewCellKey.MEPCellKey), new List<Tag>()
                {
                    new tagTd("MEP"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MEP"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // mef
                (ViewCellKey.MEFCellKey), new List<Tag>()
                {
                    new tagTd("MEF"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MEF"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // inv
                (ViewCellKey.INVCellKey), new List<Tag>()
                {
                    new tagTd("INV"),
                    new tagDiv("CenterLayout"),
                    new tagImg("INV"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // egp
                (ViewCellKey.EGPCellKey), new List<Tag>()
                {
                    new tagTd("EGP"),
                    new tagDiv("NormalLayout"),
                    new tagImg("EGP"),
                    new tagDivDev(getDevTypeSingle,getContentsSingle),
                    new tagMonitorSpanTag("device_egp",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // egf
                (ViewCellKey.EGFCellKey), new List<Tag>()

                {
                    new tagTd("EGF"),
                    new tagDiv("NormalLayout"),
                    new tagImg("EGF"),
                    new tagDivDev(getDevTypeSingle,getContentsSingle),
                    new tagMonitorSpanTag("device_egf",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null
                }
                },
                {
                // arg
                (ViewCellKey.ArgumentCellKey), new List<Tag>()
                {
                    new tagTd("ARG"),
                    new tagDiv("CenterLayout"),
                    new tagImg("ARG"),
                    new tagDivDev(getDevTypeArgument,getContentsArgument),
                    new tagMonitorSpanTag("device_arg",getIsDeviceTypeArgument,getContentsArgument),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsArgument),
                    new tagContents(getContentsArgument),
                    new tagComment("comment",getCommentArgument),
                    // モニタ値
                    new tagMonitorVal("MonValue")
                }
                },
                {
                // blank
                (ViewCellKey.BlankCellKey), new List<Tag>()
                {
                    new tagTd("BLANK"),
                    new tagDiv("CenterLayout"),
                    new tagImg("BLANK"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // command
                (ViewCellKey.CommandCellKey), new List<Tag>()
                {
                    new tagTd("COMMAND"),
                    new tagDiv("CenterLayout"),
                    new tagImg("COMMAND"),
                    new tagDivDev("Command"),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    new tagContents(getContentsCommand),
                    null,
                    null,
                }
                },
                {
                // dst
                (ViewCellKey.DstCellKey), new List<Tag>()
                {
                    new tagTd("DST"),
                    new tagDiv("CenterLayout"),
                    new tagImg("DST"),
                    new tagDivDev("Operator",getContentsDst),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    new tagContents(getContentsDst),
                    null,
                    null,
                }
                },
                {
                // functionblock
                (ViewCellKey.FunctionBlockCellKey), new List<Tag>()
                {
                    new tagTd("FUNCTIONBLOCK"),
                    new tagDiv("FbLayout"),
                    // image
                    null,
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // function
                (ViewCellKey.FunctionCellKey), new List<Tag>()
                {
                    new tagTd("FUNCTION"),
                    new tagDiv("FunLayout"),
                    // image
                    null,
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // end
                (ViewCellKey.EndCellKey), new List<Tag>()
                {
                    new tagTd("END"),
                    new tagDiv("CenterLayout"),
                    new tagImg("END"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // fend
                (ViewCellKey.FEndCellKey), new List<Tag>()
                {
                    new tagTd("FEND"),
                    new tagDiv("CenterLayout"),
                    new tagImg("FEND"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // hiddencell
                (ViewCellKey.HiddenCellKey), null
                }
                ,
                {
                // hline
                (ViewCellKey.HLineCellKey), new List<Tag>()
                {
                    new tagTd("HLINE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("HLINE"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // ist
                (ViewCellKey.IstCellKey), new List<Tag>()
                {
                    new tagTd("IST"),
                    new tagDiv("IstLayout"),
                    // iamge
                    null,
                    new tagDivDev("IstSource",getContentsIst),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    new tagPre(),
                    new tagCode(),
                    // acm
                    null,
                    new tagContents(getContentsIst),
                    // other 1
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // note
                (ViewCellKey.NoteCellKey), new List<Tag>()
                {
                    new tagTd("NOTE"),
                    new tagDiv("NoteLayout"),
                    // iamge
                    null,
                    new tagDivDev("Note",getContentsNote),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // acm
                    null,
                    // cmt
                    null,
                    // ret
                    null,
                    new tagContents(getContentsNote),
                    // other 1
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // pistatement
               (ViewCellKey.PIStatementCellKey), new List<Tag>()
                {
                    new tagTd("PISTATEMENT"),
                    new tagDiv("NoteLayout"),
                    // image
                    null,
                    new tagDivDev("Note",getContentsPIStatement),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    // contents
                    new tagContents(getContentsPIStatement),
                    // comment
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // icon
                (ViewCellKey.IconCellKey), null
                },
                {
                // fold
                (ViewCellKey.FoldCellKey), null
                },
                {
                // レギュラーポインター
                (ViewCellKey.PointerCellKey), new List<Tag>()
                {
                    new tagTd("POINTER"),
                    new tagDiv("CenterLayout"),
                    null,
                    new tagDivDev(getDevTypePointer,getContentsPointer),
                    new tagMonitorSpanTag("device_ptr",getIsDeviceTypePointer,getContentsPointer),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsPointer),
                    new tagContents(getContentsPointer),
                    new tagComment("comment",getCommentPointer),
                    // モニタ値
                    null
                }
                },
                {
                // stepno
                (ViewCellKey.StepNoCellKey), new List<Tag>()
                {
                    new tagTd("STEPNO"),
                    new tagDiv("CenterLayout"),
                    // image
                    null,
                    // デバイス名
                    null,
                    new tagMonitorSpanTag("step"),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    new tagContents(getContentsStepNo),
                    null,
                    // モニタ値
                    null
                }
                },
                {
                // src
                (ViewCellKey.SrcCellKey), new List<Tag>()
                {
                    new tagTd("RET"),
                    new tagDiv("CenterLayout"),
                    new tagImg("RET"),
                    new tagDivDev("Operator",getContentsSrc),
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    new tagContents(getContentsSrc),
                    null,
                    null,
                }
                },
                {
                // variable
                (ViewCellKey.VariableCellKey), new List<Tag>()
                {
                    new tagTd("VARIABLE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("VARIABLE"),
                    new tagDivDev(getDevTypeVariable,getContentsVariable),
                    new tagMonitorSpanTag("device_var",getIsDeviceTypeVariable,getContentsVariable),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsVariable),
                    new tagContents(getContentsVariable),
                    new tagComment("comment",getCommentVariable),
                    // モニタ値
                    new tagMonitorVal("MonValue")
                }
                },
                {
                // statement
                (ViewCellKey.StatementCellKey), new List<Tag>()
                {
                    new tagTd("STATEMENT"),
                    new tagDiv("NoteLayout"),
                    // iamge
                    null,
                    new tagDivDev("Statement",getContentsStatement),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsStatement),
                    null,
                    null,
                }
                },
                {
                // コイル
                (ViewCellKey.CoilCellKey), new List<Tag>()
                {
                    new tagTd("COIL"),
                    new tagDiv("NormalLayout"),
                    new tagImg("COIL"),
                    new tagDivDev(getDevTypeSingle,getContentsSingle),
                    new tagMonitorSpanTag("device_c",getIsDeviceType,getContentsSingle),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment",getCommentSingle),
                    // モニタ値
                    null

                }
                },
                {
                // mcnestno
                (ViewCellKey.McNestNoKey), new List<Tag>()
                {
                    new tagTd("MCNESTNO"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MCNESTNO"),
                    new tagDivDev(getDevTypeMcNest,getContentsMcNest),
                    new tagMonitorSpanTag("device_mcns",getIsDeviceTypeMcNest,getContentsMcNest),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsMcNest),
                    new tagContents(getContentsMcNest),
                    new tagComment("comment",getCommentMcNest),
                    // モニタ値
                    null
                }
                },
                {
                // mcname
                (ViewCellKey.McNameKey), new List<Tag>()
                {
                 new tagTd("MCNAME"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MCNAME"),
                    new tagDivDev(getDevTypeMcName,getContentsMcName),
                    new tagMonitorSpanTag("device_mcnm",getIsDeviceTypeMcName,getContentsMcName),
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    new tagContents(getContentsMcName),
                    new tagContents(getContentsMcName),
                    new tagComment("comment",getCommentMcName),
                    // モニタ値
                    null
                }
                },
                {
                // DisableEdit
                (ViewCellKey.DisableEditKey), new List<Tag>()
                {
                    new tagTd("DISABLE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("DISABLE"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // モニタ値
                    null
                }
                },
                {
                 // NullCell
                (ViewCellKey.NullCellKey), new List<Tag>()
                {
                    new tagTd("NULLCELL"),
                    // デバイス名
                    null,
                    // タグ用にデバイスタイプなどを格納
                    null,
                    // ack
                    null,
                    // status bit
                    null,
                    // other 1
                    null,
                    null,
                    null,
                    // other 1
                    null,
                    null,
                    // モニタ値
                    null
                }
                }
            };

        }
    }
}
