/*
 * Parses the program's start-up arguments into one shared object. ParseArguments first resets
 * every property to its default. It then passes each argument either down the option path, where
 * CheckValidOption finds the matching prefix and SetValidOption(arg, option) stores the value, or,
 * when no prefix matches, to SetTargetFile, which fills the source path and then the destination
 * path. A bad handle number, an unknown data type, a missing file, a third file path or a source
 * without a destination ends parsing with an exception. The static field initializer creates the
 * object once, and callers reach it through Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Exception;
using Mileria.Taldero.VerifyData;

namespace Mileria.Taldero.Entity
{
    /// <summary>
    /// コマンドオプションクラス
    /// </summary>
    /// <history>
    /// Rev.1.0.3.3 2015/02/11 Process 課題No.28対応
    /// </history>
    public class ArugmentOptionEntity
    {
        /// <summary>
        /// オプション：ハンドル指定
        /// </summary>
        private const string WindowHandleOption = "/W:";

        /// <summary>
        /// オプション：オペレーション指定
        /// </summary>
        private const string CallerOption = "/O:";

        /// <summary>
        /// 引数/O: 「他アプリケーション」
        /// </summary>
        public const string CallOthers = "0";

        /// <summary>
        /// 引数/O: 「シーケンスプログラム設計システム」
        /// </summary>
        public const string CallGxWorks3 = "1";

        /// <summary>
        /// 引数/O: 「シーケンスプログラム設計システム(多重起動対応版)」
        /// </summary>
        public const string CallGxWorks3MultiUser = "2";

        /// <summary>
        /// オプション：言語指定
        /// </summary>
        private const string CultureOption = "/C:";

        /// <summary>
        /// オプション：隠し起動
        /// </summary>
        private const string HiddenModeOption = "/H";

        /// <summary>
        /// オプション：言語指定 日本語
        /// </summary>
        public const string CultureJapanese = "ja-JP";

        /// <summary>
        /// オプション：言語指定 英語
        /// </summary>
        public const string CultureEnglish = "en-US";

        /// <summary>
        /// オプション：言語指定 簡体字中国語
        /// </summary>
        public const string CultureSimplifiedChinese = "zh-CN";

        /// <summary>
        /// オプション：言語指定 韓国語
        /// </summary>
        public const string CultureKorean = "ko-KR";

        /// <summary>
        /// オプション：言語指定 繁体字中国語
        /// </summary>
        public const string CultureTraditionalChinese = "zh-TW";

        /// <summary>
        /// オプション：言語指定 ドイツ語
        /// </summary>
        public const string CultureGerman = "de-DE";

        /// <summary>
        /// オプション：言語指定 イタリア語
        /// </summary>
        public const string CultureItaly = "it-IT";

        /// <summary>
        /// オプション：データ指定
        /// </summary>
        private const string DataTypeOption = "/D:";

        /// <summary>
        /// 引数/D: 「FBD」
        /// </summary>
        public const string DataTypeFbd = "1";

        /// <summary>
        /// 引数/D: 「ラダー」
        /// </summary>
        public const string DataTypeLadder = "2";

        /// <summary>
        /// 引数/D: 「SFC」
        /// </summary>
        public const string DataTypeSfc = "3";

        /// <summary>
        /// 引数/D: 「ST」
        /// </summary>
        public const string DataTypeSt = "4";

        /// <summary>
        /// シングルトンインスタンス変数
        /// </summary>
        private static ArugmentOptionEntity instance = new ArugmentOptionEntity();

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        public static ArugmentOptionEntity Instance
        {
            get
            {
                // The same object is returned on every call; the static field initializer creates
                // it, and the private constructor allows no other.
                return instance;
            }
        }

        /// <summary>
        /// オプション
        /// </summary>
        private static readonly List<string> ValidOptions = new List<string>() { WindowHandleOption, CallerOption, CultureOption, HiddenModeOption, DataTypeOption };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ArugmentOptionEntity()
        {
        }

        /// <summary>
        /// プロパティ[srcファイルパス]
        /// </summary>
        public string SrcFilePath { get; private set; }

        /// <summary>
        /// プロパティ[dstファイルパス]
        /// </summary>
        public string DstFilePath { get; private set; }

        /// <summary>
        /// 呼び出し元
        /// </summary>
        public Caller Caller { get; private set; }

        /// <summary>
        /// プロパティ[言語指定]
        /// </summary>
        public string Culture { get; private set; }

        /// <summary>
        /// データ指定
        /// </summary>
        public DataType DataType { get; private set; }

        /// <summary>
        /// プロパティ[ウィンドハンドル]
        /// </summary>
        public IntPtr WindowHandle { get; private set; }

        /// <summary>
        /// プロパティ[隠し起動]
        /// </summary>
        public bool HiddenMode { get; private set; }

        /// <summary>
        /// 起動引数を処理する。
        /// </summary>
        /// <param name="args">起動引数</param>
        /// <history>
        /// Rev.1.0.3.3 2015/02/11 Process srcを指定して、dstの指定がエラーになっていたのを修正。
        /// </history>
        public void ParseArguments(List<string> args)
        {
            // Every property is reset before parsing: English culture, caller Others, no window
            // handle, no files, not hidden and unknown data type. A second call therefore starts
            // from these defaults instead of keeping values from an earlier argument list.
            Instance.WindowHandle = IntPtr.Zero;
            Instance.Culture = CultureEnglish;
            Instance.Caller = Caller.Others;
            Instance.SrcFilePath = string.Empty;
            Instance.DstFilePath = string.Empty;
            Instance.HiddenMode = false;
            instance.DataType = DataType.Unknown;

            // Arguments are handled in order, so a repeated option keeps its last value and the
            // first path-like argument becomes the source. Example, with both files present: "/H
            // a.xml /C:ja-JP b.xml" gives HiddenMode true, Culture ja-JP, source a.xml and
            // destination b.xml.
            foreach (string arg in args)
            {
                // Anything that does not start with a known option prefix is taken as a file path.
                // This includes a mistyped option such as "/w:5", because the prefix test is
                // case-sensitive.
                if (SetValidOption(arg) == false)
                {
                    SetTargetFile(arg);
                }
            }

            // Giving no file is accepted and leaves both paths empty, but giving only one file is
            // rejected; a lone source is caught here only after every argument has been read.
            if ((string.IsNullOrEmpty(instance.SrcFilePath) == false) && (string.IsNullOrEmpty(instance.DstFilePath) == true))
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// 有効なオプションかをチェックする
        /// </summary>
        /// <param name="s">起動オプション文字列</param>
        /// <param name="specifiedOption">起動オプション</param>
        /// <returns></returns>
        private bool CheckValidOption(string s, out string specifiedOption)
        {
            // The out value is set to empty first, so the caller gets a defined value even when no
            // prefix matches.
            specifiedOption = string.Empty;

            // Options are matched by prefix with ordinal comparison, and the first match wins.
            // None of the five prefixes begins another, so the list order does not change the
            // result.
            foreach (string option in ValidOptions)
            {
                // Only the start is checked, so "/Hx" also matches the hidden option, and "/C:"
                // with nothing after it matches the culture option.
                if (s.StartsWith(option, StringComparison.Ordinal))
                {
                    specifiedOption = option;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 有効なオプションをセットする。
        /// </summary>
        /// <param name="arg">起動オプション文字列</param>
        /// <returns></returns>
        private bool SetValidOption(string arg)
        {
            string specifiedOption;

            // A false result means the argument is not an option, and ParseArguments then treats
            // it as a file path.
            if (CheckValidOption(arg, out specifiedOption) == false)
            {
                return false;
            }

            // A recognised option returns true from here or throws; a bad value surfaces as
            // ArgumentException rather than as false.
            return SetValidOption(arg, specifiedOption);
        }

        /// <summary>
        /// 有効なオプションをセットする。
        /// </summary>
        /// <param name="arg">起動オプション文字列</param>
        /// <param name="validOption">有効なオプション文字列</param>
        private bool SetValidOption(string arg, string validOption)
        {
            // Splitting into at most two pieces keeps any later colons in the value. For example,
            // "/W:1234" gives "/W" and "1234", while "/H" stays one piece.
            string[] argRecognized = arg.Split(new[] { ':' }, 2);

            try
            {
                // Two pieces means text follows the first colon; every prefix but /H ends in a
                // colon and so always lands here.
                if (2 == argRecognized.Length)
                {
                    switch (validOption)
                    {
                        case WindowHandleOption:
                            // The handle text is parsed as a decimal int. "/W:abc" or "/W:" throws
                            // FormatException, and a value beyond the int range throws
                            // OverflowException; the catches below turn both into
                            // ArgumentException.
                            Instance.WindowHandle = new IntPtr(int.Parse(argRecognized[1]));
                            break;
                        case CallerOption:
                            // An unknown caller value is ignored and leaves Caller as it was:
                            // Others, unless an earlier /O: set it.
                            switch (argRecognized[1])
                            {
                                case CallOthers:
                                    Instance.Caller = Caller.Others;
                                    break;
                                case CallGxWorks3:
                                    Instance.Caller = Caller.GXWorks3;
                                    break;
                                case CallGxWorks3MultiUser:
                                    Instance.Caller = Caller.GXWorks3MultiUser;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case CultureOption:
                            // Only the seven listed culture names are stored as given, and
                            // matching is exact and case-sensitive, so "JA-JP" is not accepted.
                            switch (argRecognized[1])
                            {
                                case CultureJapanese:
                                case CultureEnglish:
                                case CultureSimplifiedChinese:
                                case CultureKorean:
                                case CultureTraditionalChinese:
                                case CultureGerman:
                                case CultureItaly:
                                    Instance.Culture = argRecognized[1];
                                    break;
                                // An unsupported culture such as "fr-FR" falls back to English
                                // instead of failing.
                                default:
                                    Instance.Culture = CultureEnglish;
                                    break;
                            }
                            break;
                        case DataTypeOption:
                            // Unlike the caller and culture options, an unknown data type value
                            // such as "/D:9" is an error.
                            switch (argRecognized[1])
                            {
                                case DataTypeFbd:
                                    DataType = DataType.Fbd;
                                    break;
                                case DataTypeLadder:
                                    DataType = DataType.Ladder;
                                    break;
                                case DataTypeSfc:
                                    DataType = DataType.Sfc;
                                    break;
                                case DataTypeSt:
                                    DataType = DataType.St;
                                    break;
                                default:
                                    throw new ArgumentException();
                            }
                            break;
                        // Reached only for /H given with a value, for example "/H:1", because each
                        // other prefix has its own case.
                        default:
                            throw new ArgumentException();
                    }
                }
                else
                { 
                    // Every other prefix ends in a colon and always splits into two pieces, so a
                    // single piece comes from /H, including forms such as "/Hx".
                    if (validOption == HiddenModeOption)
                    {
                        Instance.HiddenMode = true;
                    }
                    else
                    { 
                        throw new ArgumentException();
                    }
                }
            }
            catch (FormatException)
            {
                // Parse failures in the handle value are reported as ArgumentException, the same
                // type used for every other bad argument.
                throw new ArgumentException();
            }
            catch (OverflowException)
            {
                throw new ArgumentException();
            }

            return true;
        }

        /// <summary>
        /// 必須パラメータである、比較対象ファイルパス、変更後ファイルパスのセットを行う。
        /// </summary>
        /// <param name="arg">起動オプション文字列</param>
        private void SetTargetFile(string arg)
        {
            // The first file argument fills SrcFilePath and the second fills DstFilePath; each
            // must name an existing file at parse time.
            if (string.IsNullOrEmpty(Instance.SrcFilePath) == true)
            {
                if (System.IO.File.Exists(arg))
                { 
                    Instance.SrcFilePath = arg;
                }
                else
                {
                    // Both paths are cleared before throwing, so the shared object is not left
                    // holding a half-filled pair.
                    Instance.SrcFilePath = string.Empty;
                    Instance.DstFilePath = string.Empty;
                    throw new TalderoFileNotFoundException(arg);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Instance.DstFilePath) == true)
                {
                    if (System.IO.File.Exists(arg))
                    {
                        Instance.DstFilePath = arg;
                    }
                    else
                    {
                        Instance.SrcFilePath = string.Empty;
                        Instance.DstFilePath = string.Empty;
                        throw new TalderoFileNotFoundException(arg);
                    }
                }
                else
                {
                    // A third file argument is rejected and also clears both paths, even though
                    // the first two were valid.
                    Instance.SrcFilePath = string.Empty;
                    Instance.DstFilePath = string.Empty;
                    throw new ArgumentException();
                }
            }
        }
    }
}
