/*
 * Wires the checks around translating a ladder tree into a MIL sequence.
 * TreeToMilTranslatorChecker runs a pre-checker that picks a checker by node kind, a post-checker
 * given the produced sequence, and holds one TreeToMilOnTranslationChecker whose methods record
 * argument type, array and read-only device errors. TreeToMilTranslatorForSyntaxCheck is a
 * translator variant whose IST blocks only get a syntax check.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Checker;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Forward
{
    public class TreeToMilTranslatorChecker : CompositeChecker
    {
        /// <summary>
        /// Created with the checker and kept as a field, so every call made through it shares one
        /// instance.
        /// </summary>
        internal TreeToMilOnTranslationChecker OnTranslationChecker = new TreeToMilOnTranslationChecker();

        /// <summary>
        /// Wraps the node and adapter in a pre-checker and runs it against results.
        /// </summary>
        internal void PreCheck(LadderTreeNode cn, PlatformAdapter pad, IEditableResultSet results)
        {
            CheckWith(new TreeToMilTranslatorPreChecker(cn, pad), results);
        }

        internal void PostCheck(MilSequence mil, IEditableResultSet results)
        {
            CheckWith(new TreeToMilTranslatorPostChecker(mil), results);
        }
    }

    internal class TreeToMilTranslatorPreChecker : ActiveCompositeChecker
    {
        LadderTreeNode CircuitComponent;
        PlatformAdapter PlatformAdapter;

        internal TreeToMilTranslatorPreChecker(LadderTreeNode cn, PlatformAdapter pad)
        {
            CircuitComponent = cn;
            PlatformAdapter = pad;
        }

        /// <summary>
        /// Node types are tested in order, so the first matching type picks the checker; statement
        /// and NOP nodes record nothing.
        /// </summary>
        public override void CheckAndProcess(IEditableResultSet results)
        {
            if (CircuitComponent is CircuitBlockNode)
                CheckWith
                (
                    new CircuitBlockChecker(CircuitComponent as CircuitBlockNode, PlatformAdapter),
                    results
                );
            else if(CircuitComponent is FunctionBlockCompositeNode)
                CheckWith
                (
                    new FunctionBlockCompositeChecker(CircuitComponent as FunctionBlockCompositeNode, PlatformAdapter),
                    results
                );
            else if(CircuitComponent is FunctionCompositeNode)
                CheckWith
                (
                    new FunctionCompositeChecker(CircuitComponent as FunctionCompositeNode, PlatformAdapter),
                    results
                );
            else if(CircuitComponent is StatementNode || CircuitComponent is NopNode)
                ;//ここでの、引数チェック、引数解析は不要
            else
            {
                // Any other node kind is rejected with NotAcceptable, using the node's source
                // location for both locations of the failure.
                AbsoluteLadderLocation loc = (CircuitComponent as LadderFrontEndTreeNode).SourceLocation;
                CheckWith(new FailingChecker(LadderFrontEndErrorCode.NotAcceptable, loc, false, loc), results);
            }
        }
    }
    internal class TreeToMilOnTranslationChecker : PrimitiveChecker
    {
        /// <summary>
        /// WrongType引数エラー
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="results"></param>
        /// <param name="uiArgNo"></param>
        internal void RecordInOutTypeErr(Domain.Managed.Lang.Location loc, IEditableResultSet results, uint uiArgNo)
        {
            // The tree location is taken from inside the absolute location, and the argument
            // number is the single token.
            results.RecordError(LadderFrontEndErrorCode.InOutTypeErr, (loc as AbsoluteLadderLocation).LadderLocation as LadderTreeLocation, true, true, loc as AbsoluteLadderLocation, new List<string>() { uiArgNo.ToString() });
        }

        /// <summary>
        /// 配列引数の要素数エラー
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="results"></param>
        internal void RecordInOutArraySizeErr(Domain.Managed.Lang.Location loc, IEditableResultSet results)
        {
            // Same location handling as RecordInOutTypeErr, with no tokens.
            results.RecordError(LadderFrontEndErrorCode.InOutArraySizeErr, (loc as AbsoluteLadderLocation).LadderLocation as LadderTreeLocation, true, true, loc as AbsoluteLadderLocation);
        }

        /// <summary>
        /// 配列引数の型エラー
        /// </summary>
        /// <param name="loc"></param>
        /// <param name="results"></param>
        internal void RecordInOutArrayTypeErr(Domain.Managed.Lang.Location loc, IEditableResultSet results)
        {
            results.RecordError(LadderFrontEndErrorCode.InOutArrayTypeErr, (loc as AbsoluteLadderLocation).LadderLocation as LadderTreeLocation, true, true, loc as AbsoluteLadderLocation);
        }

        /// <summary>
        /// The two SM addresses that CheckSM400_401 reports.
        /// </summary>
        static readonly int ReadOnlyAddress1 = 400;
        static readonly int ReadOnlyAddress2 = 401;

        /// <summary>
        /// Only a device with symbol SM and address 400 or 401 is reported as ConstWriteError;
        /// anything that is not a SimpleVariable device passes without error.
        /// </summary>
        internal void CheckSM400_401(Variable val,Domain.Managed.Lang.Location loc, IEditableResultSet results)
        {
            //配列以外チェック
            SimpleVariable simple = val as SimpleVariable;
            if(simple is Device)
            {
                //デバイスならSMチェック
                Device dev = simple as Device;
                if(dev.Symbol == DeviceSymbol.SM)
                {
                    if(ReadOnlyAddress1 == dev.Address
                        || ReadOnlyAddress2 == dev.Address
                        )
                    {
                        results.RecordError
                        (
                            LadderFrontEndErrorCode.ConstWriteError
                            , (loc as AbsoluteLadderLocation).LadderLocation as LadderTreeLocation, true, false
                            , loc as AbsoluteLadderLocation
                        );
                    }
                }
            }
        }

        //FB, Funの引数のワーク判定の警告：「いずれかの引数の使用可能判定がFALSことが検知され、かつ、指定していたワークの型がANY以外」
        internal void RecordUsableArgCheckInOutTypeErr(Domain.Managed.Lang.Location loc, IEditableResultSet results, uint uiArgNo)
        {
            // Same location handling as the other record methods, with the argument number as the
            // only token; argument 3 gives the token "3".
            results.RecordError(
                LadderFrontEndErrorCode.UsableArgCheckInOutTypeErr,
                (loc as AbsoluteLadderLocation).LadderLocation as LadderTreeLocation,
                true,
                true,
                loc as AbsoluteLadderLocation,
                new List<string>() { uiArgNo.ToString() });
        }
    }

    internal class TreeToMilTranslatorPostChecker : ActiveCompositeChecker
    {
        internal TreeToMilTranslatorPostChecker(MilSequence mil)
        {
        }

        public override void CheckAndProcess(IEditableResultSet results)
        {
        }
    }

    internal class TreeToMilTranslatorForSyntaxCheck : TreeToMilTranslator
    {
        internal TreeToMilTranslatorForSyntaxCheck(
            PlatformAdapter pad
        ) : base(pad) { }

        /// <summary>
        /// Returns the IST front end's syntax-check result for the block's id, leaving both the
        /// error and the warning flag unchanged.
        /// </summary>
        protected override bool CallIstFE(ISTFrontEnd istFE, IIstBlock istblk, ref bool bIstError, ref bool bIstWarning)
        {
            return istFE.SyntaxCheck(istblk.Id);
        }
    }
}
