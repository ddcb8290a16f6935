/*
 * Describes a function block argument label by adding an IO mode to the shared label fields. It
 * turns that mode and the inherited persistence into an underscore-joined class string such as
 * "VAR_INPUT_RETAIN". A static helper tells whether any label info is a return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ファンクションブロック引数のラベル情報
    /// </summary>
    public class ArgLabelInfo : LabelInfo
    {
        /// <summary>
        /// IO属性
        /// </summary>
        public IoMode IoMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="domainInfo">ドメイン情報</param>
        /// <param name="vt">ラベル種別</param>
        /// <param name="im">ラベルIO属性</param>
        /// <param name="pt">保持属性</param>
        public ArgLabelInfo(string name, DomainInfo domainInfo, TypeInfo vt, IoMode im, Persistence pt = Persistence.Non)
            : base(name, domainInfo, vt, pt)
        {
            IoMode = im;
        }

        /// <summary>
        /// ラベル区分属性を文字列表現で返す。
        /// EB713 対応（POU表示用ウィンドウに表示するラベルに区分表示が違っている不具合修正）
        /// </summary>
        /// <returns>ラベル区分属性（ラベルを使用している位置によって取るパターンが変化）</returns>
        public override string GetLabelClassExpression()
        {
            List<String> attrs = new List<String>();

            attrs.Add("VAR");

            // In, Out and InOut each add one word; any other mode, Return included, adds nothing,
            // so a return argument with no persistence yields just "VAR".
            switch (IoMode)
            {
                case IoMode.In:
                    attrs.Add("INPUT");
                    break;

                case IoMode.Out:
                    attrs.Add("OUTPUT");
                    break;

                case IoMode.InOut:
                    attrs.Add("IN_OUT");
                    break;
            }

            // Persistence adds at most one more word: In with Constant gives "VAR_INPUT_CONSTANT",
            // while Non adds nothing.
            switch (Persistence)
            {
                case Persistence.Constant:
                    attrs.Add("CONSTANT");
                    break;

                case Persistence.Retain:
                    attrs.Add("RETAIN");
                    break;

                case Persistence.Non:
                default:
                    break;
            }

            return String.Join("_", attrs);
        }

        /// <summary>
        /// Returns true only for an ArgLabelInfo whose IoMode is Return; null or any other
        /// LabelInfo subtype gives false because the type test fails for them.
        /// </summary>
        public static bool IsReturn(LabelInfo info)
        {
            if (info is ArgLabelInfo)
            {
                var infoTmp = info as ArgLabelInfo;

                if (infoTmp.IoMode == IoMode.Return)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
