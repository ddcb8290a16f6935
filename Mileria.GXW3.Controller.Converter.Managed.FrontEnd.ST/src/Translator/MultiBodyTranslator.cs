/*
 * Adds the framing around translated ST MIL: body start and end annotations, temporary define and
 * free annotations, and the closing END command. Callers pass the first and last MIL sequences;
 * each helper inserts at the front of the first and appends to the end of the last. When
 * TranslateBodyRange and TranslateTempDefinition are both called, the one called later ends up
 * outermost at both ends. Every generated element gets a source location made from an empty
 * Location through the adapter.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator.CodeGeneration;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using static Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.TempManager;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator
{
    public class MultiBodyTranslator
    {
        public MultiBodyTranslator(IAdapter adapter, CompileOption option)
        {
            Option = option;
            Adapter = adapter;
        }
        private CompileOption Option;
        protected IAdapter Adapter;
        /// <summary>
        /// MilNodeにアドレスを設定する
        /// </summary>
        private void SetLocation(MilFrontEndElement inst, Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location location)
        {
            // The form of the source location depends on the adapter given to the constructor.
            inst.SourceLocation = Adapter.TranslateSourceLocation(location);
        }
        /// <summary>
        /// ボディの開始マーク終了マークを生成する<br/>
        /// </summary>
        /// <param name="BodyTraceabilityId">ボディのトレーサビリティID</param>
        /// <returns>先頭のマーク、終端のマーク</returns>
        private Tuple<MilAnnotation, MilAnnotation> GenBodyRange(ulong BodyTraceabilityId)
        {
            var location = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location();
            var begin = MilAnnotationGenerator.GenBodyStart(BodyTraceabilityId);
            SetLocation(begin, location);
            var end = MilAnnotationGenerator.GenBodyEnd();
            SetLocation(end, location);
            return Tuple.Create(begin, end);
        }

        /// <summary>
        /// TempannotationをMILノードして生成する T1 <br/>
        /// Temp宣言命令(defin)を先頭、free命令を末尾にて出力する
        /// </summary>
        private Tuple<MilSequence, MilSequence> GenTempDefinition(Dictionaries Dictionaries)
        {
            // Item1 collects the define annotations and Item2 the matching free annotations, one
            // pair per temporary, in the order TempManager returns them; with no temporaries both
            // stay empty.
            var Result = Tuple.Create(new MilSequence(), new MilSequence());
            var location = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location();
            foreach (var cur in Dictionaries.TempManager.GetDefinition())
            {
                // def命令の生成
                var def = MilAnnotationGenerator.GenTempDefine(cur);
                SetLocation(def, location);
                Result.Item1.Elements.Add(def);

                // free命令の生成
                var free = MilAnnotationGenerator.GenTempFree(cur);
                SetLocation(free, location);
                Result.Item2.Elements.Add(free);
            }

            return Result;
        }

        protected MilCommand GenEnd()
        {
            var location = new Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker.Location();
            // A fresh generator is created per call with the same options.
            var gen = new MilCodeGenerator(Option);
            var end = gen.GenEnd();
            SetLocation(end, location);
            return end;
        }
        /// <summary>Annotate命令を先頭と最終命令に加える</summary>
        public void TranslateTempDefinition(MilSequence firstMilSeq, MilSequence lastMilSeq
                                            , Dictionaries Dictionaries)
        {
            var Elems = GenTempDefinition(Dictionaries);
            // InsertRange keeps the defines in their generated order ahead of everything already
            // in the first sequence.
            firstMilSeq.Elements.InsertRange(0, Elems.Item1.Elements);
            // Frees are appended in the same order as the defines, not reversed.
            lastMilSeq.Elements.AddRange(Elems.Item2.Elements);
        }

        /// <summary>Annotate命令を先頭と最終命令に加える</summary>
        public void TranslateBodyRange(MilSequence firstMilSeq, MilSequence lastMilSeq,
                                       ulong BodyTraceabilityId)
        {
            var BodyRangeAnnotsation = GenBodyRange(BodyTraceabilityId);
            firstMilSeq.Elements.Insert(0, BodyRangeAnnotsation.Item1);
            lastMilSeq.Elements.Add(BodyRangeAnnotsation.Item2);
        }


        /// <summary>
        /// ST コードの Mil 出力をすべて終えた後に呼び出されるメソッド
        /// ビットエンドを出力する
        /// </summary>
        public void TranslateEnd(MilSequence lastMilSeq, Dictionaries Dictionaries)
        {
            // ビットエンド抑止
            if (Option.SuppressProgramEND)
            {
                // Each early return leaves lastMilSeq unchanged: END is suppressed by option, and
                // functions and function blocks never receive it.
                return;
            }

            if (Dictionaries.IsConvertFunction())
            {
                return;
            }
            if (Dictionaries.IsConvertFunctionBlock())
            {
                return;
            }

            // Anything not converted as a function or function block gets END as its final
            // element.
            lastMilSeq.Elements.Add(GenEnd());
        }
    }
}
