/*
 * Builds the text of a CSS declaration block from groups of string-valued style settings that
 * callers fill in through internal fields. BaseStyle owns one object per group (background,
 * border, size, font, generated content, margin, outline, padding, positioning, table, text, user
 * interface). Each group's ToString turns its set fields into declarations, and BaseStyle.ToString
 * joins the non-empty results with CRLF in a fixed group order. Every declaration except the
 * line-clamp block goes through the shared StyleFormat pattern with a property name and value. A
 * field that is null or empty is treated as unset and produces no output.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// モニタ用HTMLファイル
    /// </summary>
    partial class LDMonitorHtml : LDHtml
    {
        /// <summary>
        /// G-ESS共通スタイル
        /// </summary>
        internal partial class BaseStyle
        {
            /// <summary>
            /// 基本スタイルの各設定
            /// </summary>
            internal
                Background m_background = new Background();

            /// <summary>
            /// Each group object is created when the BaseStyle is constructed, so ToString can call
            /// into every group without null checks. Assigning null to one of these fields would
            /// make ToString throw a NullReferenceException.
            /// </summary>
            internal
                Border m_border = new Border();

            internal
                Size m_size = new Size();

            internal
                Font m_font = new Font();

            internal
                GeneratedContent m_generatedContent = new GeneratedContent();

            internal
                Margin m_margin = new Margin();

            internal
                Outline m_outline = new Outline();

            internal
                Padding m_padding = new Padding();

            internal
                Positioning m_positioning = new Positioning();

            internal
                Table m_table = new Table();

            internal
                Text m_text = new Text();

            internal
                UserInterface m_userInterface = new UserInterface();

            public
                override String ToString()
            {
                // The order of these Add calls decides the order of the groups in the output.
                // Background always comes first and user-interface last, whatever order the fields
                // were set in.
                List<String> szStyleList = new List<String>();

                szStyleList.Add( m_background.ToString() );
                szStyleList.Add( m_border.ToString() );
                szStyleList.Add( m_size.ToString() );
                szStyleList.Add( m_font.ToString() );
                szStyleList.Add( m_generatedContent.ToString() );
                szStyleList.Add( m_margin.ToString() );
                szStyleList.Add( m_outline.ToString() );
                szStyleList.Add( m_padding.ToString() );
                szStyleList.Add( m_positioning.ToString() );
                szStyleList.Add( m_table.ToString() );
                szStyleList.Add( m_text.ToString() );
                szStyleList.Add( m_userInterface.ToString() );

                String szAllStyle = String.Empty;

                // Groups with nothing set return an empty string and are skipped here, so unset
                // groups leave no blank lines. For example, if only text color and padding are
                // set, the result is the padding declaration, a CRLF, then the color declaration.
                foreach ( String szText in szStyleList )
                {
                    if ( ! String.IsNullOrEmpty( szText ) )
                    {
                        // The CRLF is added only before the second and later non-empty entries, so
                        // the result has no leading or trailing separator. If no group has
                        // anything set, the method returns String.Empty.
                        if ( ! String.IsNullOrEmpty( szAllStyle ) )
                        {
                            szAllStyle += "\r\n";
                        }

                        szAllStyle += szText;
                    }
                }

                return szAllStyle;
            }

            /// <summary>
            /// background
            /// </summary>
            internal
                class Background
            {
                /// <summary>
                /// background-color
                /// </summary>
                internal String m_szBackgroundColor = String.Empty;

                /// <summary>
                /// background-image
                /// </summary>
                internal
                    String m_szBackgroundImage = String.Empty;

                /// <summary>
                /// Builds one shorthand background declaration from color then image, each preceded
                /// by a space. With color "red" and no image, the value becomes " red" and is
                /// passed to StyleFormat under "background". The leading space stays in the value.
                /// </summary>
                public
                    override String ToString()
                {
                    String szBackground = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szBackgroundColor ) )
                    {
                        szBackground += " " + m_szBackgroundColor;
                    }

                    if ( ! String.IsNullOrEmpty( m_szBackgroundImage ) )
                    {
                        szBackground += " " + m_szBackgroundImage;
                    }

                    // The shorthand is formatted only when at least one part was set, so an unset
                    // background returns String.Empty rather than a declaration with no value.
                    if ( ! String.IsNullOrEmpty( szBackground ) )
                    {
                        szBackground = String.Format( StyleFormat, "background", szBackground );
                    }

                    return szBackground;
                }
            }

            /// <summary>
            /// Border
            /// </summary>
            internal
                class Border
            {
                /// <summary>
                /// border-width
                /// </summary>
                internal String m_szBorderWidth = String.Empty;

                /// <summary>
                /// border-style
                /// </summary>
                internal String m_szBorderStyle = String.Empty;

                /// <summary>
                /// border-color
                /// </summary>
                internal String m_szBorderColor = String.Empty;

                /// <summary>
                /// Combines width, style and color into one border shorthand, in that fixed order,
                /// skipping parts that are unset. With width "1px" and color "black", the value
                /// passed to StyleFormat is " 1px black". With nothing set, the result is
                /// String.Empty.
                /// </summary>
                public
                    override String ToString()
                {
                    String szBorder = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szBorderWidth ) )
                    {
                        szBorder += " " + m_szBorderWidth;
                    }

                    if ( ! String.IsNullOrEmpty( m_szBorderStyle ) )
                    {
                        szBorder += " " + m_szBorderStyle;
                    }

                    if ( ! String.IsNullOrEmpty( m_szBorderColor ) )
                    {
                        szBorder += " " + m_szBorderColor;
                    }

                    if ( ! String.IsNullOrEmpty( szBorder ) )
                    {
                        szBorder = String.Format( StyleFormat, "border", szBorder );
                    }

                    return szBorder;
                }
            }

            /// <summary>
            /// Dimensions
            /// order by alphabetical
            /// </summary>
            internal
                class Size
            {
                /// <summary>
                /// height
                /// </summary>
                internal String m_szHeight = String.Empty;

                /// <summary>
                /// width
                /// </summary>
                internal
                    String m_szWidth = String.Empty;

                /// <summary>
                /// min-width
                /// </summary>
                internal
                    String m_szMinWidth = String.Empty;

                /// <summary>
                /// max-width
                /// </summary>
                internal
                    String m_szMaxWidth = String.Empty;

                /// <summary>
                /// Unlike the shorthand groups, each dimension becomes its own declaration, emitted
                /// in the order height, width, min-width, max-width. These are joined by CRLF.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szSizeList = new List<String>();

                    if ( ! String.IsNullOrEmpty( m_szHeight ) )
                    {
                        szSizeList.Add( String.Format( StyleFormat, "height", m_szHeight ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szWidth ) )
                    {
                        szSizeList.Add( String.Format( StyleFormat, "width", m_szWidth ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szMinWidth ) )
                    {
                        szSizeList.Add( String.Format( StyleFormat, "min-width", m_szMinWidth ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szMaxWidth ) )
                    {
                        szSizeList.Add( String.Format( StyleFormat, "max-width", m_szMaxWidth ) );
                    }

                    // String.Join over an empty list returns String.Empty, which
                    // BaseStyle.ToString then skips.
                    return String.Join( "\r\n", szSizeList );
                }
            }

            /// <summary>
            /// Fonts
            /// order by alphabetical
            /// </summary>
            internal
                class Font
            {
                /// <summary>
                /// font-style
                /// </summary>
                internal String m_szFontStyle = String.Empty;

                /// <summary>
                /// font-weight
                /// </summary>
                internal
                    String m_szFontWeight = String.Empty;

                /// <summary>
                /// font-size
                /// </summary>
                internal
                    String m_szFontSize = String.Empty;

                /// <summary>
                /// font-family
                /// </summary>
                internal
                    String m_szFontFamily = String.Empty;

                /// <summary>
                /// Builds a single font shorthand from style, weight, size and family, in that
                /// order. With size "12px" and family "Meiryo", the value is " 12px Meiryo, tahoma,
                /// arial, sans-serif". If only style or weight is set, the shorthand has no family
                /// part.
                /// </summary>
                public
                    override String ToString()
                {
                    String szFont = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szFontStyle ) )
                    {
                        szFont += " " + m_szFontStyle;
                    }

                    if ( ! String.IsNullOrEmpty( m_szFontWeight ) )
                    {
                        szFont += " " + m_szFontWeight;
                    }

                    if ( ! String.IsNullOrEmpty( m_szFontSize ) )
                    {
                        szFont += " " + m_szFontSize;
                    }

                    if ( ! String.IsNullOrEmpty( m_szFontFamily ) )
                    {
                        // Tahoma, Arial and the generic sans-serif family are appended only when a
                        // family is set. They act as fallbacks after the caller's family.
                        szFont += " " + m_szFontFamily + ", tahoma, arial, sans-serif";
                    }

                    if ( ! String.IsNullOrEmpty( szFont ) )
                    {
                        szFont = String.Format( StyleFormat, "font", szFont );
                    }

                    return szFont;
                }
            }

            /// <summary>
            /// Generated content
            /// </summary>
            internal
                class GeneratedContent
            {
                internal
                    String m_szContent = String.Empty;

                /// <summary>
                /// Emits a content declaration with m_szContent used exactly as given. No quoting
                /// is added, so the caller must supply any quotes the CSS value needs.
                /// </summary>
                public
                    override String ToString()
                {
                    String szGeneratedContent = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szContent ) )
                    {
                        szGeneratedContent = String.Format( StyleFormat, "content", m_szContent );
                    }

                    return szGeneratedContent;
                }
            }

            /// <summary>
            /// margin
            /// </summary>
            internal
                class Margin
            {
                /// <summary>
                /// margin-top
                /// </summary>
                internal
                    String m_szMarginTop = String.Empty;

                /// <summary>
                /// Only the top margin can be set. It is emitted as a separate margin-top
                /// declaration rather than as a margin shorthand.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szMarginList = new List<String>();

                    if ( ! String.IsNullOrEmpty( m_szMarginTop ) )
                    {
                        szMarginList.Add( String.Format( StyleFormat, "margin-top", m_szMarginTop ) );
                    }

                    return String.Join( "\r\n", szMarginList );
                }
            }

            /// <summary>
            /// outline
            /// </summary>
            internal
                class Outline
            {
                /// <summary>
                /// outline-color
                /// </summary>
                internal String m_szOutlineColor = String.Empty;

                /// <summary>
                /// outline-style
                /// </summary>
                internal
                    String m_szOutlineStyle = String.Empty;

                /// <summary>
                /// outline-width
                /// </summary>
                internal
                    String m_szOutlineWidth = String.Empty;

                /// <summary>
                /// Builds an outline shorthand from color, style and width, in that order. This
                /// order differs from Border, which puts width first. With style "dotted" and width
                /// "2px", the value passed to StyleFormat is " dotted 2px".
                /// </summary>
                public
                    override String ToString()
                {
                    String szOutline = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szOutlineColor ) )
                    {
                        szOutline += " " + m_szOutlineColor;
                    }

                    if ( ! String.IsNullOrEmpty( m_szOutlineStyle ) )
                    {
                        szOutline += " " + m_szOutlineStyle;
                    }

                    if ( ! String.IsNullOrEmpty( m_szOutlineWidth ) )
                    {
                        szOutline += " " + m_szOutlineWidth;
                    }

                    if ( ! String.IsNullOrEmpty( szOutline ) )
                    {
                        szOutline = String.Format( StyleFormat, "outline", szOutline );
                    }

                    return szOutline;
                }
            }

            /// <summary>
            /// Padding
            /// order by alphabetical
            /// </summary>
            internal
                class Padding
            {
                /// <summary>
                /// padding
                /// </summary>
                internal
                    String m_szPadding = String.Empty;

                /// <summary>
                /// Emits the padding value as one declaration, unchanged. A multi-value string such
                /// as "2px 4px" passes through as a single padding shorthand.
                /// </summary>
                public
                    override String ToString()
                {
                    String szPadding = String.Empty;

                    if ( ! String.IsNullOrEmpty( m_szPadding ) )
                    {
                        szPadding = String.Format( StyleFormat, "padding", m_szPadding );
                    }

                    return szPadding;
                }
            }

            /// <summary>
            /// Positioning
            /// order by alphabetical
            /// </summary>
            internal
                class Positioning
            {
                /// <summary>
                /// position
                /// </summary>
                internal
                    String m_szPosition = String.Empty;

                /// <summary>
                /// top
                /// </summary>
                internal
                    String m_szTop = String.Empty;

                /// <summary>
                /// right
                /// </summary>
                internal
                    String m_szRight = String.Empty;

                /// <summary>
                /// left
                /// </summary>
                internal
                    String m_szLeft = String.Empty;

                /// <summary>
                /// z-index
                /// </summary>
                internal
                    String m_szZIndex = String.Empty;

                /// <summary>
                /// overflow
                /// </summary>
                internal
                    String m_szOverflow = String.Empty;

                /// <summary>
                /// display
                /// </summary>
                internal
                    String m_szDisplay = String.Empty;

                /// <summary>
                /// -webkit-line-clamp
                /// </summary>
                internal
                    String m_szWebkitLineClamp = String.Empty;

                /// <summary>
                /// Emits one declaration per set field, in the order position, top, right, left,
                /// z-index, overflow. These are followed by either a display declaration or the
                /// line-clamp block.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szPositionList = new List<String>();

                    if ( ! String.IsNullOrEmpty( m_szPosition ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "position", m_szPosition ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szTop ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "top", m_szTop ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szRight ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "right", m_szRight ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szLeft ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "left", m_szLeft ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szZIndex ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "z-index", m_szZIndex ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szOverflow ) )
                    {
                        szPositionList.Add( String.Format( StyleFormat, "overflow", m_szOverflow ) );
                    }

                    // Display and line clamp share the display property. An explicit m_szDisplay
                    // wins, and m_szWebkitLineClamp is then ignored. The clamp block is emitted
                    // only when display is unset.
                    if ( !String.IsNullOrEmpty( m_szDisplay ) )
                    {
                        szPositionList.Add(String.Format(StyleFormat, "display", m_szDisplay));
                    }
                    else if ( ! String.IsNullOrEmpty( m_szWebkitLineClamp ) )
                    {
                        // This block is built as literal text rather than through StyleFormat. It
                        // sets display to -webkit-box, sets a vertical box orientation and gives
                        // the clamp count. With m_szWebkitLineClamp "2", the text ends in
                        // "-webkit-line-clamp: 2;". Its tab-indented lines are joined to the other
                        // positioning declarations with CRLF.
                        String szset = "\tdisplay:\r\n\t-webkit-box;\r\n\t-webkit-box-orient: vertical;\r\n\t-webkit-line-clamp: "
                                     + m_szWebkitLineClamp + ";";
                        szPositionList.Add( szset );
                    }

                    return String.Join( "\r\n", szPositionList );
                }
            }

            /// <summary>
            /// Tables
            /// order by alphabetical
            /// </summary>
            internal
                class Table
            {
                /// <summary>
                /// border-collapse
                /// </summary>
                internal
                    String m_szBorderCollapse = String.Empty;

                /// <summary>
                /// table-layout
                /// </summary>
                internal
                    String m_szTableLayout = String.Empty;

                /// <summary>
                /// Emits border-collapse and then table-layout as separate declarations, each only
                /// if set. Returns String.Empty when neither is set.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szTableList = new List<String>();

                    if ( ! String.IsNullOrEmpty( m_szBorderCollapse ) )
                    {
                        szTableList.Add( String.Format( StyleFormat, "border-collapse", m_szBorderCollapse ) );
                    }

                    if ( ! String.IsNullOrEmpty( m_szTableLayout ) )
                    {
                        szTableList.Add( String.Format( StyleFormat, "table-layout", m_szTableLayout ) );
                    }

                    return String.Join( "\r\n", szTableList );
                }
            }

            /// <summary>
            /// Text
            /// order by alphabetical
            /// </summary>
            internal
                class Text
            {
                /// <summary>
                /// color
                /// </summary>
                internal
                    String m_szColor = String.Empty;

                /// <summary>
                /// line-height
                /// </summary>
                internal
                    String m_szLineHeight = String.Empty;

                /// <summary>
                /// text-align
                /// </summary>
                internal
                    String m_szTextAlign = String.Empty;

                /// <summary>
                /// white-space
                /// </summary>
                internal
                    String m_szWhiteSpace = String.Empty;

                /// <summary>
                /// text-overflow
                /// </summary>
                internal
                    String m_szTextOverflow = String.Empty;

                /// <summary>
                /// word-break
                /// </summary>
                internal
                    String m_szWordBreak = String.Empty;

                /// <summary>
                /// Each set text property becomes its own declaration, in the order color,
                /// line-height, text-align, white-space, text-overflow, word-break. These are
                /// joined by CRLF, and nothing is emitted for unset fields.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szTextList = new List<String>();

                    // Color
                    if ( ! String.IsNullOrEmpty( m_szColor ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "color", m_szColor ) );
                    }

                    // lineheight
                    if ( !String.IsNullOrEmpty( m_szLineHeight ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "line-height", m_szLineHeight ) );
                    }

                    // TextAlign
                    if ( ! String.IsNullOrEmpty( m_szTextAlign ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "text-align", m_szTextAlign ) );
                    }

                    // white-space
                    if ( ! String.IsNullOrEmpty( m_szWhiteSpace ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "white-space", m_szWhiteSpace ) );
                    }

                    // text-overflow
                    if ( ! String.IsNullOrEmpty( m_szTextOverflow ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "text-overflow", m_szTextOverflow ) );
                    }

                    // word-break
                    if ( ! String.IsNullOrEmpty( m_szWordBreak ) )
                    {
                        szTextList.Add( String.Format( StyleFormat, "word-break", m_szWordBreak ) );
                    }

                    return String.Join( "\r\n", szTextList );
                }
            }

            /// <summary>
            /// User-interface
            /// </summary>
            internal
                class UserInterface
            {
                /// <summary>
                /// user-select
                /// </summary>
                internal
                    String m_szUserSelect = String.Empty;

                /// <summary>
                /// One user-select value is written out under several property names, so the same
                /// setting is declared for each prefixed and unprefixed form.
                /// </summary>
                public
                    override String ToString()
                {
                    List<String> szUserInterfaceList = new List<String>();

                    if ( ! String.IsNullOrEmpty( m_szUserSelect ) )
                    {
                        // The five declarations are always added together, in this order with the
                        // unprefixed user-select last. If the value is unset, none of them are
                        // emitted.
                        szUserInterfaceList.Add( String.Format( StyleFormat, "-webkit-user-select", m_szUserSelect ) );
                        szUserInterfaceList.Add( String.Format( StyleFormat, "-ms-user-select", m_szUserSelect ) );
                        szUserInterfaceList.Add( String.Format( StyleFormat, "-moz-user-select", m_szUserSelect ) );
                        szUserInterfaceList.Add( String.Format( StyleFormat, "-khtml-user-select", m_szUserSelect ) );
                        szUserInterfaceList.Add( String.Format( StyleFormat, "user-select", m_szUserSelect ) );
                    }

                    // With m_szUserSelect "none", this returns five CRLF-separated declarations
                    // that all use the value "none".
                    return String.Join( "\r\n", szUserInterfaceList );
                }
            }
        }
    }
}
