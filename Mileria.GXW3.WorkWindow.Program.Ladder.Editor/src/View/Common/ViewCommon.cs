/*
 * Holds the ladder editor's shared table of instruction mnemonics. The CircuitSymbol enum lists
 * the mnemonics, CellTypeInfomation pairs a drawing symbol with an execution condition, and
 * CircuitSymbolList maps each mnemonic's text to such a pair. The table is built once, when
 * ViewCommon's static fields are first touched, and is only read after that. The AND and OR
 * families fold into their LD counterparts, so a contact gets one cell shape whichever family it
 * comes from. Edge-triggered forms are told apart only by their condition type.
 */
using Mileria.GXW3.Domain.Managed.Mil;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common
{
    /// <summary>
    /// 編集画面で使用する共有処理
    /// </summary>
    internal static class ViewCommon
    {
        #region 列挙定義

        #region 命令記号
        /// <summary>
        /// 命令記号
        /// </summary>
        /// <remarks>
        /// <para>※注意※</para>
        /// <para>ラダー編集内部の定数は基本的にスネーク記法を使用する</para>
        /// <para>変更前はシステムモニタ用の命令記号ファイル「SymbolFormatMonitor」を編集していたが、</para>
        /// <para>編集用のファイルが必要となった為、「EditViewCommon」を新規に作成した</para>
        /// <para>最終的には「SymbolFormatMonitor」をとりやめ、「EditViewCommon」に統括する予定だが</para>
        /// <para>Q4～相当時はシステムモニタの仕様変更が受け入れられていない為</para>
        /// <para>こちらは別途開発を行う事を決定した</para>
        /// <para>不安要素としては定数名の一部（ORIが3種類）と条件仕様ラベルの値が異なっているぐらいで</para>
        /// <para>参照も少なく顕著な実害は無いはずだが、今後改善できれば</para>
        /// </remarks>
        internal enum CircuitSymbol
        {
            /// <summary>
            /// NONE
            /// </summary>
            NONE,
            /// <summary>
            /// LD
            /// </summary>
            LD,
            /// <summary>
            /// LDI
            /// </summary>
            LDI,
            /// <summary>
            /// OR
            /// </summary>
            OR,
            /// <summary>
            /// ORI
            /// </summary>
            ORI,
            /// <summary>
            /// OUT
            /// </summary>
            OUT,
            /// <summary>
            /// CMD
            /// </summary>
            CMD,
            /// <summary>
            /// LDP
            /// </summary>
            LDP,
            /// <summary>
            /// LDPI
            /// </summary>
            LDPI,
            /// <summary>
            /// LDF
            /// </summary>
            LDF,
            /// <summary>
            /// LDFI
            /// </summary>
            LDFI,
            /// <summary>
            /// ORP
            /// </summary>
            ORP,
            /// <summary>
            /// ORPI
            /// </summary>
            ORPI,
            /// <summary>
            /// ORF
            /// </summary>
            ORF,
            /// <summary>
            /// ORFI
            /// </summary>
            ORFI,
            /// <summary>
            /// MEP
            /// </summary>
            MEP,
            /// <summary>
            /// MEF
            /// </summary>
            MEF,
            /// <summary>
            /// INV
            /// </summary>
            INV,
            /// <summary>
            /// EGP
            /// </summary>
            EGP,
            /// <summary>
            /// EGF
            /// </summary>
            EGF,
            /// <summary>
            /// OUTH
            /// </summary>
            OUTH,
            /// <summary>
            /// OUTHS
            /// </summary>
            OUTHS,
            /// <summary>
            /// AND
            /// </summary>
            AND,
            /// <summary>
            /// ANI
            /// </summary>
            ANI,
            /// <summary>
            /// ANDP
            /// </summary>
            ANDP,
            /// <summary>
            /// ANDF
            /// </summary>
            ANDF,
            /// <summary>
            /// ANDPI
            /// </summary>
            ANDPI,
            /// <summary>
            /// ANDFI
            /// </summary>
            ANDFI
        };
        #endregion

        #endregion

        #region データ型定義
        /// <summary>
        /// Pairs the symbol a cell is drawn as with the MilCondType it runs under. Because this is
        /// a struct, reading an entry from the dictionary returns a copy, so changing that copy
        /// leaves the table entry as it was.
        /// </summary>
        internal struct CellTypeInfomation
        {
            /// <summary>
            /// Normalised symbol. In the table below the only values used are LD, LDI, OUT, LDP,
            /// LDF, LDPI, LDFI, MEP, MEF, EGP, EGF and INV; no entry uses an AND or OR form here.
            /// </summary>
            internal CircuitSymbol symbol;
            /// <summary>
            /// Always for plain contacts, outputs and INV. Pulse for rising-edge forms (a P in the
            /// mnemonic) and Fall for falling-edge forms (an F), including MEP/MEF and EGP/EGF.
            /// </summary>
            internal MilCondType condType;

            /// <summary>
            /// A struct constructor has to assign every field before it returns, which is why both
            /// fields are set here.
            /// </summary>
            internal CellTypeInfomation(CircuitSymbol symbol, MilCondType condType)
            {
                this.symbol = symbol;
                this.condType = condType;
            }
        }
        #endregion

        #region クラス変数の宣言
        /// <summary>
        /// Each key is the enum member's name from ToString, so keys match by exact, case-sensitive
        /// text such as "ANDP", and renaming an enum member changes its key. Example: "ORPI" yields
        /// (LDPI, Pulse) and "OUTHS" yields (OUT, Always). The 28 enum members give 26 entries;
        /// NONE and CMD have none, so looking them up with the indexer throws KeyNotFoundException.
        /// A duplicate key would throw while the static initializer runs, and every later use of
        /// ViewCommon would then fail with TypeInitializationException.
        /// </summary>
        internal static readonly Dictionary<string,CellTypeInfomation> CircuitSymbolList = new Dictionary<string, CellTypeInfomation>() {
            // 命令最大長20文字は全角10相当、対象となる文字列は全角命令記号文字列1～2文字で残り部分が命令引数を想定
            // 命令引数は1トークンしか付与されないので全角命令記号文字列を含むトークンの構成は命令引数位置を命令記号と扱う
            // 命令記号だけでは当てはまらないパターン以外もあるが、その場合は検索をキャンセルして記号種別をNONEとする
            { CircuitSymbol.LD.ToString(),      new CellTypeInfomation(CircuitSymbol.LD,    MilCondType.Always) },
            { CircuitSymbol.LDI.ToString(),     new CellTypeInfomation(CircuitSymbol.LDI,   MilCondType.Always) },
            { CircuitSymbol.AND.ToString(),     new CellTypeInfomation(CircuitSymbol.LD,    MilCondType.Always) },
            { CircuitSymbol.ANI.ToString(),     new CellTypeInfomation(CircuitSymbol.LDI,   MilCondType.Always) },
            { CircuitSymbol.OR.ToString(),      new CellTypeInfomation(CircuitSymbol.LD,    MilCondType.Always) },
            { CircuitSymbol.ORI.ToString(),     new CellTypeInfomation(CircuitSymbol.LDI,   MilCondType.Always) },
            { CircuitSymbol.OUT.ToString(),     new CellTypeInfomation(CircuitSymbol.OUT,   MilCondType.Always) },
            { CircuitSymbol.OUTH.ToString(),    new CellTypeInfomation(CircuitSymbol.OUT,   MilCondType.Always) },
            { CircuitSymbol.OUTHS.ToString(),   new CellTypeInfomation(CircuitSymbol.OUT,   MilCondType.Always) },
            { CircuitSymbol.LDP.ToString(),     new CellTypeInfomation(CircuitSymbol.LDP,   MilCondType.Pulse)  },
            { CircuitSymbol.LDF.ToString(),     new CellTypeInfomation(CircuitSymbol.LDF,   MilCondType.Fall)   },
            { CircuitSymbol.ANDP.ToString(),    new CellTypeInfomation(CircuitSymbol.LDP,   MilCondType.Pulse)  },
            { CircuitSymbol.ANDF.ToString(),    new CellTypeInfomation(CircuitSymbol.LDF,   MilCondType.Fall)   },
            { CircuitSymbol.ORP.ToString(),     new CellTypeInfomation(CircuitSymbol.LDP,   MilCondType.Pulse)  },
            { CircuitSymbol.ORF.ToString(),     new CellTypeInfomation(CircuitSymbol.LDF,   MilCondType.Fall)   },
            { CircuitSymbol.LDPI.ToString(),    new CellTypeInfomation(CircuitSymbol.LDPI,  MilCondType.Pulse)  },
            { CircuitSymbol.LDFI.ToString(),    new CellTypeInfomation(CircuitSymbol.LDFI,  MilCondType.Fall)   },
            { CircuitSymbol.ANDPI.ToString(),   new CellTypeInfomation(CircuitSymbol.LDPI,  MilCondType.Pulse)  },
            { CircuitSymbol.ANDFI.ToString(),   new CellTypeInfomation(CircuitSymbol.LDFI,  MilCondType.Fall)   },
            { CircuitSymbol.ORPI.ToString(),    new CellTypeInfomation(CircuitSymbol.LDPI,  MilCondType.Pulse)  },
            { CircuitSymbol.ORFI.ToString(),    new CellTypeInfomation(CircuitSymbol.LDFI,  MilCondType.Fall)   },
            { CircuitSymbol.MEP.ToString(),     new CellTypeInfomation(CircuitSymbol.MEP,   MilCondType.Pulse)  },
            { CircuitSymbol.MEF.ToString(),     new CellTypeInfomation(CircuitSymbol.MEF,   MilCondType.Fall)   },
            { CircuitSymbol.EGP.ToString(),     new CellTypeInfomation(CircuitSymbol.EGP,   MilCondType.Pulse)  },
            { CircuitSymbol.EGF.ToString(),     new CellTypeInfomation(CircuitSymbol.EGF,   MilCondType.Fall)   },
            { CircuitSymbol.INV.ToString(),     new CellTypeInfomation(CircuitSymbol.INV,   MilCondType.Always) },
        };
        #endregion
    }
}
