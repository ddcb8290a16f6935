/*
 * Caches a font and a key-to-color table built from the color and font settings that an
 * IColorFontInfo returns for one screen function ID. Update fetches the current settings and
 * compares them with the last accepted snapshot held in _colorFontData. It then rebuilds only the
 * Font, only ColorList, or both, and reports whether anything changed. Font is the one disposable
 * resource: Dispose releases it, and Update disposes the previous Font before replacing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.User;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// メモリ上に保持させる色・文字データのクラスです。
    /// </summary>
    public class ColorFontCache : IDisposable
    {
        bool _disposed = false;
        /// <summary>
        /// Passed to GetColorFontData on every Update, so one cache follows the settings of a
        /// single function.
        /// </summary>
        uint _functionId;
        /// <summary>
        /// Last accepted snapshot; it stays null until the first successful Update, which makes
        /// that call rebuild both font and colors.
        /// </summary>
        ColorFontData _colorFontData = null;

        public Font Font { set; get; }
        public Dictionary<string, Color> ColorList { set; get; }


        /// <summary>
        /// コンストラクタ
        /// <param name="functionId">画面機能ID</param>
        /// </summary>
        public ColorFontCache(uint functionId = 8u)
        {
            _functionId = functionId;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ColorFontCache()
        {
            // Called from the finalizer, so disposing is false and the Font, a managed object, is
            // not touched here.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (Font != null)
                    {
                        Font.Dispose();
                        Font = null;
                    }
                }
            }
            // Set even on the finalizer path, so a later Dispose call does nothing.
            this._disposed = true;
        }

        /// <summary>
        /// IColorFontInfoのカラー・フォント情報をキャッシュする。
        /// </summary>
        public bool Update(IColorFontInfo e)
        {
            ColorFontData temp;

            // When the fetch fails, the current Font, ColorList and snapshot stay unchanged.
            if (!e.GetColorFontData(_functionId, out temp))
            {
                return false;
            }

            bool bUpdateFont = true;
            bool bUpdateColor = true;
            if (_colorFontData != null)
            {
                bUpdateFont = !Compare(temp.font, _colorFontData.font);
                bUpdateColor = !Compare(temp.colorItemList, _colorFontData.colorItemList);
                // Returns false when neither part differs, leaving the cached objects as they are.
                if (!bUpdateFont && !bUpdateColor)
                {
                    return false;
                }
            }

            // The snapshot is replaced whenever either part changed, so the next comparison runs
            // against this data.
            _colorFontData = temp;

            if (bUpdateFont)
            {
                if (Font != null)
                {
                    Font.Dispose();
                    Font = null;
                }

                // Only the family of the setting's font is kept; the size is always 9 points, so a
                // height change still rebuilds the font but shows at the same size. The family is
                // taken by face name: Mono's Font.FromLogFont accepts only its own LOGFONT type.
                Font = new Font(_colorFontData.font.lfFaceName, 9f);
            }

            if (bUpdateColor)
            {
                // A new dictionary replaces the old one rather than clearing it; Add throws
                // ArgumentException if two items share an szKey.
                ColorList = new Dictionary<string, Color>();
                foreach (ColorItem colorItem in _colorFontData.colorItemList)
                {
                    ColorList.Add(colorItem.szKey, ColorTranslator.FromWin32((int)colorItem.color));
                }
            }

            return true;
        }

        /// <summary>
        /// 比較。LOGFONTのデータで比較する
        /// </summary>
        private bool Compare(LOGFONT lhs, LOGFONT rhs)
        {
            return (
                (lhs.lfCharSet == rhs.lfCharSet) &&
                (lhs.lfClipPrecision == rhs.lfClipPrecision) &&
                (lhs.lfEscapement == rhs.lfEscapement) &&
                (lhs.lfFaceName == rhs.lfFaceName) &&
                (lhs.lfHeight == rhs.lfHeight) &&
                (lhs.lfItalic == rhs.lfItalic) &&
                (lhs.lfOrientation == rhs.lfOrientation) &&
                (lhs.lfOutPrecision == rhs.lfOutPrecision) &&
                (lhs.lfPitchAndFamily == rhs.lfPitchAndFamily) &&
                (lhs.lfQuality == rhs.lfQuality) &&
                (lhs.lfStrikeOut == rhs.lfStrikeOut) &&
                (lhs.lfUnderline == rhs.lfUnderline) &&
                (lhs.lfWeight == rhs.lfWeight) &&
                (lhs.lfWidth == rhs.lfWidth)
                );
        }

        /// <summary>
        /// 比較。Colorテーブルで比較する
        /// </summary>
        private bool Compare(List<ColorItem> lhs, List<ColorItem> rhs)
        {
            // Colors are compared by position only and keys are ignored. For example, two lists of
            // 3 items with identical color values in the same order return true even if a key
            // differs, so ColorList is not rebuilt.
            if (lhs.Count != rhs.Count)
            {
                return false;
            }

            for (int iCnt = 0; iCnt < lhs.Count; iCnt++)
            {
                if (lhs[iCnt].color != rhs[iCnt].color)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
