/*
 * Maps a circuit element operator argument to the ViewCellKey that picks its rendering image.
 * ToRendererKey branches on the argument's runtime type: every coil shares one key, while contacts
 * are dispatched on their Text and then on CondType to choose the always, pulse or fall variant.
 * Each method starts from NullCellKey and returns it when no case matches, so unknown input yields
 * that key rather than an exception.
 */
using System;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common
{
    /// <summary>
    /// 回路要素と画像リソースのKeyの変換に使用するクラス
    /// </summary>
    class RendererKeyConverter
    {
        /// <summary>
        /// 回路要素からKeyを取得する
        /// </summary>
        /// <param name="arg">回路要素引数</param>
        /// <returns>Key</returns>
        internal static ViewCellKey ToRendererKey(CircuitElementOperatorArg arg)
        {
            // A null arg fails both is checks, so it also returns NullCellKey.
            ViewCellKey key = ViewCellKey.NullCellKey;
            //CircuitElementContactOperatorArgかCircuitElementCoilOperatorArgかを判定
            if (arg is CircuitElementContactOperatorArg)
            {
                // The as cast can't yield null here because the is check above has already passed.
                key = ToRenderKeyContactOperator(arg as CircuitElementContactOperatorArg);
            }
            else if (arg is CircuitElementCoilOperatorArg)
            {
                // Coils get this one key whatever their Text or CondType.
                key = ViewCellKey.CoilCellKey;
            }
            //それ以外の場合にはNullCellKeyを返す
            return key;
        }

        /// <summary>
        /// CircuitElementContactOperatorArgからKeyを取得する
        /// </summary>
        /// <param name="carg">CircuitElementContactOperatorArg</param>
        /// <returns>Key</returns>
        private static ViewCellKey ToRenderKeyContactOperator(CircuitElementContactOperatorArg carg)
        {
            ViewCellKey key = ViewCellKey.NullCellKey;
            // A string switch matches exact, case-sensitive text, so "A" or "inv" won't match; a
            // null or unlisted Text goes to default and keeps NullCellKey.
            switch (carg.Text)
            {
                case "a":
                    //Aコン
                    key = ToRendererKeyAContact(carg);
                    break;
                case "b":
                    //Bコン
                    key = ToRendererKeyBContact(carg);
                    break;
                case "EG":
                    // Any CondType that fails this test, Always and Fall included, gets
                    // EGFCellKey, so EG never returns NullCellKey.
                    if ((object)carg.CondType == (object)Mileria.GXW3.Domain.Managed.Mil.MilCondType.Pulse)
                    {
                        key = ViewCellKey.EGPCellKey;
                    }
                    else
                    {
                        key = ViewCellKey.EGFCellKey;
                    }
                    break;
                case "ME":
                    // As with EG, anything that fails the test gets MEFCellKey, never NullCellKey.
                    if ((object)carg.CondType == (object)Mileria.GXW3.Domain.Managed.Mil.MilCondType.Pulse)
                    {
                        key = ViewCellKey.MEPCellKey;
                    }
                    else
                    {
                        key = ViewCellKey.MEFCellKey;
                    }
                    break;
                case "INV":
                    // INV ignores CondType entirely.
                    key = ViewCellKey.INVCellKey;
                    break;
                default:
                    break;
            }
            return key;
        }

        /// <summary>
        /// Aコンの種別からKeyを取得する
        /// </summary>
        /// <param name="carg">回路要素引数</param>
        /// <returns>Key</returns>
        private static ViewCellKey ToRendererKeyAContact(CircuitElementContactOperatorArg carg)
        {
            ViewCellKey key = ViewCellKey.NullCellKey;

            // Equals is called on the constant rather than on carg.CondType, so a null CondType is
            // never the receiver; a value that matches none of the three keeps NullCellKey.
            if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Always.Equals(carg.CondType))
            {
                key = ViewCellKey.LDCellKey;
            }
            else if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Pulse.Equals(carg.CondType))
            {
                key = ViewCellKey.LDPCellKey;
            }
            else if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Fall.Equals(carg.CondType))
            {
                key = ViewCellKey.LDFCellKey;
            }
            return key;
        }

        /// <summary>
        /// Bコンの種別からKeyを取得する
        /// </summary>
        /// <param name="carg">回路要素引数</param>
        /// <returns>Key</returns>
        private static ViewCellKey ToRendererKeyBContact(CircuitElementContactOperatorArg carg)
        {
            ViewCellKey key = ViewCellKey.NullCellKey;

            // For example, Text "b" with CondType Pulse fails the Always test, passes the Pulse
            // test and returns LDPICellKey.
            if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Always.Equals(carg.CondType))
            {
                key = ViewCellKey.LDICellKey;
            }
            else if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Pulse.Equals(carg.CondType))
            {
                key = ViewCellKey.LDPICellKey;
            }
            else if (Mileria.GXW3.Domain.Managed.Mil.MilCondType.Fall.Equals(carg.CondType))
            {
                key = ViewCellKey.LDFICellKey;
            }
            return key;
        }
    }
}
