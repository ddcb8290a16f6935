/*
 * Parses GXW2 IL body text with a GOLD parser engine whose grammar tables come from an embedded
 * resource, and records where labels and MELSEC start and end markers occur. Parse loads the
 * tables through Setup, opens the reader, then drives the engine one message at a time until it
 * accepts or reports an error. Each reduction goes to CreateNewObject, which appends a
 * Gxw2IlBodyObject to BodyObjects for three productions. BodyObjects is never cleared, so entries
 * from earlier Parse calls stay in the list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GOLD;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser
{
    /// <summary>
    /// GXW2 IL本文パーサー
    /// </summary>
    public class Gxw2IlBodyParser
    {
        /// <summary>
        /// 生成規則定義
        /// </summary>
        enum ProductionIndex
        {
            /// <summary>
            /// CreateNewObject casts each reduced rule's table index to this enum, so these numbers
            /// must follow the rule order in the grammar table.
            /// </summary>
            Assignment_Coloneq = 0,
            Label_Identifier_Colon = 1,
            Comparison_Identifier_Eq = 2,
            Mul_sign_Times = 3,
            Melsec_start_Melsec_start = 4,
            Melsec_end_Melsec_end = 5,
            Opt_statements = 6,
            Opt_statements2 = 7,
            Statements = 8,
            Statements2 = 9,
            Statement_Commentil = 10,
            Statement = 11,
            Statement2 = 12,
            Statement3 = 13,
            Statement4 = 14,
            Statement5 = 15,
            Statement_Identifier = 16,
            Statement6 = 17
        };

        /// <summary>
        /// シンボル定義
        /// </summary>
        enum SymbolIndex
        {
            /// <summary>
            /// Symbol numbers from the grammar table; the parse code shown does not use them.
            /// </summary>
            Eof = 0,
            Error = 1,
            Whitespace = 2,
            Lparentimes = 3,
            Timesrparen = 4,
            Times = 5,
            Colon = 6,
            Coloneq = 7,
            Eq = 8,
            Commentil = 9,
            Identifier = 10,
            Melsec_end = 11,
            Melsec_start = 12,
            Assignment = 13,
            Comparison = 14,
            Label = 15,
            Melsec_end2 = 16,
            Melsec_start2 = 17,
            Mul_sign = 18,
            Opt_statements = 19,
            Statement = 20,
            Statements = 21
        }

        /// <summary>
        /// テーブルデータの初期化を実行する。 
        /// </summary>
        public void Setup()
        {
            // 文法データをロードして解析準備する
            using (MemoryStream ms =
                new MemoryStream(
                    Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.Properties.Resources.BasicGrammar_GXW2_IL_Body))
            {
                using (BinaryReader br = new BinaryReader(ms))
                {
                    // Reads the binary grammar tables into the engine; the streams are disposed
                    // once loading ends.
                    parser.LoadTables(br);
                }
            }
        }

        public bool Parse(TextReader reader)
        {
            bool success = false;

            // Tables are reloaded on every call, so the shared parser is ready even if Setup was
            // never called.
            Setup();

            parser.Open(reader);
            // With trimming off, single-symbol rules still produce Reduction messages, so every
            // rule passes through CreateNewObject.
            parser.TrimReductions = false;

            bool done = false;
            while (!done)
            {
                switch (parser.Parse())
                {
                    // Accept means the whole input reduced to the start symbol; this is the only
                    // path that returns true.
                    case ParseMessage.Accept:
                        done = true;
                        success = true;
                        break;


                    case ParseMessage.InternalError:
                        done = true;
                        break;


                    // The returned value is always null, so no tree is built; BodyObjects is the
                    // only output.
                    case ParseMessage.Reduction:
                        parser.CurrentReduction = CreateNewObject(parser.CurrentReduction as Reduction);
                        break;


                    case ParseMessage.SyntaxError:
                        done = true;
                        break;


                    // A token was read and nothing needs to be done with it, so the loop
                    // continues.
                    case ParseMessage.TokenRead:
                        break;


                    case ParseMessage.LexicalError:
                        done = true;
                        break;


                    case ParseMessage.NotLoadedError:
                        done = true;
                        break;


                    case ParseMessage.GroupError:
                        done = true;
                        break;
                }
            }

            return success;
        }

        private GOLD.Parser parser = new GOLD.Parser();

        private object CreateNewObject(Reduction r)
        {
            object obj = null;

            switch ((ProductionIndex)r.Parent.TableIndex())
            {
                // r[0] is the identifier before the colon. For a label "LOOP:", Length is 4, and
                // Line and Column give the identifier's position as reported by GOLD.
                case ProductionIndex.Label_Identifier_Colon:
                    BodyObjects.Add(
                        new Gxw2IlBodyObject(
                            Gxw2IlBodyObject.ObjectType.Label,
                            ((string)r[0].Data).Length,
                            r[0].Position().Line,
                            r[0].Position().Column));
                    break;

                // Length is the length of the start marker's lexeme as matched by the grammar.
                case ProductionIndex.Melsec_start_Melsec_start:
                    BodyObjects.Add(
                        new Gxw2IlBodyObject(
                            Gxw2IlBodyObject.ObjectType.MELSEC_START,
                            ((string)r[0].Data).Length,
                            r[0].Position().Line,
                            r[0].Position().Column));
                    break;
                
                case ProductionIndex.Melsec_end_Melsec_end:
                    BodyObjects.Add(
                        new Gxw2IlBodyObject(
                            Gxw2IlBodyObject.ObjectType.MELSEC_END,
                            ((string)r[0].Data).Length,
                            r[0].Position().Line,
                            r[0].Position().Column));
                    break;
                
                // No object is recorded for any other rule.
                default:
                    break;
            }

            // obj is never assigned, so every reduction yields null.
            return obj;
        }

        /// <summary>
        /// Entries are appended in the order their rules are reduced.
        /// </summary>
        public List<Gxw2IlBodyObject> BodyObjects = new List<Gxw2IlBodyObject>();
    }
}
