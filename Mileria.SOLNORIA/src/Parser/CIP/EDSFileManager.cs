/*
 * Keeps a directory of registered EDS device description files, indexed by an XML file (eds.xml)
 * that maps each DeviceInfo to its copied EDS file. LoadDeviceInfoList reads that index, checked
 * against a schema embedded in the assembly, into an in-memory dictionary. Register parses a
 * candidate file, builds a DeviceInfo from its device section, copies the file and any icon into
 * the directory, then saves the index. GetEDSFileParser serves parsed files from a
 * least-recently-used cache of up to ten parsers. Errors come back as Result codes rather than
 * exceptions. SaveDeviceInfoList writes only what is in memory, so calling Register or Unregister
 * before LoadDeviceInfoList rewrites eds.xml without the entries already on disk.
 */
#pragma warning disable 1591

namespace Mileria.SOLNORIA.Parser.CIP
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;
    
    /// <summary>
    /// EDSファイルを管理するクラスです。
    /// </summary>
    public class EDSFileManager : IDisposable
    {
        #region 定数
        /// <summary>管理ファイルファイル名</summary>
        private static readonly string ManageFileName = @"eds.xml";

        /// <summary>スキーマファイル名</summary>
        private static readonly string XsdFile = @"Mileria.SOLNORIA.Parser.CIP.eds.xsd";

        /// <summary>.文字情報</summary>
        private static readonly char DotString = '.';

        /// <summary>EDSファイル解析情報キャッシュ上限</summary>
        private static readonly int MaxCacheCount = 10;

        /// <summary>EDSファイル拡張子</summary>
        private static readonly string EDSExtension = ".eds";

        /// <summary>管理フォルダパスの最大値</summary>
        private static readonly int MaxManagedDirectoryPath = 235;

        /// <summary>ICONファイル拡張子</summary>
        private static readonly string IconExtension = ".ico";
        #endregion

        #region メンバ変数
        /// <summary>管理ディレクトリ</summary>
        private string m_directory;

        /// <summary>機器情報ディクショナリ</summary>
        private Dictionary<DeviceInfo, string> m_deviceInfoDictionary;

        /// <summary>EDSファイル解析情報キャッシュディクショナリ</summary>
        private Dictionary<DeviceInfo, EDSFileParser> m_parserCacheDictionary;

        /// <summary>機器情報キャッシュリスト</summary>
        private List<DeviceInfo> m_parserCacheList;

        /// <summary>EDSファイル解析処理の戻り値パーサ拡張情報から返り値の変換用ディクショナリ</summary>
        private static Dictionary<ParseState, Result> m_convertCodeFromParser = null;

        /// <summary>Disposeされているかを示す値を保持します。</summary>
        private bool m_disposed;
        #endregion

        #region 構築

        /// <summary>
        /// コンストラクターです。
        /// </summary>
        /// <param name="directory">管理ディレクトリ</param>
        public EDSFileManager(string directory)
        {
            // The constructor does not touch the disk; the directory is checked and created only
            // by LoadDeviceInfoList.
            m_directory = directory;
            m_deviceInfoDictionary = new Dictionary<DeviceInfo, string>();
            m_parserCacheDictionary = new Dictionary<DeviceInfo, EDSFileParser>();
            m_parserCacheList = new List<DeviceInfo>();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        static EDSFileManager()
        {
            // Maps every parser outcome the manager handles to a public Result. GetEDSFileParser
            // and CheckRegistered both return SystemError for any ParseState missing from this
            // table, so a new parser state needs an entry here before it can reach callers as its
            // own code.
            m_convertCodeFromParser = new Dictionary<ParseState, Result>{
                {ParseState.Success, Result.Success},
                {ParseState.XmlReadError, Result.EDSFileReadError},
                {ParseState.IllegalXml, Result.EDSFileParseError},
                {ParseState.OutOfRangeParamN, Result.EntryNumOutOfRangeErrorParamN},
                {ParseState.OutOfRangeProxyParamN, Result.EntryNumOutOfRangeErrorProxyParamN},
                {ParseState.OutOfRangeProxiedParamN, Result.EntryNumOutOfRangeErrorProxiedParamN},
                {ParseState.OutOfRangeEnumN, Result.EntryNumOutOfRangeErrorEnumN},
                {ParseState.OutOfRangeProxyEnumN, Result.EntryNumOutOfRangeErrorProxyEnumN},
                {ParseState.OutOfRangeProxiedEnumN, Result.EntryNumOutOfRangeErrorProxiedEnumN},
                {ParseState.OutOfRangeFixedN, Result.EntryNumOutOfRangeErrorFixedN},
                {ParseState.OutOfRangeConstructedParamN, Result.EntryNumOutOfRangeErrorConstructedParamN},
                {ParseState.OutOfRangeProxyConstructedParamN, Result.EntryNumOutOfRangeErrorProxyConstructedParamN},
                {ParseState.OutOfRangeProxiedConstructedParamN, Result.EntryNumOutOfRangeErrorProxiedConstructedParamN},
                {ParseState.OutOfRangeRangesN, Result.EntryNumOutOfRangeErrorRangesN},
                {ParseState.OutOfRangeProxyRangesN, Result.EntryNumOutOfRangeErrorProxyRangesN},
                {ParseState.OutOfRangeProxiedRangesN, Result.EntryNumOutOfRangeErrorProxiedRangesN},
                {ParseState.OutOfRangeGroupN, Result.EntryNumOutOfRangeErrorGroupN},
                {ParseState.OutOfRangeTSpecN, Result.EntryNumOutOfRangeErrorTSpecN},
                {ParseState.OutOfRangeConnectionN, Result.EntryNumOutOfRangeErrorConnectionN},
                {ParseState.OutOfRangeProxyConnectN, Result.EntryNumOutOfRangeErrorProxyConnectN},
                {ParseState.OutOfRangeProxiedConnectN, Result.EntryNumOutOfRangeErrorProxiedConnectN},
                {ParseState.OutOfRangeRackN, Result.EntryNumOutOfRangeErrorRackN},
                {ParseState.OutOfRangeClassN, Result.EntryNumOutOfRangeErrorClassN},
                {ParseState.OutOfRangeAssemN, Result.EntryNumOutOfRangeErrorAssemN},
                {ParseState.OutOfRangeAssemExaN, Result.EntryNumOutOfRangeErrorAssemExaN},
                {ParseState.SystemError, Result.SystemError},
            };
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~EDSFileManager()
        {
            // Passes false so that the managed collections, which may already be finalized, are
            // left alone.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Runs the full cleanup. The finalizer call is then suppressed because nothing is left
            // for it to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="isDisposing">
        /// デストラクタから呼び出される場合、falseを指定してください。
        /// </param>
        protected virtual void Dispose(bool isDisposing)
        {
            // Makes repeated Dispose calls harmless. After a full dispose the fields are null, so
            // public methods that reach them throw inside their own try blocks and return
            // SystemError.
            if (m_disposed)
            {
                return;
            }

            // Runs only for an explicit Dispose(). Both the registered DeviceInfo objects and the
            // cached parsers are disposed here.
            if (isDisposing)
            {
                // マネージ リソースの解放

                m_parserCacheList = null;

                // Disposes each registered DeviceInfo, including any instance a caller still holds
                // from GetDeviceInfoList or GetDeviceInfo.
                foreach (KeyValuePair<DeviceInfo, string> data in m_deviceInfoDictionary)
                {
                    DeviceInfo deviceInfo = data.Key;
                    deviceInfo.Dispose();
                }

                m_deviceInfoDictionary = null;

                // Cached parsers belong to the manager. Any parser handed out by GetEDSFileParser
                // becomes disposed here.
                foreach (KeyValuePair<DeviceInfo, EDSFileParser> data in m_parserCacheDictionary)
                {
                    EDSFileParser parse = data.Value;
                    parse.Dispose();
                }

                m_parserCacheDictionary = null;

                m_directory = null;
            }

            m_disposed = true;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 登録機器情報リストを読み出します。
        /// </summary>
        /// <returns>処理結果</returns>
        public Result LoadDeviceInfoList()
        {
            // Records how far the load got so the catch block can choose the error. At 0 (clearing
            // or checking the path) an exception gives SystemError, at 1 (creating the directory)
            // it gives ManagedDirectoryError, and at 2 (reading eds.xml) it gives
            // ManagedFileReadError.
            int state = 0;
            try
            {
                // Clears all three collections before any check, so every failed load leaves the
                // manager empty or only partly filled. The cached parsers are dropped here without
                // being disposed.
                m_deviceInfoDictionary.Clear();
                m_parserCacheDictionary.Clear();
                m_parserCacheList.Clear();

                // A null or empty directory fails at once, before any file system call.
                if (string.IsNullOrEmpty(m_directory))
                {
                    return Result.ManagedDirectoryError;
                }

                // フォルダの最大長さ(235 = 259(最大ファイルパス) - {他のファイル名(12)+5(extention)+フォルダを挟む文字数(2)} )を超えた場合エラーを返す
                if (MaxManagedDirectoryPath < m_directory.Length)
                {
                    return Result.ManagedDirectoryError;
                }

                // ディレクトリがなければ作る.
                state = 1;
                // A directory that cannot be created (bad path, no permission) throws while state
                // is 1.
                if (!Directory.Exists(m_directory)) 
                {
                    Directory.CreateDirectory(m_directory);
                }

                // From here on, any exception is reported as a failure to read the index file.
                state = 2;

                // A missing eds.xml is not an error. The manager stays empty and Success is
                // returned, as on a first run.
                string manageFile = Path.Combine(m_directory, ManageFileName);
                if (File.Exists(manageFile) == true)
                {
                    // Deserializes the whole list at once. The element layout must therefore match
                    // what SaveDeviceInfoList writes with the same serializer type.
                    XmlSerializer reader = new XmlSerializer(typeof(List<DeviceInfo>));

                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Makes the reader reject characters that are not legal in XML.
                    settings.CheckCharacters = true;

                    // The schema is read from an embedded resource, so it must be built into this
                    // assembly under exactly that resource name.
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(EDSFileManager.XsdFile))
                    {
                        var schema = XmlSchema.Read(stream, null);
                        settings.Schemas.Add(schema);
                        // With schema validation on and no validation handler attached, a schema
                        // violation throws, and the load returns ManagedFileReadError.
                        settings.ValidationType = ValidationType.Schema;

                        using (XmlReader xr = XmlReader.Create(manageFile, settings))
                        {
                            // The reader validates while the serializer consumes it, so an invalid
                            // document never produces a partial list.
                            List<DeviceInfo> deviceInfoList = (List<DeviceInfo>)reader.Deserialize(xr);
                            foreach (DeviceInfo deviceInfo in deviceInfoList)
                            {
                                // Only the bare FileName is stored in eds.xml; the full path is
                                // rebuilt from the current directory. If Add throws for a key the
                                // dictionary treats as already present, entries added so far stay
                                // and ManagedFileReadError is returned.
                                m_deviceInfoDictionary.Add(deviceInfo, Path.Combine(m_directory, deviceInfo.FileName));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Turns the last stage reached into a specific error code.
                switch (state)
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
        /// 登録機器情報リストを取得します。
        /// </summary>
        /// <param name="deviceInfoList">登録機器情報リスト</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfoList(out List<DeviceInfo> deviceInfoList)
        {
            // The out list is null unless the copy succeeds.
            deviceInfoList = null;
            try
            {
                // Returns a new list of the keys. Adding to or removing from it does not change
                // the registry, but the DeviceInfo objects are the registry's own instances.
                deviceInfoList = new List<DeviceInfo>(m_deviceInfoDictionary.Keys);
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// (VendCode, ProdType, ProdCode, MajRev) に一致する登録機器情報を取得します。
        /// </summary>
        /// <param name="vendCode">ベンダコード</param>
        /// <param name="prodType">製品タイプ</param>
        /// <param name="prodCode">製品コード</param>
        /// <param name="majRev">メジャーリビジョン</param>
        /// <param name="deviceInfo">登録機器情報</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfo(UInt16 vendCode, UInt16 prodType, UInt16 prodCode, byte majRev, out DeviceInfo deviceInfo)
        {
            // Matches on all four identity fields, the same ones IsSameDeviceInfo compares.
            deviceInfo = null;

            try
            {
                // When nothing matches, FirstOrDefault yields null and the method still returns
                // Success, so callers must check deviceInfo for null.
                deviceInfo = m_deviceInfoDictionary.Keys.FirstOrDefault(cData =>
                    cData.VendCode == vendCode && cData.ProdType == prodType && cData.ProdCode == prodCode && cData.MajRev == majRev);
            }
            catch
            {
                deviceInfo = null;
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// 登録機器情報に対応するEDSファイル解析情報を取得します。
        /// </summary>
        /// <param name="deviceInfo">登録機器情報</param>
        /// <param name="edsFileParser">EDSファイル解析情報</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        public Result GetEDSFileParser(DeviceInfo deviceInfo, out EDSFileParser edsFileParser)
        {
            // The out value is set only on the success path. Every error return leaves it null.
            edsFileParser = null;

            try
            {
                EDSFileParser parser = null;
                // On a cache hit, the entry is moved to the end of m_parserCacheList, which
                // CachingParser treats as most recently used. The list's front is the next to be
                // evicted.
                if (m_parserCacheDictionary.TryGetValue(deviceInfo, out parser) == true)
                {
                    // 最近使用した情報としてリストの末尾に積む
                    m_parserCacheList.Remove(deviceInfo);
                    m_parserCacheList.Add(deviceInfo);
                }
                else
                {
                    string edsFilePath = null;
                    // A device not present in the registry cannot be parsed and gives SystemError.
                    // A null deviceInfo throws in TryGetValue and also ends as SystemError.
                    if (m_deviceInfoDictionary.TryGetValue(deviceInfo, out edsFilePath) == false)
                    {
                        return Result.SystemError;
                    }

                    // On a miss, the file is parsed again from the registered path. A parse error
                    // is returned as its mapped Result, and nothing is cached.
                    parser = new EDSFileParser(edsFilePath);
                    ParseState parserState = parser.Parse();
                    Result result = Result.Success;
                    if (m_convertCodeFromParser.TryGetValue(parserState, out result) == false)
                    {
                        return Result.SystemError;
                    }

                    if (result != Result.Success)
                    {
                        return result;
                    }

                    // May evict and dispose the least recently used parser to stay within
                    // MaxCacheCount.
                    result = CachingParser(deviceInfo, parser);
                    if (result != Result.Success)
                    {
                        return result;
                    }
                }

                // The parser stays owned by the cache. A later eviction, ClearRegistedDeviceInfo
                // or Dispose can dispose it, so callers should not keep it across other calls on
                // this manager.
                edsFileParser = parser;
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// EDSファイルを登録チェックを行います。
        /// </summary>
        /// <param name="edsFilePath">EDSファイルパス</param>
        /// <param name="registration">チェック結果</param>
        /// <returns>処理結果</returns>
        public Result CheckRegistered(string edsFilePath, out Registration registration)
        {
            // Runs the same parse-and-compare as Register but drops the parser. Callers only get
            // the registration verdict.
            EDSFileParser parser = null;
            return this.CheckRegistered(edsFilePath, out registration, out parser);
        }

        /// <summary>
        /// EDSファイルを登録を行います。
        /// </summary>
        /// <param name="edsFilePath">EDSファイルパス</param>
        /// <param name="cDevice">機器情報</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public Result Register(string edsFilePath, out DeviceInfo cDevice)
        {
            // Steps run in order: parse and classify, build the DeviceInfo, drop any entry with
            // the same four IDs, copy the file, place an icon, add to the registry, save eds.xml,
            // then cache the parser. The first failure stops the sequence and returns its code.
            cDevice = null;

            try
            {
                Result resultCode = Result.SystemError;

                EDSFileParser parser = null;
                Registration registration = Registration.NoRegistration;
                // Parses the file once; the resulting parser is reused for DeviceInfo creation,
                // icon lookup and caching.
                resultCode = this.CheckRegistered(edsFilePath, out registration, out parser);
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }

                // Builds the DeviceInfo and its destination FileName from the parsed device
                // section.
                resultCode = CreateDeviceInfo(parser, out cDevice);
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }

                // Guards against a null device even after a Success result; that case becomes
                // SystemError.
                if (cDevice == null)
                {
                    return Result.SystemError;
                }

                // 古い情報を削除
                if (Registration.Overwrite == registration)
                {
                    // Overwrite means an entry with the same VendCode, ProdType, ProdCode and
                    // MajRev exists. Removing it first keeps the later Add and CachingParser calls
                    // from colliding with the old key.
                    this.ClearRegistedDeviceInfo(cDevice);
                }

                // The destination name depends only on the four identity values. Re-registering
                // the same revision therefore targets the same file.
                string destFilePath = Path.Combine(m_directory, cDevice.FileName);

                try
                {
                    // ファイルをコピー
                    File.Copy(edsFilePath, destFilePath, true);
                    // Clears attributes such as read-only that may come with the copy, so later
                    // overwrites and deletes of this file can succeed.
                    File.SetAttributes(destFilePath, FileAttributes.Normal);
                }
                catch (Exception)
                {
                    // Any copy failure, such as a missing source or a locked destination, is
                    // reported as EDSFileReadError.
                    return Result.EDSFileReadError;
                }

                string toIconFilePath = null;
                // An icon is optional; registration continues when none is placed. IconContents
                // keeps only the icon's file name, which sits beside the EDS copy.
                if (ReplaceIconFile(parser, edsFilePath, destFilePath, out toIconFilePath) == true)
                {
                    cDevice.IconContents = Path.GetFileName(toIconFilePath);
                }

                // 管理情報に追加
                m_deviceInfoDictionary.Add(cDevice, destFilePath);
                // Persists the registry, now including the new device, to eds.xml.
                resultCode = this.SaveDeviceInfoList();
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }

                // Caches the parser from the check, so the next GetEDSFileParser call for this
                // device needs no reparse.
                resultCode = this.CachingParser(cDevice, parser);
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        // -------------------------------------------------------------------------------
        // ! @details  EDS-parserの XmlIconデータもしくは、Icon指定のファイルが存在すれば
        //             配置する
        // -------------------------------------------------------------------------------
        private bool ReplaceIconFile(EDSFileParser edsFileParser, string fromEdsFilePath, string toEdsFilePath, out string toIconFilePath)
        {
            // Places a .ico beside the destination EDS file, named like it with the extension
            // swapped. For example, dir\0001000C00A102.eds gives dir\0001000C00A102.ico. An icon
            // embedded as Base64 in the device section wins. Otherwise the Icon entry is resolved
            // against the source EDS file's folder. The method returns true only when a file was
            // written; any exception gives false.
            toIconFilePath = null;
            bool isReplaced = false;

            try
            {
                string checkedToIconFilePath = System.IO.Path.ChangeExtension(toEdsFilePath, IconExtension);
                // Removes an icon left by an earlier registration first, so a file without an icon
                // does not inherit the old one. File.Delete does not throw when the file is
                // absent.
                System.IO.File.Delete(checkedToIconFilePath);

                // XmlIconから設定
                DeviceSection deviceSection = edsFileParser.DeviceSection;
                string xmlIconBase64Value = null;
                if (deviceSection.IconContents != null)
                {
                    xmlIconBase64Value = deviceSection.IconContents.Field.Value;
                }

                // Invalid Base64 or a write error makes CreateIconFileFromBase64 fail. That leaves
                // isReplaced false and falls through to the Icon-path attempt.
                if (string.IsNullOrEmpty(xmlIconBase64Value) == false)
                {
                    if (CreateIconFileFromBase64(checkedToIconFilePath, xmlIconBase64Value) == Result.Success)
                    {
                        toIconFilePath = checkedToIconFilePath;
                        isReplaced = true;
                    }
                }

                // xmlがなければ設定なしなので指定アイコンからのコピーを試みる
                if (isReplaced == false)
                {
                    string iconRelativePath = null;
                    if (deviceSection.Icon != null)
                    {
                        iconRelativePath = deviceSection.Icon.Field.Value;
                    }

                    if (string.IsNullOrEmpty(iconRelativePath) == false)
                    {
                        // Path.Combine returns iconRelativePath unchanged if it is already rooted,
                        // so an absolute Icon value is used as given.
                        string iconSearchPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fromEdsFilePath), iconRelativePath);
                        string extension = System.IO.Path.GetExtension(iconSearchPath);
                        // 指定のアイコンファイルがあればコピー
                        if (System.IO.File.Exists(iconSearchPath) && IconExtension.Equals(extension, StringComparison.OrdinalIgnoreCase))
                        {
                            System.IO.File.Copy(iconSearchPath, checkedToIconFilePath, true);
                            toIconFilePath = checkedToIconFilePath;
                            isReplaced = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return isReplaced;
        }
        /// <summary>
        /// EDSファイルを登録解除を行います。
        /// </summary>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        public Result Unregister(DeviceInfo deviceInfo)
        {
            // Updates the index before deleting any file, so a failed save leaves both the files
            // and the entry in place.
            Result resultCode = Result.SystemError;

            try
            {
                string destFilePath = null;
                // An unregistered or unknown device returns EDSFileNotExistError without changing
                // anything.
                if (m_deviceInfoDictionary.TryGetValue(deviceInfo, out destFilePath) == false)
                {
                    return Result.EDSFileNotExistError;
                }

                // Derives the icon path the same way ReplaceIconFile does, so the icon placed at
                // registration is found again.
                string relatedIconPath = System.IO.Path.ChangeExtension(destFilePath, IconExtension);

                // Drops the device from both cache structures together to keep the dictionary and
                // the LRU list in step.
                if (m_parserCacheDictionary.ContainsKey(deviceInfo))
                {
                    m_parserCacheDictionary.Remove(deviceInfo);
                    m_parserCacheList.Remove(deviceInfo);
                }

                m_deviceInfoDictionary.Remove(deviceInfo);

                resultCode = this.SaveDeviceInfoList();
                if (resultCode != Result.Success)
                {
                    // Restores the entry when the save fails. The path is rebuilt from the
                    // directory and FileName, matching how LoadDeviceInfoList builds it.
                    m_deviceInfoDictionary.Add(deviceInfo, Path.Combine(m_directory, deviceInfo.FileName));
                    return resultCode;
                }

                // Runs only after eds.xml no longer lists the device. A missing icon file is not
                // an error, but a delete failure here returns SystemError even though the index is
                // already updated.
                System.IO.File.Delete(destFilePath);
                System.IO.File.Delete(relatedIconPath);
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }
        #endregion

        #region プライベート
        /// <summary>
        /// EDSファイルを登録チェックを行います。
        /// </summary>
        /// <param name="edsFilePath">EDSファイルパス</param>
        /// <param name="registration">チェック結果</param>
        /// <param name="edsFileParser">EDSファイルパーサのインスタンス</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        private Result CheckRegistered(string edsFilePath, out Registration registration, out EDSFileParser edsFileParser)
        {
            // Parses the candidate file and compares its VendCode, ProdType and ProdCode against
            // every registered device. It yields only NoRegistration, Overwrite or
            // MajorRevisionDifference. The parser is handed back only on Success; Register then
            // takes ownership of it.
            registration = Registration.NoRegistration;
            edsFileParser = null;
            try
            {
                EDSFileParser parser = new EDSFileParser(edsFilePath);

                ParseState parserState = parser.Parse();
                Result result = Result.Success;
                // Any parse failure returns the mapped Result. registration stays NoRegistration
                // and no parser is returned.
                if (m_convertCodeFromParser.TryGetValue(parserState, out result) == false)
                {
                    return Result.SystemError;
                }

                if (result != Result.Success)
                {
                    return result;
                }

                DeviceSection deviceSection = parser.DeviceSection;
                UInt16 vendCode = deviceSection.VendCode.Field.Value;
                UInt16 prodType = deviceSection.ProdType.Field.Value;
                UInt16 prodCode = deviceSection.ProdCode.Field.Value;
                byte majRev = deviceSection.MajRev.Field.Value;
                List<string> results = new List<string>();
                // Collects the major revisions of all registered devices sharing the three product
                // IDs, so several revisions of one product can be registered side by side.
                foreach (DeviceInfo cData in m_deviceInfoDictionary.Keys)
                {
                    if (cData.VendCode == vendCode &&
                        cData.ProdType == prodType &&
                        cData.ProdCode == prodCode)
                    {
                        // Join receives a single value here, so the string is just the revision
                        // number; for example, a MajRev of 3 gives "3". The same formatting on the
                        // candidate makes Contains an exact revision match.
                        results.Add(string.Join(",", cData.MajRev));
                    }
                }

                // Example: with revisions 1 and 2 of a product registered, a candidate at revision
                // 2 gives Overwrite and one at revision 3 gives MajorRevisionDifference. With no
                // revision registered, the result is NoRegistration.
                if (results.Count == 0)
                {
                    registration = Registration.NoRegistration;
                }
                else if (results.Contains(string.Join(",", majRev)))
                {
                    registration = Registration.Overwrite;
                }
                else
                {
                    registration = Registration.MajorRevisionDifference;
                }

                edsFileParser = parser;
            }
            catch (Exception)
            {
                // Resets the verdict so a failure never reports a registration state.
                registration = Registration.NoRegistration;
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// 登録機器情報リストを書き込みます。
        /// </summary>
        /// <returns>処理結果</returns>
        private Result SaveDeviceInfoList()
        {
            // Rewrites eds.xml completely from a snapshot of the in-memory registry, with no
            // appending. LoadDeviceInfoList validates this file against the schema, so what is
            // written here must satisfy that schema to be reloadable.
            try
            {
                List<DeviceInfo> deviceInfolist = null;
                // A snapshot failure returns its own code, SystemError, rather than
                // ManagedFileWriteError.
                Result resultCode = this.GetDeviceInfoList(out deviceInfolist);
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }

                XmlSerializer writer = new XmlSerializer(typeof(List<DeviceInfo>));
                using (StreamWriter file = new StreamWriter(Path.Combine(m_directory, ManageFileName), false))
                {
                    writer.Serialize(file, deviceInfolist);
                }
            }
            catch (Exception)
            {
                // Serialization or file access failures, such as a read-only eds.xml, are reported
                // as ManagedFileWriteError.
                return Result.ManagedFileWriteError;
            }

            return Result.Success;
        }

        /// <summary>
        /// EDSファイル解析情報キャッシュに登録機器情報と解析情報を追加します。
        /// </summary>
        /// <param name="deviceInfo">登録機器情報</param>
        /// <param name="edsFileParser">EDSファイル解析情報</param>
        /// <returns>処理結果</returns>
        private Result CachingParser(DeviceInfo deviceInfo, EDSFileParser edsFileParser)
        {
            // Keeps m_parserCacheDictionary and m_parserCacheList in step. The list holds the keys
            // from least to most recently used.
            try
            {
                // A device already cached is rejected with SystemError, and the given parser is
                // not stored.
                if (m_parserCacheDictionary.ContainsKey(deviceInfo))
                {
                    return Result.SystemError;
                }

                // At the limit, the front entry, the least recently used, is removed and its
                // parser disposed before adding. Example: with A through J cached, adding K evicts
                // A and leaves B through K.
                if (m_parserCacheList.Count >= EDSFileManager.MaxCacheCount)
                {
                    DeviceInfo deviceInfoFirst = m_parserCacheList[0];
                    EDSFileParser parse = null;
                    m_parserCacheDictionary.TryGetValue(deviceInfoFirst, out parse);
                    m_parserCacheDictionary.Remove(deviceInfoFirst);
                    m_parserCacheList.Remove(deviceInfoFirst);
                    if (parse != null)
                    {
                        parse.Dispose();
                    }
                }

                m_parserCacheDictionary.Add(deviceInfo, edsFileParser);
                m_parserCacheList.Add(deviceInfo);
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// EDSファイル解析情報を元に機器情報を作成します。
        /// </summary>
        /// <param name="parser">EDSファイル解析情報</param>
        /// <param name="deviceInfo">機器情報</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        private Result CreateDeviceInfo(EDSFileParser parser, out DeviceInfo deviceInfo)
        {
            // Copies the device identity, names and revisions from the parsed device section.
            // Catalog and ExcludeFromAdapterRackConnection are set only when the EDS file has
            // them. deviceInfo is assigned only after every step succeeds, so any failure leaves
            // it null.
            deviceInfo = null;

            try
            {
                DeviceInfo cDevice = new DeviceInfo();
                DeviceSection deviceSection = parser.DeviceSection;
                cDevice.VendCode = deviceSection.VendCode.Field.Value;
                cDevice.VendName = deviceSection.VendName.Field.Value;
                cDevice.ProdType = deviceSection.ProdType.Field.Value;
                cDevice.ProdTypeStr = deviceSection.ProdTypeStr.Field.Value;
                cDevice.ProdCode = deviceSection.ProdCode.Field.Value;
                cDevice.ProdName = deviceSection.ProdName.Field.StringValue;
                cDevice.MajRev = deviceSection.MajRev.Field.Value;
                cDevice.MinRev = deviceSection.MinRev.Field.Value;
                if (deviceSection.Catalog != null)
                {
                    cDevice.Catalog = deviceSection.Catalog.Field.StringValue;
                }

                if (deviceSection.ExcludeFromAdapterRackConnection != null)
                {
                    cDevice.ExcludeFromAdapterRackConnection = deviceSection.ExcludeFromAdapterRackConnection.Field.Value;
                }

                // Splits the file revision on '.', for example "1.2" into FileMajRev 1 and
                // FileMinRev 2; "3" sets only FileMajRev. A part that is not a number from 0 to
                // 255 makes Convert.ToByte throw, which ends as SystemError.
                string[] revision = parser.FileSection.Revision.Field.Value.Split(DotString);
                // Split always yields at least one element, so this branch always runs.
                if (revision.Length >= 1)
                {
                    cDevice.FileMajRev = Convert.ToByte(revision[0], CultureInfo.InvariantCulture);
                }

                if (revision.Length > 1)
                {
                    cDevice.FileMinRev = Convert.ToByte(revision[1], CultureInfo.InvariantCulture);
                }

                bool isSupessedEhterNetIpClass = false;
                // Without a classification section, EtherNet/IP support is taken as false. A
                // lookup that does not return Success becomes SystemError.
                if (parser.DeviceClassificationSection != null)
                {
                    ParseState parserStatus = parser.DeviceClassificationSection.IsSupportedClass(DeviceClassificationSection.PublicClassification.EhterNetIP, out isSupessedEhterNetIpClass);
                    if (parserStatus != ParseState.Success)
                    {
                        return Result.SystemError;
                    }
                }

                cDevice.IsEtherNetIPClassSupported = isSupessedEhterNetIpClass;
                // Records whether a modular section exists.
                cDevice.ModularSectionIsExists = (parser.ModularSection != null);

                string fileName = null;
                // The stored name ties the copied file to the four identity values.
                Result resultCode = this.CreateEDSFileName(cDevice, out fileName);
                if (resultCode != Result.Success)
                {
                    return resultCode;
                }

                cDevice.FileName = fileName;
                ModularSection modularSection = parser.ModularSection;

                // Both lists are always created, so devices without a modular section expose empty
                // lists rather than null.
                cDevice.RackEntryList = new List<RackEntryElem>();
                cDevice.SlotDisplayRuleList = new List<SlotDisplayRule>();
                if (modularSection != null)
                {
                    // Fills width, slot and rack data into the new DeviceInfo from the modular
                    // section.
                    Result result = this.SetModulerSectionOption(modularSection, ref cDevice);
                    if (result != Result.Success)
                    {
                        return resultCode;
                    }
                }

                deviceInfo = cDevice;
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// EDSファイル名を作成します。
        /// </summary>
        /// <param name="deviceInfo">登録機器情報</param>
        /// <param name="edsFileName">EDSファイル名</param>
        /// <returns>処理結果</returns>
        private Result CreateEDSFileName(DeviceInfo deviceInfo, out string edsFileName)
        {
            // Builds the file name from zero-padded upper-case hex identity fields. Example:
            // VendCode 1, ProdType 12, ProdCode 161 and MajRev 2 give "0001000C00A102.eds".
            edsFileName = null;

            try
            {
                string fileName =
                    deviceInfo.VendCode.ToString("X4", CultureInfo.InvariantCulture) +
                    deviceInfo.ProdType.ToString("X4", CultureInfo.InvariantCulture) +
                    deviceInfo.ProdCode.ToString("X4", CultureInfo.InvariantCulture) +
                    deviceInfo.MajRev.ToString("X2", CultureInfo.InvariantCulture) +
                    EDSExtension;

                edsFileName = fileName;
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// モジュラーセクション情報を機器情報にセットします。
        /// </summary>
        /// <param name="modularSection">モジュラーセクション値</param>
        /// <param name="device">機器情報</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        private Result SetModulerSectionOption(ModularSection modularSection, ref DeviceInfo device)
        {
            // A null section or device returns SystemError without changing anything.
            if (modularSection == null || device == null)
            {
                return Result.SystemError;
            }

            try
            {
                // Width is optional; ConnectedSlotNo is copied only when present under it.
                if (modularSection.Width != null)
                {
                    device.Width = modularSection.Width.SlotCount.Value;
                    if (modularSection.Width.ConnectedSlotNo != null)
                    {
                        device.ConnectedSlotNo = modularSection.Width.ConnectedSlotNo.Value;
                    }
                }

                if (modularSection.DefineSlotsInRack != null)
                {
                    device.DefineSlotsInRack = modularSection.DefineSlotsInRack.Field.Value;
                }

                if (modularSection.RackList != null)
                {
                    // Copies each rack entry's identity, revisions and legal slot numbers into a
                    // plain RackEntryElem stored on the device.
                    foreach (RackEntry data in modularSection.RackList)
                    {
                        RackEntryElem data2 = new RackEntryElem();
                        data2.VendorID = data.VendorID.Value;
                        data2.ProductType = data.ProductType.Value;
                        data2.ProductCode = data.ProductCode.Value;
                        data2.MajorRevision = data.MajorRevision.Value;
                        data2.MinorRevision = data.MinorRevision.Value;
                        foreach (UINTField _field in data.LegalSlotList)
                        {
                            data2.LegalSlot.Add(_field.Value);
                        }

                        device.RackEntryList.Add(data2);
                    }
                }

                if (modularSection.SlotDisplayRule != null)
                {
                    // If the field value is not a ParamEntry, the as-cast yields null and the next
                    // line throws, which ends as SystemError.
                    ParamEntry _paramEntryValue = modularSection.SlotDisplayRule.Field.Value as ParamEntry;
                    if (_paramEntryValue.EnumEntryRef != null)
                    {
                        // Each enum item pairs a display string with a slot number. The UDINT
                        // value is narrowed to UInt16 for the slot; for example, 3 stays 3.
                        foreach (KeyValuePair<STRINGField, UDINTField> data in _paramEntryValue.EnumEntryRef.ItemDictionary)
                        {
                            SlotDisplayRule data2 = new SlotDisplayRule();
                            data2.Display = data.Key.StringValue;
                            data2.Slot = (UInt16)data.Value.Value;
                            device.SlotDisplayRuleList.Add(data2);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// Base64文字列からアイコンファイルを作成する
        /// </summary>
        /// <param name="iconFileName">アイコンファイル名</param>
        /// <param name="base64IconData">Base64文字列　アイコンファイルデータ</param>
        /// <returns>処理結果</returns>
        private Result CreateIconFileFromBase64(string iconFileName, string base64IconData)
        {
            // Writes the decoded bytes as a new file. An empty string gives SystemError, invalid
            // Base64 throws a FormatException, and both end as SystemError.
            try
            {
                if (string.IsNullOrEmpty(base64IconData))
                {
                    return Result.SystemError;
                }

                byte[] iconData = Convert.FromBase64String(base64IconData);

                // FileMode.Create replaces any existing file of that name.
                using (FileStream iconFileStream = new FileStream(iconFileName, FileMode.Create, FileAccess.Write))
                {
                    iconFileStream.Write(iconData, 0, iconData.Length);
                }
            }
            catch (Exception)
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// 機器情報と同一の(VendCode, ProdType, ProdCode)を持つ登録機器情報の数を取得します。
        /// </summary>
        /// <param name="deviceInfo">機器情報（比較するID情報が含まれる情報）</param>
        /// <param name="count">機器情報ファイルの数</param>
        /// <returns>処理結果</returns>
        public Result GetTargetDeviceCount(DeviceInfo deviceInfo, out int count)
        {
            // Counts registered devices sharing VendCode, ProdType and ProdCode with any MajRev.
            // With revisions 1 and 2 registered, the count is 2. An empty registry gives 0 even
            // for a null deviceInfo; a non-empty one then throws and returns SystemError.
            count = 0;

            try
            {
                count = m_deviceInfoDictionary.Count(s =>
                s.Key.VendCode == deviceInfo.VendCode &&
                s.Key.ProdType == deviceInfo.ProdType &&
                s.Key.ProdCode == deviceInfo.ProdCode);
            }
            catch
            {
                return Result.SystemError;
            }

            return Result.Success;
        }

        /// <summary>
        /// 解析情報キャッシュおよび管理情報から同一の機器情報を削除します。
        /// </summary>
        /// <param name="deviceInfo">削除する機器情報</param>
        private void ClearRegistedDeviceInfo(DeviceInfo deviceInfo)
        {
            // Removes the first entry matching the four identity values from the cache and then
            // from the registry, disposing the parser and the old DeviceInfo. Any exception is
            // swallowed, so a caller cannot tell whether anything was removed.
            try
            {
                foreach (var deviceInfoCache in m_parserCacheDictionary.Keys)
                {
                    if (EDSFileManager.IsSameDeviceInfo(deviceInfo, deviceInfoCache))
                    {
                        var parser = m_parserCacheDictionary[deviceInfoCache];
                        m_parserCacheDictionary.Remove(deviceInfoCache);
                        m_parserCacheList.Remove(deviceInfoCache);
                        if (parser != null)
                        {
                            parser.Dispose();
                        }

                        // Leaving the loop right after Remove is needed, because continuing to
                        // enumerate a Dictionary's keys after modifying it throws.
                        break;
                    }
                }

                foreach (DeviceInfo deviceInfoKey in m_deviceInfoDictionary.Keys)
                {
                    if (EDSFileManager.IsSameDeviceInfo(deviceInfo, deviceInfoKey))
                    {
                        m_deviceInfoDictionary.Remove(deviceInfoKey);
                        if (deviceInfoKey != null)
                        {
                            // Disposes the removed DeviceInfo, including any instance a caller
                            // still holds from an earlier lookup.
                            deviceInfoKey.Dispose();
                        }

                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 2つのDeviceInfoが、VendCode, ProdType, ProdCode, MajorRevisionが同一であるかを判定します。
        /// </summary>
        /// <param name="src">DeviceInfo１</param>
        /// <param name="dst">DeviceInfo２</param>
        /// <returns>同一であるか</returns>
        public static bool IsSameDeviceInfo(DeviceInfo src, DeviceInfo dst)
        {
            // Two null arguments also give false, so a null never matches anything.
            if (src == null || dst == null)
            {
                return false;
            }

            bool isSame = false;
            if (src.VendCode == dst.VendCode &&
                src.ProdType == dst.ProdType &&
                src.ProdCode == dst.ProdCode &&
                src.MajRev == dst.MajRev)
            {
                isSame = true;
            }

            return isSame;
        }

        /// <summary>    
        /// (VendCode, ProdType, ProdCode) に一致する登録機器情報リストを取得します。バージョンは無視して取得する.
        /// </summary>
        /// <param name="usVendCode">ベンダーコード</param>
        /// <param name="usProdType">製品タイプ</param>
        /// <param name="usProdCode">製品コード</param>
        /// <param name="cDeviceList">登録機器情報リスト</param>
        /// <returns>処理結果</returns>
        public Result GetDeviceInfoListExceptVersion(UInt16 usVendCode, UInt16 usProdType, UInt16 usProdCode, out List<DeviceInfo> cDeviceList)
        {
            // When nothing matches, an empty list is returned with Success; null appears only on
            // an exception.
            cDeviceList = null;

            try
            {
                // Ignores MajRev, so every registered revision of the product is included, as
                // separate instances that are the registry's own.
                cDeviceList = m_deviceInfoDictionary.Keys.Where(k => (k.VendCode == usVendCode && k.ProdType == usProdType && k.ProdCode == usProdCode)).ToList();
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

    #region enum
    // 処理結果
    /// <summary>
    /// EDSファイル管理用の処理結果
    /// </summary>
    public enum Result : uint
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// ファイル存在エラー
        /// </summary>
        EDSFileExistError = 1,

        /// <summary>
        /// ファイル未存在エラー
        /// </summary>
        EDSFileNotExistError = 2,

        /// <summary>
        /// EDSファイル解析エラー
        /// </summary>
        EDSFileParseError = 3,

        /// <summary>
        /// EDSファイル読み込みエラー
        /// </summary>
        EDSFileReadError = 4,

        /// <summary>
        /// 管理ディレクトリエラー
        /// </summary>
        ManagedDirectoryError = 5,

        /// <summary>
        /// 管理ファイル読み込みエラー
        /// </summary>
        ManagedFileReadError = 6,

        /// <summary>
        /// 管理ファイル書き込みエラー
        /// </summary>
        ManagedFileWriteError = 7,

        /// <summary>
        /// Entry範囲外エラー
        /// </summary>
        EntryNumOutOfRangeError = 65536,

        /// <summary>
        /// Params.ParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorParamN = 65537,

        /// <summary>
        /// Params.ProxyParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxyParamN = 65538,

        /// <summary>
        /// Params.ProxiedParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxiedParamN = 65539,

        /// <summary>
        /// Enums.EnumN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorEnumN = 65540,

        /// <summary>
        /// Enums.ProxyEnumN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxyEnumN = 65541,

        /// <summary>
        /// Enums.ProxiedEnumN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxiedEnumN = 65542,

        /// <summary>
        /// ExtentParams.FixedN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorFixedN = 65543,

        /// <summary>
        /// ExtentParams.ConstructedParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorConstructedParamN = 65544,

        /// <summary>
        /// ExtentParams.ProxyConstructedParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxyConstructedParamN = 65545,

        /// <summary>
        /// ExtentParams.ProxiedConstructedParamN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxiedConstructedParamN = 65546,

        /// <summary>
        /// ExtentParams.RangesN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorRangesN = 65547,

        /// <summary>
        /// ExtentParams.ProxyRangesN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxyRangesN = 65548,

        /// <summary>
        /// ExtentParams.ProxiedRangesN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxiedRangesN = 65549,

        /// <summary>
        /// ExtentParams.GroupN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorGroupN = 65550,

        /// <summary>
        /// ExtentParams.TSpecN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorTSpecN = 65551,

        /// <summary>
        /// Connections.ConnectionN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorConnectionN = 65552,

        /// <summary>
        /// Connections.ProxyConnectN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxyConnectN = 65553,

        /// <summary>
        /// Connections.ProxiedConnectN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorProxiedConnectN = 65554,

        /// <summary>
        /// Modular.RackN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorRackN = 65555,

        /// <summary>
        /// Classifications.ClassN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorClassN = 65556,

        /// <summary>
        /// AssemblyData.AssemN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorAssemN = 65557,

        /// <summary>
        /// AssemblyData.AssemExaN.Entry 範囲外エラー
        /// </summary>
        EntryNumOutOfRangeErrorAssemExaN = 65558,

        /// <summary>
        /// システムエラー（Default）
        /// </summary>
        SystemError = 4294967295
    }

    /// <summary>
    /// 登録状態
    /// </summary>
    public enum Registration
    {
        /// <summary>
        /// 未登録
        /// </summary>
        NoRegistration = 0,

        /// <summary>
        /// リビジョン相違
        /// </summary>
        FileRevisionDifference,

        /// <summary>
        /// メジャーリビジョン相違
        /// </summary>
        MajorRevisionDifference,

        /// <summary>
        /// マイナーリビジョン相違
        /// </summary>
        MinorRevisionDifference,

        /// <summary>
        /// 上書き
        /// </summary>
        Overwrite
    }
    #endregion
}
#pragma warning restore 1591
