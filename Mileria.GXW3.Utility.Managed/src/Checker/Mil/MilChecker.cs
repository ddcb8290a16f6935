/*
 * Checks MIL sequences for ladder programs and function blocks. The ladder checker records
 * nothing. The function block checker walks the sequence once as a state machine that expects a
 * start annotation, then a CALL command, then an end annotation, in that order. Each marker seen
 * out of order records a FormatError at that element's index and leaves the state unchanged. A
 * sequence that stops after Start or Call records one more FormatError at index 0.
 */
using System;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Checker.Mil
{
    /// <summary>
    /// ラダープログラム用Mil Checker
    /// </summary>
    public class LadderMilChecker
        : AbstractActiveChecker
    {
        MilSequence Mil;

        public LadderMilChecker(MilSequence Mil)
        {
            this.Mil = Mil;
        }

        public override void Check(Domain.Managed.Lang.Checker.IEditableResultSet results)
        {
            // Returns at once; no result is ever recorded for a ladder sequence.
            return;
        }
    }

    /// <summary>
    /// ファンクションブロック用Mil Checker
    /// </summary>
    public class FunctionBlockMilChecker
        : AbstractActiveChecker
    {

		/// <summary>
        /// Checkerが確認する対象。
		/// </summary>
		public MilSequence Mil { get; set; }

        public FunctionBlockMilChecker(MilSequence mil)
        {
            this.Mil = mil;
        }

        public override void Check(Domain.Managed.Lang.Checker.IEditableResultSet results)
        {
            // 状態
            // Start: ファンクションブロックレポート開始から開始
            // Call：ファンクションブロックの中の回路をチェックするステージ
            // END: ファンクションブロックの中の回路の範囲
            //
            Status status = Status.Initial;

            // ファンクションブロックの中の回路
            MilSequence mil_start = new MilSequence(new MilElement[0]);
            MilSequence mil_call = new MilSequence(new MilElement[0]);
            // Example: [start tag, A, CALL, B, end tag] moves Initial to Start, collects A, moves
            // to Call, collects B, moves to End, and records nothing; [start tag, A] stops in
            // Start and gets the final error.
            foreach (MilElement mil in this.Mil.Elements)
            {
                 // Start:回路開始
                if ((mil as MilAnnotation) != null
                    && MilDef.FunctionBlockStartTag.Equals((mil as MilAnnotation).Key))
                {
                    // A second start tag, including one after End, does not reset the state; it
                    // only records a FormatError located by IndexOf, which gives the first
                    // position of an equal element.
                    if (status == Status.Initial)
                    {
                        status = Status.Start;
                    }
                    else
                    {
                        // 状態退避できないので、エラーになる
                        results.RecordError(Domain.Managed.Lang.Checker.LadderFrontEndErrorCode.FormatError,
                            new Domain.Managed.Mil.MilLocation(this.Mil.Elements.IndexOf(mil)), true);
                    }
                }
                // 回路開始時の初回のJ22
                else if ((mil as MilCommand) != null
                    && (mil as MilCommand).Operator.Operator == MilOperator.CALL)
                {
                    // The CALL test comes before the end-tag test, so a CALL in any state other
                    // than Start, including a second CALL, is an error.
                    if (status == Status.Start)
                    {
                        status = Status.Call;
                    }
                    else
                    {
                        // 状態退避できないので、エラーになる
                        results.RecordError(Domain.Managed.Lang.Checker.LadderFrontEndErrorCode.FormatError,
                            new Domain.Managed.Mil.MilLocation(this.Mil.Elements.IndexOf(mil)), true);
                    }
                }
                // END:回路終了
                else if ((mil as MilAnnotation) != null
                    && MilDef.FunctionBlockEndTag.Equals((mil as MilAnnotation).Key))
                {
                    if (status == Status.Call)
                    {
                        status = Status.End;
                    }
                    else
                    {
                        // 状態退避できないので、エラーになる
                        results.RecordError(Domain.Managed.Lang.Checker.LadderFrontEndErrorCode.FormatError,
                            new Domain.Managed.Mil.MilLocation(this.Mil.Elements.IndexOf(mil)), true);
                    }
                }
                // Call以外では、回路開始と終了中、回路の情報を退避
                else if (status == Status.Start)
                {
                    // Elements between the start tag and the CALL go to mil_start, and those
                    // between the CALL and the end tag go to mil_call; other elements seen in
                    // Initial or End are skipped without any error.
                    mil_start.Elements.Add(mil);
                }
                else if (status == Status.Call)
                {
                    mil_call.Elements.Add(mil);
                }
            }

            // No markers at all leaves Initial, which is accepted as an empty function block; End
            // is the only other accepted final state.
            switch (status)
            {
                case Status.Initial:  // ファンクションブロックの中身がない
                    break;

                case Status.End:  // 正常
                    break;

                default:
                    // ファンクションブロック回路の指示が不足しているので、エラーになる
                    results.RecordError(Domain.Managed.Lang.Checker.LadderFrontEndErrorCode.FormatError,
                        new Domain.Managed.Mil.MilLocation(0), true);
                    break;
            }
        }

        /// <summary>
        /// ステータス。
        /// </summary>
        private enum Status
        {
            /// <summary>
            /// 初期値。
            /// </summary>
            Initial,
            /// <summary>
            /// ファンクションブロック回路開始。
            /// </summary>
            Start,
            /// <summary>
            /// ファンクションブロック回路の出力。
            /// </summary>
            Call,
            /// <summary>
            /// ファンクションブロック回路終了。
            /// </summary>
            End
        }
    }
}
