/*
 * Emulates ladder conditions on plain values. Each operator takes a params object array through
 * Execute and returns its bool outcome wrapped in EmulateResult. ComapreOperator casts the first
 * two arguments to T and compares them in the mode fixed at construction. SequenceOperator reads a
 * single argument at a fixed index as an on/off bit and returns it either as is or negated.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// エミューレーション結果をラップするクラス
    /// </summary>
    internal class EmulateResult<T>
    {
        #region プロパティ

        /// <summary>
        /// エミュレーションの実行結果
        /// </summary>
        internal T Result
        {
            // Set only by the constructor.
            get;
            private set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 結果を格納するコンストラクタ
        /// </summary>
        /// <param name="data"></param>
        internal EmulateResult(T data)
        {
            this.Result = data;
        }

        #endregion
    }

    /// <summary>
    /// 比較演算を実行するクラス
    /// </summary>
    internal class ComapreOperator<T> : IEmulatableOperator where T : System.IComparable<T>
    {
        #region プロパティ

        /// <summary>
        /// 比較の種別
        /// </summary>
        internal CompareType CompareMode
        {
            get;
            private set;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データを格納するコンストラクタ
        /// </summary>
        /// <param name="type"></param>
        internal ComapreOperator( CompareType type)
        {
            this.CompareMode = type;
        }
        #endregion

        #region IEmulatableClass メンバ

        /// <summary>
        /// エミュレーションを実施する
        /// 第一引数に比較の左辺、第二に比較の右辺を指定すると比較を実行する。
        /// </summary>
        /// <param name="args">
        /// 左辺-右辺の順で指定すること
        /// </param>
        public EmulateResult<bool> Execute(params object[] args)
        {
            // The arguments are unboxed to T directly, so a boxed int given to
            // ComapreOperator<long> throws InvalidCastException instead of converting. Fewer than
            // two arguments throws IndexOutOfRangeException, and any extra arguments are ignored.
            return Compare<T>((T)args[0], (T)args[1]);
        }

        /// <summary>
        /// 比較の種別に従って左辺と右辺を比較する。
        /// </summary>
        /// <param name="arg1">比較の左辺</param>
        /// <param name="arg2">比較の右辺</param>
        public EmulateResult<bool> Compare<TCompareType>(TCompareType arg1, TCompareType arg2) where TCompareType : IComparable<TCompareType>
        {
            // Each mode maps the sign of CompareTo to a bool. For example, Greater with 5 and 3
            // gives 5.CompareTo(3) > 0, which is true. Any mode not listed here throws
            // NotImplementedException.
            switch (this.CompareMode)
            {
                case CompareType.Equals:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) == 0);
                case CompareType.Greater:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) > 0);
                case CompareType.GreaterOrEquals:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) >= 0);
                case CompareType.Less:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) < 0);
                case CompareType.LessOrEquals:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) <= 0);
                case CompareType.NotEquals:
                    return new EmulateResult<bool>(arg1.CompareTo(arg2) != 0);
                default:
                    throw new NotImplementedException();
            }
            #endregion
        }
    }


    /// <summary>
    /// シーケンス命令をエミュレートするクラス
    /// </summary>
    internal class SequenceOperator : IEmulatableOperator
    {
        #region プロパティ

        /// <summary>
        /// 判定対象のデバイスの格納された引数の位置を示す
        /// ※ varargsとして渡すための配列中の要素の位置です
        /// </summary>
        internal int ArgumentIndex { get; private set; }

        /// <summary>
        /// 比較の種別
        /// </summary>
        internal CompareType CompareMode { get; private set; }

        #endregion プロパティ
        
        #region メソッド

        /// <summary>
        /// データを格納するコンストラクタ
        /// </summary>
        /// <param name="type"></param>
        internal SequenceOperator( int argIndex, CompareType type )
        {
            this.ArgumentIndex = argIndex;
            this.CompareMode = type;
        }

        #endregion メソッド

        #region IEmulatableClass メンバ

        /// <summary>
        /// エミュレーションを実施する
        /// エミュレーションを実施する
        /// </summary>
        /// <param name="args">
        /// 引数列で指定される対象から引数を取り出し、AからBに判定する
        /// </param>
        public EmulateResult<bool> Execute(params object[] args)
        {
            // True returns the bit as is, and any other mode returns its negation. Example: with
            // ArgumentIndex 1 and arguments (x, 0), True gives false and False gives true.
            // Arguments at other indexes are ignored.
            return new EmulateResult<bool>((this.CompareMode == CompareType.True) ?
                SequenceOperator.ToBit(args[this.ArgumentIndex]) : !SequenceOperator.ToBit(args[this.ArgumentIndex]));
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// object型の値からビット形式へ変換する
        /// </summary>
        /// <param name="param">変換対象のデータ</param>
        /// <returns>デバイスの値がon(非ゼロ)であればTrue</returns>
        private static bool ToBit(object param)
        {
            // Types not listed, such as byte, decimal, string or null, fall through to false.
            bool result = false;
            // 変換対象の型ごとに変換する
            if (param is bool)
            {
                result = (bool)param;
            }
            else if (param is ushort)
            {
                result = ((ushort)param) != 0;
            }
            else if (param is short)
            {
                result = ((short)param) != 0;
            }
            else if (param is uint)
            {
                result = ((uint)param) != 0;
            }
            else if (param is int)
            {
                result = ((int)param) != 0;
            }
            else if (param is ulong)
            {
                result = ((ulong)param) != 0;
            }
            else if (param is long)
            {
                result = ((long)param) != 0;
            }
            else if (param is float)
            {
                // A floating value is on only when its magnitude is above zero, so 0, -0 and NaN
                // all give false.
                result = System.Math.Abs((float)param - (float)0) > (float)0;
            }
            else if (param is double)
            {
                result = System.Math.Abs((double)param - (double)0) > (double)0;
            }
            return result;
        }

        #endregion プライベートメソッド

        #region 列挙型

        /// <summary>
        /// 判定の種別
        /// </summary>
        internal enum CompareType : int
        {
            /// <summary>
            /// Execute treats only True as returning the bit unchanged; False, and any other value,
            /// negates it.
            /// </summary>
            True = 0,
            False = 1,
        }

        #endregion 列挙型
    }
}
