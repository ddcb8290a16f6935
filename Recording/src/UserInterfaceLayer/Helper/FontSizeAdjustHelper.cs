/*
 * Sets a fixed 9-point font, with a family chosen by the culture in EntityDataHolder, on controls
 * or on the items of a ContextMenuStrip. A null culture is treated as "en-US", and a culture with
 * no entry in the map gets the default family. The new font keeps the old style, GDI charset and
 * vertical flag. An ArgumentException from the Font constructor is swallowed, so the affected
 * control or items keep their old font.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Recording.BusinessLogicLayer.ModelData.Common;

namespace Recording.UserInterfaceLayer.Helper
{
    /// <summary>
    /// ユーザーインターフェース用フォントサイズ調整ヘルパークラス
    /// </summary>
    internal static class FontSizeAdjustHelper
    {
        /// <summary>
        /// 言語別フォント名マップ
        /// </summary>
        private static readonly Dictionary<string, string> CultureNameFontMap = new Dictionary<string, string>
        {
            { "ja-JP", "MS UI Gothic" },
            { "en-US", "Tahoma" },
            { "zh-CN", "SimSun" }
        };

        /// <summary>
        /// ユーザーインターフェース用コントロール配下のフォントサイズ調整
        /// </summary>
        /// <param name="ownerControl">ユーザーインターフェース用コントロール</param>
        internal static void AdjustFont(Control ownerControl)
        {
            // Only descendants are changed, not ownerControl itself. Each child is changed and
            // then recursed into, depth first.
            foreach (Control control in ownerControl.Controls)
            {
                ChangeFont(control);
                AdjustFont(control);
            }
        }

        /// <summary>
        /// ユーザーインターフェース用コントロール配下のフォント名調整
        /// </summary>
        /// <param name="ownerControl">ユーザーインターフェース用コントロール</param>
        public static void AjustFontForMenuStrip(Control ownerControl)
        {
            // The culture is read on every call, so a later culture change applies to the next
            // adjustment.
            string fontName = GetFontName(EntityDataHolder.Instance.EntityData.Culture ?? "en-US");
            
            // Any other control type is left unchanged.
            if (ownerControl is ContextMenuStrip)
            {
                int fontSize = 9;

                // The try encloses the whole loop, so one failure leaves all remaining items with
                // their old font.
                try
                {
                    foreach (var menuStripItem in ((ContextMenuStrip)ownerControl).Items)
                    {
                        ((ToolStripItem)menuStripItem).Font = new Font(
                            fontName,
                            fontSize,
                            ownerControl.Font.Style,
                            GraphicsUnit.Point,
                            ownerControl.Font.GdiCharSet,
                            ownerControl.Font.GdiVerticalFont);
                    }
                }
                catch (ArgumentException)
                {
                    // 例外の対象はない
                }
            }
        }

        /// <summary>
        /// ユーザーインターフェース用コントロールのフォントサイズ変更
        /// </summary>
        /// <param name="control">ユーザーインターフェース用コントロール</param>
        private static void ChangeFont(Control control)
        {
            // フォントサイズ取得
            int fontSize = 9;
            // フォント名取得
            string fontName = GetFontName(EntityDataHolder.Instance.EntityData.Culture ?? "en-US");
            // The font is rebuilt for each control, with the culture looked up again each time.
            try
            {
                // フォント変更
                control.Font = new Font(
                    fontName,
                    fontSize,
                    control.Font.Style,
                    GraphicsUnit.Point,
                    control.Font.GdiCharSet,
                    control.Font.GdiVerticalFont);
            }
            catch (ArgumentException)
            {
                // 例外の対象はない
            }
        }

        /// <summary>
        /// フォント名取得
        /// </summary>
        /// <param name="cultureName">言語コード</param>
        /// <returns>フォント名</returns>
        private static string GetFontName(string cultureName)
        {
            // Example: "zh-CN" gives its mapped family, while an unmapped name such as "fr-FR"
            // falls through to the default below.
            if (CultureNameFontMap.ContainsKey(cultureName))
            {
                return CultureNameFontMap[cultureName];
            }
            else
            {
                return "Tahoma";
            }
        }
    }
}
