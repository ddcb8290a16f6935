/*
 * Splits a flat MIL element sequence into ladder blocks in two passes. The first pass cuts the
 * elements into pieces, ending a piece after each coil command and after each note annotation. The
 * second pass lets a piece start a new block only when isHead accepts it (or it is the first
 * piece), and otherwise appends its elements to the block before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    public class BlockDivider
    {
        /// <summary>
        /// An empty m gives an empty list; no piece is ever empty, since the trailing buffer is
        /// kept only when it holds elements.
        /// </summary>
        public List<MilSequence> Divide(MilSequence m)
        {
            List<MilSequence> resultTemp = new List<MilSequence>();

            MilSequence buffer = new MilSequence(new MilElement[] { });
            foreach (MilElement element in m.Elements)
            {
                // 出力命令の後または注釈命令の前で区切る
                
                if (element is MilCommand && (element as MilCommand).Operator is MilCoilOperatorArg)
                {
                    buffer.Elements.Add(element);
                    resultTemp.Add(buffer);
                    buffer = new MilSequence(new MilElement[] { });
                }
                else if (element is MilAnnotation && (element as MilAnnotation).Key.Equals(MilDef.NoteTag))
                {
                    buffer.Elements.Add(element);
                    resultTemp.Add(buffer);
                    buffer = new MilSequence(new MilElement[] { });
                }
                else
                {
                    buffer.Elements.Add(element);
                }
            }
            if (buffer.Elements.Count > 0)
            {
                resultTemp.Add(buffer);
            }

            //　モデリング上、有効な回路判定
            //　ブロック先頭でない区切りは直前のブロックに連結する
            List<MilSequence> result = new List<MilSequence>();
            // When the first piece is not a head, it starts its own block since there is no
            // preceding block to join.
            MilSequence bodyBuffer = null;
            foreach (MilSequence mtemp in resultTemp)
            {
                if (isHead(mtemp) || bodyBuffer == null)
                {
                    bodyBuffer = mtemp;
                    result.Add(bodyBuffer);
                }
                else
                {
                    // Appends into the block's first piece in place, so the returned sequences are
                    // the same objects the first pass built.
                    bodyBuffer.Elements.AddRange(mtemp.Elements);
                }
            }
            return result;
        }

        /// <summary>
        /// A piece heads a block when its normal contacts outnumber its InputLinkAnd and
        /// InputLinkOr commands by exactly one: two contacts and one link give 2 - 1 = 1 and start
        /// a block, while one contact and one link give 0 and the piece joins the previous block.
        /// </summary>
        private bool isHead(MilSequence seg)
        {
            // 注釈ブロックは先頭要素にはあり得ない
            if (seg.Elements.Count == 1 && seg.Elements.First() is MilAnnotation && (seg.Elements.First() as MilAnnotation).Key.Equals(MilDef.NoteTag))
            {
                // A piece that is only a note annotation never starts a block, so it attaches to
                // the block before it.
                return false;
            }

            int ldCount = seg.Elements.Count(e => e is MilCommand && (e as MilCommand).Operator is MilLoaContactOperatorArg && (
                (e as MilCommand).Operator as MilLoaContactOperatorArg).LoaType.Equals(MilLoaType.Normal)); // a接点

            int linkCommandOperand = seg.Elements.Count(e => e is MilCommand && ((e as MilCommand).Operator.Operator.Equals(MilOperator.InputLinkAnd)
                    || (e as MilCommand).Operator.Operator.Equals(MilOperator.InputLinkOr)));

            return ldCount - linkCommandOperand == 1;
        }
    }
}
