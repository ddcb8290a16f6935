using System;
using com.calitha.goldparser;
using com.calitha.goldparser.dfa;
using System.IO;
using System.Reflection;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.DFA;

/// <summary>
/// CGTReaderの静的な紐付きを行うクラスを定義し、より静的に紐付ける
/// </summary>
namespace Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser
{
    /// <summary>
    /// CGTの使用を宣言するインターフェイス
    /// </summary>
    public interface IStaticReader
    {
        /// <summary>
        /// Implementations are expected to return a reader that is shared and cached for each type.
        /// </summary>
        CGTReader GetReader();
    }

    /// <summary>
    /// 型ごとのCGTファイルをアセンブリの埋め込みリソースから読み込み、
    /// CGTReaderを静的に紐付けて保持するクラス。
    /// </summary>
    public class StaticReader<T> : IStaticReader where T : StaticReader<T>, new()
    {
        /// <summary>
        /// CGTファイルを格納したパス名を示す。初期値は、nullで設定されている。
        /// </summary>
        protected virtual string Path
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        protected StaticReader()
        {
        }

        /// <summary>
        /// CGTReaderを生成します。
        /// </summary>
        /// <param name="resourceStream">CGTストリーム情報</param>
        /// <returns>オーバーライドすると、拡張したCGTのインスタンスを生成して返す。</returns>
        protected virtual CGTReader CreateCGTReader(Stream resourceStream)
        {
            return new CGTReader(resourceStream);
        }

        /// <summary>
        /// CGTReaderの参照を管理するStaticReaderを再構築します。
        /// </summary>
        /// <returns>再構築したCGTReaderを返します。</returns>
        private CGTReader InitilizeReader()
        {
            // StaticReader(T)が属するアセンブリを借用する。
            Assembly as_ = Assembly.GetAssembly(GetType());

            // T固有のファイル名を取得する。
            string name_ = as_.FullName.Split(',')[0] + "." + this.Path;

            // T固有のCGTファイルをオープンする。
            Stream stream_ = as_.GetManifestResourceStream(name_);

            // T固有のCGTReaderを構築する。
            return this.CreateCGTReader(stream_);
        }

        /// <summary>
        /// 静的に保持しているCGTReaderを取得する
        /// </summary>
        public static CGTReader Reader
        {
            get
            {
                // This is the same static field for both the instance and static accessors. It is
                // one reader per T.
                return StaticReader<T>.reader;
            }
        }

        /// <summary>
        /// 静的に保持しているCGTReaderを取得する
        /// </summary>
        /// <returns></returns>
        public CGTReader GetReader()
        {
            return StaticReader<T>.reader;
        }

        /// <summary>
        /// Readerを保持
        /// </summary>
        private static CGTReader reader = (new T()).InitilizeReader();
    }

    /// <summary>
    /// CGTReaderを拡張したクラスを定義する
    /// </summary>
    /// <remarks>
    /// ExtendDFAを使うためのもの。
    /// </remarks>
    public class ExtendDFA_CGTReader : CGTReader
    {
        /// <summary>
        /// CGTReaderを生成します。
        /// </summary>
        /// <param name="stream"></param>
        public ExtendDFA_CGTReader(Stream stream) : base(stream) { }

        /// <summary>
        /// DFAを生成して返します。
        /// </summary>
        /// <param name="states"></param>
        /// <param name="startState"></param>
        /// <returns></returns>
        /// <remarks>
        /// 通常のDFAの代わりに、拡張したDFA(ExtendDFA)を生成する。
        /// </remarks>
        public override IDFA CreateNewDFA(StateCollection states, State startState)
        {
            return new ExtendDFA(states, startState);
        }
    }

    /// <summary>
    /// StaticReaderを拡張したクラスを定義する
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <remarks>
    /// CGTReader拡張と、それで自動生成するDFAを拡張クラスにする。
    /// </remarks>
    public class ExtendDFA_StaticReader<T> : StaticReader<T> where T : StaticReader<T>, new()
    {
        /// <summary>
        /// CGTReaderを生成します。
        /// </summary>
        /// <param name="resourceStream"></param>
        /// <returns></returns>
        protected override CGTReader CreateCGTReader(Stream resourceStream)
        {
            return new ExtendDFA_CGTReader(resourceStream);
        }
    }
}
