/*
 * Translates terminal tokens read with one grammar into the terminals of another by matching
 * symbol names. For each pair of reader types, a static table built once on first use maps each
 * source symbol id to the destination terminal of the same name, or to null when there is none.
 * ConvertToken looks up the token's symbol, keeps its text and shifts its location by a base.
 */
using System.Collections.Generic;
using com.calitha.goldparser;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;

namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Tools
{
    /// <summary>
    /// パーサコードに対して、トークンを変換する機能を定義したインターフェィス
    /// </summary>
    public interface ITokenConverter
    {
        /// <summary>
        /// 終端トークンを変換します。
        /// </summary>
        /// <param name="baseLoc">今回の変換に対する基本の位置情報。変換対象のトークンに対しては、これに加算して変換する。</param>
        /// <param name="token">変換対象の終端トークン</param>
        /// <returns>変換済みの終端トークン</returns>
        TerminalToken ConvertToken(Location baseLoc, TerminalToken token);
    }

    /// <summary>
    /// パーサコードに対して、トークンを変換する機能を実装
    /// </summary>
    /// <typeparam name="F">変換元の読み込みデバイス指定</typeparam>
    /// <typeparam name="T">変換先の読み込みデバイス指定</typeparam>
    /// <remarks>
    /// このクラスは、ExpressionParserとExpParserがそれぞれ同じ意味だけど
    /// 違うシンボルを持っていることを吸収するためのもの。
    /// 
    /// このクラスは、パーサデバイスが持つシンボルテーブルを構築する際、
    /// シンボルテーブルを構築後にconstとして扱いたいので、これでスコープを限定しています。
    /// </remarks>
    public class TokenConverter<F, T> : ITokenConverter where F : IStaticReader, new() where T : IStaticReader, new()
    {
        /// <summary>
        /// <para>変換元の読み込みデバイスが持つシンボルテーブルと、変換先の読み込みデバイスが持つシンボルテーブルを突き合わせて、</para>
        /// <para>変換元のシンボルに対する、変換先のシンボルを配列にして返す</para>
        /// </summary>
        /// <returns>変換元シンボルIDに対する、変換先を配列(index番号が、変換元シンボルID)で格納して返す</returns>
        /// <remarks>
        /// このメソッドは、完全素一致で変換するため、
        /// たとえば、シンボル名が「(」が、「$LPAREN_SYMBOL」と「$ALTPAREN_SYMBOL」で、2つ定義されていた場合は、
        /// ここで、シンボル名だけで名寄せすると、2つのシンボルがマッチし、どちらのシンボルに変換していいのかわからなくなる。
        /// → SymbolWhiteSpace と SymbolEnd を取り除く。
        /// → それでも同名のシンボルが残っている場合は、Addで例外となる。
        /// </remarks>
        private static SymbolTerminal[] InitParseDevice()
        {
            // シンボルテーブル収集
            SymbolCollection tsrc = new F().GetReader().Symbols;
            SymbolCollection tdes = new T().GetReader().Symbols;

            // 辞書構築
            Dictionary<string, SymbolTerminal> conv = new Dictionary<string, SymbolTerminal>();
            foreach (Symbol item in tdes)
            {
                // Whitespace and end symbols are left out so they cannot collide by name. Any
                // other duplicate terminal name makes Add throw, which fails the static
                // initialization of the type.
                if (!((item is SymbolWhiteSpace) || (item is SymbolEnd)))
                {
                    if (item != null && (item is SymbolTerminal))
                    {
                        conv.Add(item.Name, item as SymbolTerminal);
                    }
                }
            }

            // 整列置換配列の構築
            int index = 0;
            // The table is sized by the number of source symbols and indexed by symbol Id, so Ids
            // are expected to run from zero up to below that count.
            foreach (Symbol item in tsrc) index++;
            SymbolTerminal[] result = new SymbolTerminal[index];

            foreach (Symbol item in tsrc)
            {
                if (item is SymbolTerminal)
                {
                    SymbolTerminal conv_item;
                    if (conv.TryGetValue(item.Name, out conv_item))
                    {
                        // Source symbols with no same-named destination terminal, including all
                        // nonterminals, keep a null entry.
                        result[item.Id] = conv_item;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 終端トークンを変換します。
        /// </summary>
        /// <param name="baseLoc">今回の変換に対する基本の位置情報。変換対象のトークンに対しては、これに加算して変換する。</param>
        /// <param name="token">変換対象の終端トークン</param>
        /// <returns>変換済みの終端トークン</returns>
        public TerminalToken ConvertToken(Location baseLoc, TerminalToken token)
        {
            SymbolTerminal converted = ConvertTokenTbl[token.Symbol.Id];
            if (converted != null)
            {
                // Each component is added separately, so a base of (100, 3, 5) and a token at (4,
                // 0, 4) give (104, 3, 9). The column is added even when the token sits on a later
                // line.
                Location location = new Location(baseLoc.Position + token.Location.Position, baseLoc.LineNr + token.Location.LineNr, baseLoc.ColumnNr + token.Location.ColumnNr);
                return new TerminalToken(converted, token.Text, location);
            }
            // Null tells the caller that the token has no counterpart; TokenConverterEx drops such
            // tokens.
            return null;
        }

        /// <summary>
        /// 変換元シンボルIDに対する、変換先シンボルの配列
        /// </summary>
        private static SymbolTerminal[] ConvertTokenTbl = InitParseDevice();
    }
}
