/*
 * Keeps a folder of registered EDS files and an XML index of their device identities, and hands
 * out parsed EDS objects on request. LoadDeviceInfoList rebuilds the in-memory registry from
 * eds.xml, checking it against an embedded schema. Register parses a source EDS, decides whether
 * it is new, an overwrite or a different major revision, then copies it (and any icon) into the
 * folder and rewrites eds.xml. Unregister undoes this. GetEDSFileParser returns parsers from a
 * small least-recently-used cache, parsing the stored copy on a miss. The registry dictionary, the
 * cache dictionary and its order list are shared state that every public method reads or updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using System.Globalization;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    ///     EDSファイル管理クラス
    /// </summary>
    public class EDSFileManager : IDisposable
    {
        #region private定数

        /// <summary>
        ///     EDSファイル管理ファイル名
        /// </summary>
        private static readonly string ManageFileName = "eds.xml";
        /// <summary>
        ///     EDSファイル管理ファイルのXSDファイル
        /// </summary>
        private static readonly string XsdFile = "Mileria.SOLNORIA.Parser.CIP.eds.xsd";
        /// <summary>
        ///     拡縮子のドット文字
        /// </summary>
        private static readonly char DotString = '.';
        /// <summary>
        ///     最大キャッシュ数
        /// </summary>
        private static readonly int MaxCacheCount = 10;
        /// <summary>
        ///     EDS拡張子
        /// </summary>
        private static readonly string EDSExtension = ".eds";
        /// <summary>
        ///     EDSファイル管理フォルダの既定パス長
        /// </summary>
        private static readonly int MaxManagedDirectoryPath = 235;
        /// <summary>
        /// アイコン作成用の拡張子
        /// </summary>
        private static readonly string IconExtension = ".ico";
        #endregion

        #region private変数
        /// <summary>
        ///     EDSファイル管理フォルダのパス
        /// </summary>
        private string m_directory;
        /// <summary>
        ///     機器情報辞書
        /// </summary>
        private Dictionary<DeviceInfo, string> m_deviceInfoDictionary;
        /// <summary>
        ///     解析済みキャッシュ辞書
        /// </summary>
        private Dictionary<DeviceInfo, EDSFileParser> m_parserCacheDictionary;
        /// <summary>
        ///     解析済みキャッシュ順序リスト
        /// </summary>
        private List<DeviceInfo> m_parserCacheList;
        /// <summary>
        ///     破棄済みフラグ
        /// </summary>
        private bool m_disposed;
        #endregion

        #region コンストラクタ
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="directory">EDSファイル管理フォルダのパス</param>
        public EDSFileManager(string directory)
        {
            // The constructor only stores the path and does not check, create or read the folder.
            // LoadDeviceInfoList must run first, or the lookups see an empty registry.
            m_directory = directory;
            // Registry: maps each registered device's info to the full path of its copied EDS file
            // inside m_directory. Its key set is exactly what SaveDeviceInfoList writes to
            // eds.xml.
            m_deviceInfoDictionary = new Dictionary<DeviceInfo, string>();
            // Parser cache, kept in step with m_parserCacheList by CachingParser,
            // GetEDSFileParser, Unregister and ClearRegistedDeviceInfo; both must gain or lose a
            // key together.
            m_parserCacheDictionary = new Dictionary<DeviceInfo, EDSFileParser>();
            // Cache order list: index 0 is the least recently used entry and the end is the most
            // recent, so eviction always takes element 0.
            m_parserCacheList = new List<DeviceInfo>();
        }
        #endregion

        #region 解析結果->リザルトコード変換辞書
        /// <summary>
        /// 変換辞書
        /// </summary>
        private static readonly Dictionary<ParseState, Result> m_convertCodeFromParser = null;
        /// <summary>
        /// 解析結果コード->リザルトコード変換辞書の初期化
        /// </summary>
        static EDSFileManager()
        {
            // Translates a parser outcome into this class's Result. A ParseState not listed here
            // makes the TryGetValue lookups in GetEDSFileParser and CheckRegistered fail, and they
            // return SystemError. Only Normal maps to Success.
            m_convertCodeFromParser = new Dictionary<ParseState, Result>()
            {
                {ParseState.FileParseError, Result.EDSFileParseError},
                {ParseState.FileReadError, Result.EDSFileReadError},
                {ParseState.SystemError, Result.SystemError},
                {ParseState.EntryNumOutOfRangeErrorParamN, Result.EntryNumOutOfRangeErrorParamN},
                {ParseState.EntryNumOutOfRangeErrorProxyParamN, Result.EntryNumOutOfRangeErrorProxyParamN},
                {ParseState.EntryNumOutOfRangeErrorProxiedParamN, Result.EntryNumOutOfRangeErrorProxiedParamN},
                {ParseState.EntryNumOutOfRangeErrorEnumN, Result.EntryNumOutOfRangeErrorEnumN},
                {ParseState.EntryNumOutOfRangeErrorProxyEnumN, Result.EntryNumOutOfRangeErrorProxyEnumN},
                {ParseState.EntryNumOutOfRangeErrorProxiedEnumN, Result.EntryNumOutOfRangeErrorProxiedEnumN},
                {ParseState.EntryNumOutOfRangeErrorFixedN, Result.EntryNumOutOfRangeErrorFixedN},
                {ParseState.EntryNumOutOfRangeErrorConstructedParamN, Result.EntryNumOutOfRangeErrorConstructedParamN},
                {ParseState.EntryNumOutOfRangeErrorProxyConstructedParamN, Result.EntryNumOutOfRangeErrorProxyConstructedParamN},
                {ParseState.EntryNumOutOfRangeErrorProxiedConstructedParamN, Result.EntryNumOutOfRangeErrorProxiedConstructedParamN},
                {ParseState.EntryNumOutOfRangeErrorRangesN, Result.EntryNumOutOfRangeErrorRangesN},
                {ParseState.EntryNumOutOfRangeErrorProxyRangesN, Result.EntryNumOutOfRangeErrorProxyRangesN},
                {ParseState.EntryNumOutOfRangeErrorProxiedRangesN, Result.EntryNumOutOfRangeErrorProxiedRangesN},
                {ParseState.EntryNumOutOfRangeErrorGroupN, Result.EntryNumOutOfRangeErrorGroupN},
                {ParseState.EntryNumOutOfRangeErrorTSpecN, Result.EntryNumOutOfRangeErrorTSpecN},
                {ParseState.EntryNumOutOfRangeErrorConnectionN, Result.EntryNumOutOfRangeErrorConnectionN},
                {ParseState.EntryNumOutOfRangeErrorProxyConnectN, Result.EntryNumOutOfRangeErrorProxyConnectN},
                {ParseState.EntryNumOutOfRangeErrorProxiedConnectN, Result.EntryNumOutOfRangeErrorProxiedConnectN},
                {ParseState.EntryNumOutOfRangeErrorRackN, Result.EntryNumOutOfRangeErrorRackN},
                {ParseState.EntryNumOutOfRangeErrorClassN, Result.EntryNumOutOfRangeErrorClassN},
                {ParseState.EntryNumOutOfRangeErrorAssemN, Result.EntryNumOutOfRangeErrorAssemN},
                {ParseState.EntryNumOutOfRangeErrorAssemExaN, Result.EntryNumOutOfRangeErrorAssemExaN},
                {ParseState.Normal, Result.Success},
            };
        }
        #endregion

        #region デストラクタ
        
        /// <summary>
        ///     デストラクタ　　
        /// </summary>
        ~EDSFileManager()
        {
            // Finalizer path: passing false leaves the managed dictionaries and parsers untouched
            // and only marks the instance disposed.
            Dispose(false);
        }

        #endregion

        #region IDisposable関連の手続きと処理

        /// <summary>
        ///     IDisposableインターフェイスの実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer would add nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Disposeパターンの実装
        /// </summary>
        /// <param name="isDisposing">falseの場合、デストラクタからの呼び出し</param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (m_disposed)
            {
                return;
            }

            if (isDisposing)
            {
                // After this block every field is null, so a later public call hits a
                // NullReferenceException inside its own try and returns SystemError instead of
                // throwing.
                m_parserCacheList = null;
                foreach (KeyValuePair<DeviceInfo, string> keyValue in m_deviceInfoDictionary)
                {
                    // Disposes every registered DeviceInfo key, so lists handed out earlier by
                    // GetDeviceInfoList or GetDeviceInfo now refer to disposed objects.
                    keyValue.Key.Dispose();
                }

                m_deviceInfoDictionary = null;
                foreach (KeyValuePair<DeviceInfo, EDSFileParser> keyValue in m_parserCacheDictionary)
                {
                    // Cached parsers are owned by the manager and disposed here, including any a
                    // caller still holds from GetEDSFileParser.
                    keyValue.Value.Dispose();
                }

                m_parserCacheDictionary = null;
                m_directory = null;
            }

            m_disposed = true;
        }

        #endregion

        #region パブリック関数

        /// <summary>
        ///     機器情報の読み込み
        /// </summary>
        /// <returns>処理結果</returns>
        public Result LoadDeviceInfoList()
        {
            // Records how far the load got, so the catch can tell failures apart: 0 gives
            // SystemError, 1 (folder check or creation) gives ManagedDirectoryError, and 2
            // (reading or validating eds.xml) gives ManagedFileReadError.
            int errorCase = 0;

            try
            {
                // クリアしておく。
                m_deviceInfoDictionary.Clear();
                // The registry and cache are emptied before any check, so even a failed load
                // leaves the manager with no registered devices.
                m_parserCacheDictionary.Clear();
                m_parserCacheList.Clear();
                
                if (string.IsNullOrEmpty(m_directory))
                {
                    return Result.ManagedDirectoryError;
                }

                // Paths longer than 235 characters are rejected before the disk is touched; for
                // example, a 236-character folder path returns ManagedDirectoryError.
                if (EDSFileManager.MaxManagedDirectoryPath < m_directory.Length)
                {
                    return Result.ManagedDirectoryError;
                }
                
                // フォルダの存在を確認し、ない場合は作る。
                errorCase = 1; 
                // Directory.CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(m_directory))
                {
                    Directory.CreateDirectory(m_directory);
                }

                // 機器情報の更新
                errorCase = 2;
                string filePath = Path.Combine(m_directory, EDSFileManager.ManageFileName);
                // A missing eds.xml is not an error: the load returns Success with an empty
                // registry, which is the state of a fresh folder.
                if (File.Exists(filePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<DeviceInfo>));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.CheckCharacters = true;

                    // The XSD is read from an embedded resource of this assembly and attached to
                    // the reader settings. Validation happens while deserializing, so a document
                    // that breaks the schema throws and is reported as ManagedFileReadError.
                    using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream(EDSFileManager.XsdFile))
                    {
                        // With no validation handler given, problems in the schema itself throw
                        // instead of being reported to a callback.
                        XmlSchema schema = XmlSchema.Read(input, null);
                        settings.Schemas.Add(schema);
                        settings.ValidationType = ValidationType.Schema;
                        using (XmlReader reader = XmlReader.Create(filePath, settings))
                        {
                            List<DeviceInfo> root = (List<DeviceInfo>)serializer.Deserialize(reader);
                            // Each stored path is rebuilt from the current m_directory plus the
                            // entry's FileName, so the folder can move without editing eds.xml. A
                            // duplicate key makes Add throw, and this ends as ManagedFileReadError
                            // with only the entries before it kept.
                            foreach (DeviceInfo cInfo in root)
                            {
                                //key=機器情報, value=ファイルパス
                                m_deviceInfoDictionary.Add(cInfo, Path.Combine(m_directory, cInfo.FileName));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message of ex is not used; only the stage reached decides the code.
                switch (errorCase)
                {
                    case 1:
                        return Result.ManagedDirectoryError;
                    case 2:
                        return Result.ManagedFileReadError;
                    default:
                        return Result.SystemError;
                }
            }

            return Result.Success;
        }

        /// <summary>
        ///     機器情報のリストを取得する
        /// </summary>
        /// <param name="deviceInfoList">機器情報のリスト</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfoList(out List<DeviceInfo> deviceInfoList)
        {
            deviceInfoList = null;

            try
            {
                // Returns a new list built from the keys, so callers can reorder or trim it
                // without affecting the registry. The DeviceInfo objects themselves are shared,
                // and their order follows the dictionary's enumeration.
                deviceInfoList = new List<DeviceInfo>(m_deviceInfoDictionary.Keys);
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     機器情報を取得する
        /// </summary>
        /// <param name="vendCode">ベンダコード</param>
        /// <param name="prodType">プロダクトタイプ</param>
        /// <param name="prodCode">プロダクトコード</param>
        /// <param name="majRev">メジャーバージョン</param>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfo(UInt16 vendCode, UInt16 prodType, UInt16 prodCode, byte majRev, out DeviceInfo deviceInfo)
        {
            deviceInfo = null;

            try
            {
                // Returns Success even when nothing matches, with deviceInfo left null, so callers
                // must check for null. If several keys share all four values, the first one
                // enumerated is returned.
                deviceInfo = m_deviceInfoDictionary.Keys.FirstOrDefault(
                                    cData => cData.VendCode == vendCode &&
                                             cData.ProdType == prodType &&
                                             cData.ProdCode == prodCode &&
                                             cData.MajRev == majRev);
            }
            catch
            {
                deviceInfo = null;
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     引数で指定した機器の解析済みEDSファイルオブジェクトを取得する。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="edsFileParser">ファイル解析クラスオブジェクト</param>
        /// <returns>処理結果</returns>
        public Result GetEDSFileParser(DeviceInfo deviceInfo, out EDSFileParser edsFileParser)
        {
            edsFileParser = null;

            try
            {
                // On a cache hit the stored parser is reused. On a miss the registered copy is
                // parsed and cached, so repeated requests for the same device parse its file only
                // once while it stays in the cache.
                EDSFileParser tmpEDSParser = null;
                //解析済みキャッシュに存在するか？
                if (m_parserCacheDictionary.TryGetValue(deviceInfo, out tmpEDSParser))
                {
                    // 見つかたら順序リストの移動
                    m_parserCacheList.Remove(deviceInfo);
                    // Moving the key to the end marks it most recently used, so CachingParser
                    // evicts other devices before this one.
                    m_parserCacheList.Add(deviceInfo);
                }
                else
                {
                    // 見つからない場合は、機器情報からファイル名を取得し解析を実施する        
                    string targetFilePath = null;
                    // The device must be in the registry. Unknown device info yields SystemError,
                    // not a file error, because no path is known.
                    if (!m_deviceInfoDictionary.TryGetValue(deviceInfo, out targetFilePath))
                    {
                        return Result.SystemError;
                    }

                    // Parses the copy held in the management folder, not the file the device was
                    // originally registered from.
                    tmpEDSParser = new EDSFileParser(targetFilePath);

                    // 解析の実施
                    ParseState ret = tmpEDSParser.Parse();

                    // リザルトコードに変換
                    Result result = Result.Success;
                    // An unmapped parse outcome is treated as SystemError.
                    if (!m_convertCodeFromParser.TryGetValue(ret, out result))
                    {
                        return Result.SystemError;
                    }

                    if (result != Result.Success)
                    {
                        // On a parse failure the specific Result, such as EDSFileParseError or an
                        // EntryNumOutOfRange code, is returned. The parser is not cached and the
                        // out value stays null.
                        return result;
                    }

                    // 解析済みキャッシュへ格納
                    result = CachingParser(deviceInfo, tmpEDSParser);
                    if (result != Result.Success)
                    {
                        return result;
                    }
                }

                // The same instance stays owned by the cache. It is disposed when it is evicted by
                // CachingParser, replaced through ClearRegistedDeviceInfo, or when the manager is
                // disposed.
                edsFileParser = tmpEDSParser;
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     EDSファイルの登録状態についてを取得する
        /// </summary>
        /// <param name="edsFilePath">EDSファイルのパス</param>
        /// <param name="registration">登録タイプ</param>
        /// <returns>処理結果</returns>
        public Result CheckRegistered(string edsFilePath, out Registration registration)
        {
            EDSFileParser tempEDSFileParser = null;
            // The public overload runs the full parse but discards the parser and reports only the
            // registration kind.
            return CheckRegistered(edsFilePath, out registration, out tempEDSFileParser);
        }

        /// <summary>
        /// Registers an EDS file in this order: parse and classify, build the device info, clear
        /// any same-identity entry on overwrite, copy the file and icon, add to the registry,
        /// rewrite eds.xml, then cache the parser. Any step's failure returns its Result at that
        /// point.
        /// </summary>
        public Result Register(string edsFilePath, out DeviceInfo cDevice)
        {
            cDevice = null;

            try
            {
                Result ret = Result.SystemError;
                EDSFileParser edsFileParser = null;

                // 登録状態をチェックする。
                Registration registration = Registration.NoRegistration;
                // The source file is parsed here. A parse failure returns before anything is
                // copied or changed.
                ret = CheckRegistered(edsFilePath, out registration, out edsFileParser);
                if (ret != Result.Success)
                {
                    return ret;
                }

                // 機器情報の生成
                ret = CreateDeviceInfo(edsFileParser, out cDevice);
                if (ret != Result.Success)
                {
                    return ret;
                }

                if (cDevice == null)
                {
                    return Result.SystemError;
                }

                // 上書きの場合、登録済みDeviceInfoをクリアしておく
                if (Registration.Overwrite == registration)
                {
                    // Overwrite means an entry with the same vendor, type, code and major revision
                    // already exists. Its cached parser and registry entry are removed and
                    // disposed, so the Add below does not meet that old entry.
                    ClearRegistedDeviceInfo( cDevice );
                }

                // The file name comes from CreateEDSFileName, so re-registering the same identity
                // writes to the same path.
                string targetFilePath = Path.Combine(m_directory, cDevice.FileName);

                // EDSファイルを登録フォルダへ保存(上書き)する
                try
                {
                    // The existing copy is overwritten. Setting Normal attributes clears flags
                    // copied from the source, such as read-only, so a later overwrite or
                    // Unregister can replace or delete the file. Any copy failure is reported as
                    // EDSFileReadError.
                    File.Copy(edsFilePath, targetFilePath, true);
                    File.SetAttributes(targetFilePath, FileAttributes.Normal);
                }
                catch (Exception ex)
                {
                    return Result.EDSFileReadError;
                }

                // A missing or failed icon does not fail registration. IconContents is set only
                // when an icon file was produced, and it holds just the file name, not the full
                // path.
                string createIconFilePath = null;
                // アイコンファイルがあれば登録する。
                if (ReplaceIconFile(edsFileParser, edsFilePath, targetFilePath, out createIconFilePath))
                {
                    cDevice.IconContents = Path.GetFileName(createIconFilePath);
                }

                // 機器情報関連の変数に格納
                m_deviceInfoDictionary.Add(cDevice, targetFilePath);

                // 管理ファイルの書き出し
                ret = SaveDeviceInfoList();
                if (ret != Result.Success)
                {
                    return ret;
                }

                // 解析済みキャッシュへ格納
                ret = CachingParser(cDevice, edsFileParser);
                // Caching the parser already built by CheckRegistered means a GetEDSFileParser
                // call right after registration needs no second parse.
                if (ret != Result.Success)
                {
                    return ret;
                }
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// EDSパースクラスから見つかったアイコンファイルをEDSファイルと同じディレクトリへトレースする
        /// </summary>
        /// <param name="edsFileParser">EDSファイルパースクラス</param>
        /// <param name="fromEdsFilePath">EDSファイルパスからアイコンファイルのパスの作成に使用</param>
        /// <param name="toEdsFilePath">EDSファイルパスからアイコンファイルのパスを作成に使用</param>
        /// <param name="toIconFilePath">生成したアイコンのファイルパスを返却</param>
        /// <returns>true:Replace成功/false:Replace失敗</returns>
        private bool ReplaceIconFile(EDSFileParser edsFileParser, string fromEdsFilePath,string toEdsFilePath, out string toIconFilePath )
        {
            // The icon path is the target EDS path with its extension changed to .ico; for
            // example, 0001000C002302.eds becomes 0001000C002302.ico.
            toIconFilePath = null;
            bool result =false;
            try
            {            
                // Any previous icon is deleted first (File.Delete does not throw when the file is
                // absent), so a device whose new EDS has no icon is left without the old one.
                string toIconFileName = Path.ChangeExtension(toEdsFilePath, IconExtension );
                File.Delete(toIconFileName);
                DeviceSection device = edsFileParser.DeviceSection;
                
                // まずIconは空
                string iconData = null;
                // The embedded Base64 IconContents field is tried before the Icon file-name field.
                if ( device.IconContents != null )
                {
                    iconData = device.IconContents.Field.Value;
                }

                // ICONContentsがある場合はこちらから生成する
                if( !string.IsNullOrEmpty( iconData ))
                {
                    // If decoding or writing fails, result stays false and the code falls through
                    // to the file-copy method below.
                    if (CreateIconFileFromBase64(toIconFileName, iconData) == Result.Success)
                    {
                        toIconFilePath = toIconFileName;
                        result = true;
                    }
                }
                // 今までの方式
                // ICONContentsがない、もしくはエラーで作成が出来なかった時
                if (!result)
                {
                    string fromIconFileName = null;
                    if (device.Icon != null)
                    {
                        fromIconFileName = device.Icon.Field.Value;
                    }
                    if (!string.IsNullOrEmpty(fromIconFileName))
                    {
                        // The Icon value is resolved relative to the folder of the source EDS, not
                        // the management folder.
                        string fromIconPath = Path.Combine(Path.GetDirectoryName(fromEdsFilePath), fromIconFileName);
                        string ext = Path.GetExtension(fromIconPath);
                        // Only an existing file whose extension is .ico, compared without case, is
                        // copied; for example, dev.ICO is accepted and dev.bmp is ignored.
                        if (File.Exists(fromIconPath)
                            && IconExtension.Equals(ext, StringComparison.OrdinalIgnoreCase))
                        {
                            File.Copy(fromIconPath, toIconFileName, true);
                            toIconFilePath = toIconFileName;
                            result = true;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception, such as a null DeviceSection or a failed copy, counts as no icon.
                return false;
            }
            return result;
        }

        /// <summary>
        ///     登録済みの機器情報を削除する。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        public Result Unregister(DeviceInfo deviceInfo)
        {
            Result ret = Result.SystemError;

            try
            {
                // ファイルがあるかチェック
                string targetFilePath = null;
                // Unknown device info gives EDSFileNotExistError, and nothing is changed.
                if (!m_deviceInfoDictionary.TryGetValue(deviceInfo, out targetFilePath))
                {
                    return Result.EDSFileNotExistError;
                }

                // The icon path is derived before the entry is removed, using the same extension
                // swap as ReplaceIconFile.
                string targetIconFilePath = Path.ChangeExtension(targetFilePath, IconExtension );

                // 登録済みキャッシュにあれば削除
                if (m_parserCacheDictionary.ContainsKey(deviceInfo))
                {
                    // The parser is removed from both cache collections but is not disposed here.
                    m_parserCacheDictionary.Remove(deviceInfo);
                    m_parserCacheList.Remove(deviceInfo);
                }

                // ディクショナリから削除
                m_deviceInfoDictionary.Remove(deviceInfo);

                //　管理ファイルを保存
                ret = SaveDeviceInfoList();
                // If eds.xml cannot be saved, the registry entry is re-added with its path rebuilt
                // from m_directory. The cache entry removed above is not restored, so the next
                // GetEDSFileParser call parses the file again. The files are not deleted yet,
                // because deletion comes after the save.
                if (ret != Result.Success)
                {
                    // 保存できないので、データを元に戻す。
                    m_deviceInfoDictionary.Add(deviceInfo, Path.Combine(m_directory, deviceInfo.FileName));
                    return ret;
                }

                // ファイル削除
                File.Delete(targetFilePath);

                // アイコンファイル削除
                File.Delete( targetIconFilePath );
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        #endregion

        #region プライベート関数
        
        /// <summary>
        ///     EDSファイルの登録状態についてを取得する
        /// </summary>
        /// <param name="edsFilePath">EDSファイルのパス</param>
        /// <param name="registration">登録タイプ</param>
        /// <param name="edsFileParser">解析済みのEDSファイルオブジェクト</param>
        /// <returns>処理結果</returns>
        private Result CheckRegistered(string edsFilePath, out Registration registration, out EDSFileParser edsFileParser)
        {
            // Both outputs are reset first, so every failure path returns NoRegistration and a
            // null parser.
            registration = Registration.NoRegistration;
            edsFileParser = null;

            try
            {
                // EDSファイルの解析
                EDSFileParser edsParser = new EDSFileParser( edsFilePath );

                // 解析の実施
                ParseState ret = edsParser.Parse();

                Result result = Result.Success;
                // Parse results are translated the same way as in GetEDSFileParser, and an
                // unmapped state becomes SystemError.
                if (!m_convertCodeFromParser.TryGetValue(ret, out result))
                {
                    return Result.SystemError;
                }

                if (result != Result.Success)
                {
                    return result;
                }

                // DeviceSectionから各情報を取得する。
                DeviceSection devSection = edsParser.DeviceSection;
                // These identity fields are read without null checks; a missing section or field
                // throws and is reported as SystemError.
                UInt16 vendCode = devSection.VendCode.Field.Value;          // ベンダコード
                UInt16 prodType = devSection.ProdType.Field.Value;          // プロダクトタイプ
                UInt16 prodCode = devSection.ProdCode.Field.Value;          // プロダクトコード
                byte majRev = devSection.MajRev.Field.Value;                // メジャーバージョン

                List< string > majRevList = new List< string >();
                // Collects the major revisions of registered entries with the same vendor, type
                // and code. string.Join on a single byte yields its decimal text, for example 3
                // becomes "3", so the string comparison below compares revision numbers.
                foreach (DeviceInfo devInfo in m_deviceInfoDictionary.Keys)
                {
                    if( devInfo.VendCode == vendCode &&
                        devInfo.ProdType == prodType &&
                        devInfo.ProdCode == prodCode )
                    {
                        majRevList.Add( string.Join( ",", devInfo.MajRev ) );
                    }
                }

                // 複合一致検索
                if( majRevList.Count == 0 )
                {
                    // Example: with revisions 1 and 3 registered, an incoming revision 3 gives
                    // Overwrite and revision 2 gives MajorRevisionDifference. If no entry has the
                    // same vendor, type and code, the result is NoRegistration.
                    registration = Registration.NoRegistration;
                }
                else
                {
                    if( majRevList.Contains( string.Join( ",", majRev ) ) )
                    {
                        registration = Registration.Overwrite;
                    }
                    else
                    {
                        registration = Registration.MajorRevisionDifference;
                    }
                }

                // The parser is handed out only on success; the caller takes it over, and Register
                // caches it.
                edsFileParser = edsParser;
            }
            catch (Exception ex)
            {
                // Any exception resets the registration kind, so the caller sees the default
                // together with SystemError.
                registration = Registration.NoRegistration;
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     機器情報のリストを保存する
        /// </summary>
        /// <returns>処理結果</returns>
        private Result SaveDeviceInfoList()
        {
            try
            {
                List<DeviceInfo> lst = null;
                // The snapshot from GetDeviceInfoList holds every registry key in enumeration
                // order, and the whole file is rewritten from it.
                Result ret = GetDeviceInfoList(out lst);
                if (ret != Result.Success)
                {
                    return ret;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(List<DeviceInfo>));
                // Append is false, so eds.xml is replaced rather than extended. It is not
                // validated against the XSD on write; validation happens only in
                // LoadDeviceInfoList.
                using (StreamWriter writer = new StreamWriter(Path.Combine(m_directory, ManageFileName), false))
                {
                    serializer.Serialize(writer, lst);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from GetDeviceInfoList or serialization, is reported
                // as ManagedFileWriteError.
                return Result.ManagedFileWriteError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     解析済みEDSファイルのキャッシング処理
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="edsFileParser">EDSファイル解析クラスオブジェクト</param>
        /// <returns>処理結果</returns>
        private Result CachingParser(DeviceInfo deviceInfo, EDSFileParser edsFileParser)
        {
            // 引数チェック
            try
            {
                // An already-cached key is refused with SystemError rather than replaced.
                // GetEDSFileParser calls this only on a miss, and Register only after an overwrite
                // has cleared the old entry.
                if (m_parserCacheDictionary.ContainsKey(deviceInfo))
                {
                    return Result.SystemError;
                }

                //　最大数に達していれば、古いのを削除する
                if (m_parserCacheList.Count >= EDSFileManager.MaxCacheCount)
                {

                    // Eviction of the least recently used entry: with MaxCacheCount 10 and ten
                    // devices cached, adding an eleventh removes list element 0 and disposes its
                    // parser, so the cache never holds more than ten.
                    DeviceInfo needRemoveDevInfo = m_parserCacheList[0];
                    EDSFileParser removeTarget = null;
                    m_parserCacheDictionary.TryGetValue(needRemoveDevInfo, out removeTarget);
                    m_parserCacheDictionary.Remove(needRemoveDevInfo);

                    m_parserCacheList.Remove(needRemoveDevInfo);

                    if (removeTarget != null)
                    {
                        removeTarget.Dispose();
                    }
                }
                // The new key is appended at the end, marking it most recently used.
                m_parserCacheDictionary.Add(deviceInfo, edsFileParser);
                m_parserCacheList.Add(deviceInfo);
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     機器情報を生成する。
        /// </summary>
        /// <param name="parser">ファイル解析クラスオブジェクト</param>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        private Result CreateDeviceInfo(EDSFileParser parser, out DeviceInfo deviceInfo)
        {
            // deviceInfo is assigned only at the end, so any failure returns null.
            deviceInfo = null;

            try
            {
                DeviceInfo device = new DeviceInfo();

                //DeviceSection
                DeviceSection deviceSection = parser.DeviceSection;
                // The required identity and name fields are copied without null checks. Catalog
                // and ExcludeFromAdapterRackConnection are optional and are set only when present.
                device.VendCode = deviceSection.VendCode.Field.Value;
                device.VendName = deviceSection.VendName.Field.Value;
                device.ProdType = deviceSection.ProdType.Field.Value;
                device.ProdTypeStr = deviceSection.ProdTypeStr.Field.Value;
                device.ProdCode = deviceSection.ProdCode.Field.Value;
                device.ProdName = deviceSection.ProdName.Field.StringValue;

                device.MajRev = deviceSection.MajRev.Field.Value;
                device.MinRev = deviceSection.MinRev.Field.Value;

                if (deviceSection.Catalog != null)
                {
                    device.Catalog = deviceSection.Catalog.Field.StringValue;
                }

                if( deviceSection.ExcludeFromAdapterRackConnection != null )
                {
                    device.ExcludeFromAdapterRackConnection = deviceSection.ExcludeFromAdapterRackConnection.Field.Value;
                }

                // ファイルセクションからファイルバージョン情報を取得する。
                string[] revisions = parser.FileSection.Revision.Field.Value.Split( EDSFileManager.DotString );
                // Revision is split on dots: "1.2" gives FileMajRev 1 and FileMinRev 2, "3" sets
                // only the major value, and further parts are ignored. A non-numeric part, or one
                // above 255, makes Convert.ToByte throw, which becomes SystemError. Split always
                // returns at least one element, so the first check never fails.
                if (0 < revisions.Length)
                {
                    device.FileMajRev = Convert.ToByte(revisions[0], CultureInfo.InvariantCulture);
                }
                if (1 < revisions.Length) 
                {
                    device.FileMinRev = Convert.ToByte(revisions[1], CultureInfo.InvariantCulture);
                }

                // サポートクラス情報
                bool isEtherNetIPClassSupported = false;
                // Without a classification section the flag stays false. A non-Normal result from
                // IsSupportedClass aborts with SystemError.
                if( parser.DeviceClassificationSection != null )
                {
                    if( parser.DeviceClassificationSection.IsSupportedClass(
                            DeviceClassificationSection.PublicClassification.EhterNetIP,
                            out isEtherNetIPClassSupported ) != ParseState.Normal )
                    {
                        return Result.SystemError;
                    }
                }
                device.IsEtherNetIPClassSupported = isEtherNetIPClassSupported;

                // The flag reflects only whether the parser found a modular section.
                device.ModularSectionIsExists = (parser.ModularSection != null);

                // EDSファイル名の作成
                string edsFileName = null;
                // The name is built from the identity fields set above, so it must come after
                // them.
                Result ret = CreateEDSFileName(device, out edsFileName);
                if (ret != Result.Success)
                {
                    return ret;
                }
                device.FileName = edsFileName;

                // ModularSectionから情報を取得
                ModularSection modularSection = parser.ModularSection;
                // Both lists are always created, even without a modular section, so consumers get
                // empty lists rather than null.
                device.RackEntryList = new List<RackEntryElem>();
                device.SlotDisplayRuleList = new List<SlotDisplayRule>();

                if (modularSection != null )
                {
                    // モジュラーセクションのオプションオブジェクトをセットする
                    ret = SetModulerSectionOption(modularSection, ref device );
                    if( ret != Result.Success )
                    {
                        return ret;
                    }
                }

                deviceInfo = device;
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     機器情報からEDSファイルの名前を生成する
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="edsFileName">EDSファイルの名前</param>
        /// <returns>処理結果</returns>
        private Result CreateEDSFileName(DeviceInfo deviceInfo, out string edsFileName)
        {
            edsFileName = null;

            try
            {
                // Fixed-width uppercase hex: 4+4+4+2 digits plus .eds. For example, VendCode 1,
                // ProdType 12, ProdCode 35 and MajRev 2 give 0001000C002302.eds. The widths cover
                // each type's full range, so every name has the same length. The minor revision is
                // not part of the name, so files differing only in minor revision share a path.
                string tempName = deviceInfo.VendCode.ToString("X4", CultureInfo.InvariantCulture)
                                 + deviceInfo.ProdType.ToString("X4", CultureInfo.InvariantCulture)
                                 + deviceInfo.ProdCode.ToString("X4", CultureInfo.InvariantCulture)
                                 + deviceInfo.MajRev.ToString("X2", CultureInfo.InvariantCulture)
                                 + EDSFileManager.EDSExtension;

                edsFileName = tempName;
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        ///     解析済みEDSファイルからモジュラーセクション情報を取得する。
        /// </summary>
        /// <param name="modularSection">モジュラーセクション</param>
        /// <param name="device">機器情報</param>
        /// <returns>処理結果</returns>
        private Result SetModulerSectionOption(ModularSection modularSection, ref DeviceInfo device)
        {
            // Null inputs give SystemError before any field is touched.
            if (modularSection == null || device == null)
            {
                return Result.SystemError;
            }

            try
            {
                // widthオブジェクト
                // また、slotDefSeenXXXのとき、connectedSlotNoを持っている可能性がある。
                if (modularSection.Width != null)
                {
                    // ConnectedSlotNo is optional inside Width and is copied only when present.
                    device.Width = modularSection.Width.SlotCount.Value;
                    if (modularSection.Width.ConnectedSlotNo != null )
                    {
                        device.ConnectedSlotNo = modularSection.Width.ConnectedSlotNo.Value;
                    }
                }

                // defineSlotsInRack
                if (modularSection.DefineSlotsInRack != null)
                {
                    device.DefineSlotsInRack = modularSection.DefineSlotsInRack.Field.Value;
                }

                // rackリスト情報を取得
                if (modularSection.RackList != null)
                {
                    // Each rack entry becomes a RackEntryElem carrying its identity values and
                    // every legal slot number.
                    foreach (RackEntry rackEntry in modularSection.RackList)
                    {
                        RackEntryElem rackEntryElem = new RackEntryElem();

                        rackEntryElem.VendorID = rackEntry.VendorID.Value;
                        rackEntryElem.ProductType = rackEntry.ProductType.Value;
                        rackEntryElem.ProductCode = rackEntry.ProductCode.Value;
                        rackEntryElem.MajorRevision = rackEntry.MajorRevision.Value;
                        rackEntryElem.MinorRevision = rackEntry.MinorRevision.Value;

                        foreach (UINTField slot in rackEntry.LegalSlotList)
                        {
                            rackEntryElem.LegalSlot.Add(slot.Value);
                        }

                        device.RackEntryList.Add(rackEntryElem);
                    }
                }

                // SlotDisplayRule
                if (modularSection.SlotDisplayRule != null)
                {
                    // The SlotDisplayRule value is expected to be a ParamEntry; any other type
                    // makes the cast throw, which becomes SystemError.
                    ParamEntry param = (ParamEntry)(modularSection.SlotDisplayRule.Field.Value);
                    if (param.EnumEntryRef != null)
                    {
                        // Each enum item becomes one display rule, with its text key as Display
                        // and its numeric value as Slot.
                        foreach (KeyValuePair<STRINGField, UDINTField> keyValue in param.EnumEntryRef.ItemDictionary)
                        {
                            SlotDisplayRule slotDisplayRule = new SlotDisplayRule();
                            slotDisplayRule.Display = keyValue.Key.StringValue;
                            // This is a narrowing cast. In the default unchecked context, values
                            // above 65535 keep only their low 16 bits, so 65537 becomes 1.
                            slotDisplayRule.Slot = (UInt16)(keyValue.Value.Value);
                            device.SlotDisplayRuleList.Add(slotDisplayRule);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// デバイスアイコンファイルをBase64からファイルのデコードして作成する。
        /// </summary>
        /// <param name="iconFileName">出力するアイコンファイル名</param>
        /// <param name="base64IconData">ICONContents フィールドで読み取ったBase64エンコードされたアイコンファイル</param>
        /// <returns>成功/失敗</returns>
        private Result CreateIconFileFromBase64(string iconFileName, string base64IconData )
        {
            try
            {
                // Empty data returns SystemError, though ReplaceIconFile only calls this with
                // non-empty data.
                if (String.IsNullOrEmpty(base64IconData))
                {
                    return Result.SystemError;
                }
                // Invalid Base64 makes FromBase64String throw a FormatException, reported as
                // SystemError, and the caller then falls back to the Icon file.
                byte[] iconByteData = Convert.FromBase64String(base64IconData);
                // FileMode.Create makes a new file or truncates an existing one, so the icon is
                // fully replaced.
                using(FileStream fs = new FileStream(iconFileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(iconByteData, 0, iconByteData.Length);
                }
            }
            catch(Exception ex)
            {
                return Result.SystemError;
            }
            return Result.Success;
        }

        /// <summary>
        /// ターゲットデバイス(同一ベンダーコードのEDSで、ターゲットデバイスとなるものの数)を取得する。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <param name="count">該当する機器の数</param>
        /// <returns>処理結果</returns>
        public Result GetTargetDeviceCount(DeviceInfo deviceInfo, out int count)
        {
            count = 0;
            try
            {
                // Counts registry entries with the same vendor, type and code whatever their major
                // revision, so revisions 1 and 2 of one product count as 2. A null deviceInfo
                // throws inside the lambda and gives SystemError.
                count = m_deviceInfoDictionary.Count(n => n.Key.VendCode == deviceInfo.VendCode &&
                                                        n.Key.ProdType == deviceInfo.ProdType &&
                                                        n.Key.ProdCode == deviceInfo.ProdCode);
            }
            catch
            {
                return Result.SystemError;
            }
            return Result.Success;
        }

        /// <summary>
        ///     再登録する機器情報をクリアしておく
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        private void ClearRegistedDeviceInfo(DeviceInfo deviceInfo)
        {
            try
            {
                // Matches use IsSameDeviceInfo (four identity fields) rather than the dictionary's
                // own key lookup. Only the first match is removed, and the break ends the
                // enumeration right after the collection changes.
                foreach( DeviceInfo devInfo in m_parserCacheDictionary.Keys )
                {
                    if( IsSameDeviceInfo( deviceInfo, devInfo ) )
                    {
                        // 解析済みキャッシュから削除
                        EDSFileParser edsFileParser = m_parserCacheDictionary[devInfo];
                        m_parserCacheDictionary.Remove( devInfo );
                        m_parserCacheList.Remove( devInfo );
                        if( edsFileParser != null )
                        {
                            edsFileParser.Dispose();
                        }
                        break;
                    }
                }

                // Same removal for the registry; the removed DeviceInfo is also disposed.
                // Exceptions are swallowed, so the caller continues and then tries its own Add.
                foreach( DeviceInfo devInfo in m_deviceInfoDictionary.Keys )
                {
                    if( IsSameDeviceInfo( deviceInfo, devInfo ) )
                    {
                        // 機器情報から削除
                        m_deviceInfoDictionary.Remove( devInfo );
                        if( devInfo != null )
                        {
                            devInfo.Dispose();
                        }
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        ///     同一の機器情報かどうか
        /// </summary>
        /// <param name="src">比較するデバイス1</param>
        /// <param name="dst">比較するデバイス2</param>
        /// <returns>同じならTrue。</returns>
        public static bool IsSameDeviceInfo(DeviceInfo src, DeviceInfo dst)
        {
            // A null on either side counts as different, even when both are null.
            if ((src == null) || (dst == null)) return false;

            bool isSameDeviceInfo = false;

            // MinRev, names and file revisions are ignored, so two entries differing only in minor
            // revision count as the same device.
            if (src.VendCode == dst.VendCode &&
                src.ProdType == dst.ProdType &&
                src.ProdCode == dst.ProdCode &&
                src.MajRev == dst.MajRev)
            {
                isSameDeviceInfo = true;
            }
            return isSameDeviceInfo;
        }
        /// <summary>
        /// 存在するデバイスリストをベンダーコード、プロダクトコード、プロダクトタイプのみで取得
        /// </summary>
        /// <param name="usVendCode">ベンダーコード</param>
        /// <param name="usProdType">プロダクトタイプ</param>
        /// <param name="usProdCode">プロダクトコード</param>
        /// <param name="cDeviceList">DeviceInfoのリスト</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfoListExceptVersion(UInt16 usVendCode, UInt16 usProdType, UInt16 usProdCode, out List<DeviceInfo> cDeviceList)
        {
            cDeviceList = null;

            try
            {
                // Major revision is ignored here. When nothing matches, the result is an empty
                // list with Success, not null.
                cDeviceList = m_deviceInfoDictionary.Keys.Where(
                                    k => k.VendCode == usVendCode &&
                                    k.ProdType == usProdType &&
                                    k.ProdCode == usProdCode).ToList();
            }
            catch
            {
                cDeviceList = null;
                return Result.SystemError;
            }

            return Result.Success;

        }


        #endregion
    }
}
