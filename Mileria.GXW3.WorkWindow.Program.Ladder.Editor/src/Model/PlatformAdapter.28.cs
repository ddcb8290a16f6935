/*
 * Caches device comments for the ladder editor, and reads and writes editor option values stored
 * in the project entity tree. DeviceCommentTransaction fills a cache keyed by device string,
 * either in batches per POU through Commit or one device at a time through GetSingleDeviceComment,
 * and hands each comment and type to the registered handlers. Each cache entry also stores a
 * device string rebuilt by the device analyzer, so ClearCommentCasheByDevice can drop every entry
 * that rebuilds to the same string. OptionBase and its subclasses bind in their constructors to
 * one child of the first option folder under a named root. They expose typed settings that fall
 * back to fixed defaults when the element or key cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using PFL_DeviceCommentData = Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment.DeviceCommentData;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// ラダーエディタはPlatformというインフラ共通的な機能を提供するAdapterクラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region メンバ関数
        #region 機能共通
        #region トランザクション関連

        #region デバイスコメント
        internal partial class DeviceCommentTransaction
        {
            /// <summary>
            /// Callback type stored per device string in m_device; Commit calls each one with the
            /// comment text and its type code once the comment is known.
            /// </summary>
            internal delegate void DeviceCommentSetEventHandler(string comment, uint type);

            /// <summary>
            /// 一括取得した用コメントを使用してコメント更新を行う
            /// </summary>
            internal void Commit()
            {
                // Each entry pairs a POU id, used as the controller query key, with a map from
                // device string to the handlers waiting for that device; every POU uses the one
                // shared cache.
                foreach (var pouId in m_device)
                {
                    // queryData collects only the devices missing from the cache, which are sent
                    // to the controller; comment collects every device of the POU, so handlers
                    // also fire for devices that were already cached.
                    List<PFL_DeviceCommentData> queryData = new List<PFL_DeviceCommentData>();
                    List<PFL_DeviceCommentData> comment = new List<PFL_DeviceCommentData>();

                    foreach (var dict in pouId.Value)
                    {
                        // One request object is built per device string, and only its DeviceString
                        // is set here; the controller fills in the comment and type for the
                        // entries that are queried.
                        var pflData = new PFL_DeviceCommentData();
                        pflData.DeviceString = dict.Key;
                        comment.Add(pflData);

                        // The cache key is the device string alone, with no POU id, so a device
                        // cached while handling an earlier POU (or by GetSingleDeviceComment) is
                        // not queried again and reuses that comment.
                        if (!m_CommentCashe.ContainsKey(dict.Key))
                        {
                            queryData.Add(pflData);
                        }
                    }

                    // When every device of this POU is already cached, the controller is not
                    // called at all, so a missing controller only matters when there are misses.
                    if (queryData.Count() != 0)
                    {
                        if (m_CmntRefController == null)
                        {
                            // This leaves Commit entirely, not just this POU: no handlers run for
                            // this POU or for any later POU, and none of their misses are cached.
                            return;
                        }
                        // Single batched lookup for all misses of this POU; the loop below reads
                        // DeviceComment and Type back from the same entries after the call.
                        m_CmntRefController.GetDeviceComment(pouId.Key, queryData);

                        // Add requires each key to be absent, which the containment check above
                        // ensures as long as the device strings within one POU are distinct.
                        foreach (var get in queryData)
                        {
                            // 取得したデバイスコメントを紐付けてキャッシュに登録
                            m_CommentCashe.Add(
                                get.DeviceString,
                                Tuple.Create(get.DeviceComment, get.Type, GetDeviceByDeciveString(get.DeviceString)));
                        }
                    }

                    // 一括取得したコメントを使用
                    foreach (var get in comment)
                    {
                        // A device whose cache lookup fails gets no callback at all rather than an
                        // empty comment.
                        Tuple<string, uint, string> tuple = null;
                        if (m_CommentCashe.TryGetValue(get.DeviceString, out tuple))
                        {
                            List<DeviceCommentSetEventHandler> handlers = null;
                            // Handlers are looked up again by device string in this POU's own map,
                            // so handlers registered under another POU for the same device are not
                            // called here.
                            if (pouId.Value.TryGetValue(get.DeviceString, out handlers))
                            {
                                foreach (DeviceCommentSetEventHandler handler in handlers)
                                {
                                    // Handlers run in list order with the comment and type code;
                                    // the rebuilt device string kept in the cache is not passed
                                    // on.
                                    handler(tuple.Item1, tuple.Item2);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// コメントキャッシュをクリアする。
            /// </summary>
            internal void ClearCommentCashe()
            {
                // After this, the next Commit or GetSingleDeviceComment asks the controller again
                // for every device.
                m_CommentCashe.Clear();
            }

            /// <summary>
            /// 単体デバイスのコメントキャッシュをクリアする。
            /// </summary>
            /// <param name="deviceString">デバイス文字列</param>
            internal void ClearCommentCashe(string deviceString)
            {
                // Drops one entry by its exact device-string key; ClearCommentCasheByDevice uses
                // this for each matching key.
                m_CommentCashe.Remove(deviceString);
            }

            /// <summary>
            /// 単体デバイスのコメント取得
            /// </summary>
            /// <param name="pouId">POU_ID</param>
            /// <param name="deviceString">デバイス文字列</param>
            /// <returns>指定したデバイスのコメントと種別を返す</returns>
            internal Tuple<string, uint> GetSingleDeviceComment(ulong pouId, string deviceString)
            {
                // Returns the cached pair when present, otherwise queries the controller once and
                // caches the answer for later calls and for Commit.
                Tuple<string, uint, string> tuple = null;

                // A cache hit ignores pouId, because entries are keyed by device string only.
                if (!m_CommentCashe.TryGetValue(deviceString, out tuple))
                {
                    if (m_CmntRefController == null)
                    {
                        // With no controller, the result is an empty comment with type 0, and
                        // nothing is cached, so a later call can still query once a controller is
                        // available.
                        return Tuple.Create(String.Empty, (uint)(0));
                    }

                    string comment = string.Empty;
                    uint type = 0;
                    // The controller writes the comment and type through the out parameters; both
                    // keep their initial empty and 0 values if it sets nothing else.
                    m_CmntRefController.GetDeviceComment(pouId, deviceString, out comment, out type);

                    // The answer is cached even when the comment is empty, so a device without a
                    // comment is not queried again until its entry is cleared.
                    tuple = Tuple.Create(comment, type, GetDeviceByDeciveString(deviceString));
                    m_CommentCashe.Add(deviceString, tuple);
                }

                // Builds a new two-item pair, leaving out the rebuilt device string that only the
                // cache needs.
                return Tuple.Create(tuple.Item1, tuple.Item2);
            }

            /// <summary>
            /// コメントキャッシュの指定デバイスのキャッシュをクリアする。
            /// </summary>
            /// <param name="device">デバイス</param>
            /// <remarks>許容例：X,Y。指定できない場合：X1,Y1</remarks>
            internal void ClearCommentCasheByDevice(string device)
            {
                // Deferred query over the cache that selects entries whose stored rebuilt device
                // string equals the argument, compared as exact strings.
                var queryLinq =
                    from val in m_CommentCashe
                    where val.Value.Item3 == device
                    select val;

                // Keys are copied into a list first, because removing entries while the query is
                // still enumerating the cache would invalidate the enumeration.
                List<String> keyList = new List<string>();
                foreach (KeyValuePair<string, Tuple<string, uint, string>> val in queryLinq)
                {
                    keyList.Add(val.Key);
                }

                foreach (string key in keyList)
                {
                    // Removal goes through the single-key overload, one key at a time.
                    ClearCommentCashe(key);
                }
            }

            /// <summary>
            /// サーバ想定文字列に変換を行う。
            /// ※コメントキャッシュクリア用メソッドのため、こちらの変換メソッドは一時的なもの。
            /// 　機能メソッドを呼び出すとクリアが終わらないので現状の処理内で変換を行う。
            /// </summary>
            /// <param name="device">変換対象デバイス文字列</param>
            /// <returns>変換後デバイス</returns>
            internal string GetDeviceByDeciveString(string device)
            {
                // Any failure during analysis, including a null device string, makes the result an
                // empty string. That empty string is then stored as the entry's rebuilt device.
                try
                {
                    // A new analyzer proxy is created for every call and disposed when the call
                    // ends, including the early return from the catch.
                    using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
                    {
                        byte deviceCode = 0;
                        byte extensionCode = 0;
                        ulong deviceNo = 0;
                        uint extensionDevice = 0;
                        // isBit and bitPos keep these initial values, so the rebuilt string is
                        // always requested without a bit position.
                        byte bitPos = 0;
                        bool isBit = false;

                        // 先頭2文字の[DX] = ビット直指定はキャッシュキーとして使用できないため外す
                        if (device.StartsWith("DX") || device.StartsWith("DY"))
                        {
                            // Only the first character is removed: "DX10" becomes "X10" and "DY20"
                            // becomes "Y20". Any other prefix is passed to the analyzer unchanged.
                            device = device.Substring(1);
                        }

                        // Device code and extension code are read from the text and passed
                        // unchanged into the rebuilt string.
                        deviceAnalyzer.GetDeviceCode(device, out deviceCode, out extensionCode);
                        deviceNo = deviceAnalyzer.GetDeviceNo(device);
                        // The extended device number stays 0 unless the analyzer reports that the
                        // string has an extended part.
                        if (deviceAnalyzer.HasExtendedDevice(device))
                        {
                            extensionDevice = deviceAnalyzer.GetExtendedDeviceNo(device);
                        }

                        // 戻り値
                        return deviceAnalyzer.GetDeviceString(deviceCode, extensionCode, (uint)deviceNo, extensionDevice, isBit, bitPos);
                    }
                }
                catch
                {
                    return String.Empty;
                }
            }
        }
        #endregion

        #endregion

        #region オフライン処理関連
        #region コメント挿入制御関連
        /// <summary>
        /// Value key made of device code, extension code and extended device number. Two instances
        /// with the same three fields count as equal, so they can share a dictionary or set slot.
        /// </summary>
        private class CanRegisterCommentDeviceData
        {
            private byte m_ucDevCode;
            private byte m_ucExtCode;
            private uint m_extDevNo;
            public CanRegisterCommentDeviceData(byte ucDevCode, byte ucExtCode, uint extDevNo)
            {
                m_ucDevCode = ucDevCode;
                m_ucExtCode = ucExtCode;
                m_extDevNo = extDevNo;
            }

            /// <summary>
            /// Returns false for null or for any other type, then compares all three fields.
            /// </summary>
            public override bool Equals(object obj)
            {
                CanRegisterCommentDeviceData other = obj as CanRegisterCommentDeviceData;
                if (other == null) return false;
                return
                    m_ucDevCode.Equals(other.m_ucDevCode) &&
                    m_ucExtCode.Equals(other.m_ucExtCode) &&
                    m_extDevNo.Equals(other.m_extDevNo);
            }

            public override int GetHashCode()
            {
                // Adds the three field hashes; equal triples always give equal sums. Different
                // triples can also collide, for example codes (1,0) and (0,1) with the same
                // number, which only means Equals decides.
                return m_ucDevCode.GetHashCode() + m_ucExtCode.GetHashCode() + m_extDevNo.GetHashCode();
            }
        }
        #endregion
        #endregion
        #endregion
        #region エンティティ操作クラス
        /// <summary>
        /// プログラムの設定系オプションの基底クラス
        /// </summary>
        protected internal class OptionBase
        {
            /// <summary>
            /// Provider created per option instance and used only by GetOptionElement to find the
            /// named root.
            /// </summary>
            protected EntityProvider m_provider = new EntityProvider();
            /// <summary>
            /// Creates the slot that AddCallBack connects to the option element; it is set in the
            /// constructor and is not null afterwards.
            /// </summary>
            protected SignalHandler m_signalHandler = null;

            /// <summary>
            /// オプションを取得するルート名称を持つプロパティ
            /// </summary>
            protected string RootName { get; set; }

            /// <summary>
            /// オプションエンティティ要素
            /// </summary>
            protected IOption m_optionElement = null;

            /// <summary>
            /// Stores the root name before the subclass constructor body runs Initialize, which
            /// depends on RootName to find the option element.
            /// </summary>
            protected OptionBase(string szRootName)
            {
                m_signalHandler = new SignalHandler();
                RootName = szRootName;
            }


            /// <summary>
            /// オプションの変更通知受け入れハンドラの登録を行います。
            /// </summary>
            /// <param name="callBack">コールバック（３パラメータ、 パラメータ１：信号、パラメータ２：マスター、パラメータ３：パラメータ）</param>
            internal UInt64 AddCallBack(CallBack callBack)
            {
                try
                {
                    // The slot reacts to Updated events on element-type entities and calls the
                    // given callback with signal, master and parameter.
                    var slot = m_signalHandler.CreateSlot(callBack, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.Element);
                    // The id returned by Connect is what RemoveCallBack needs later to disconnect
                    // the same slot.
                    return m_optionElement.Connect(slot);
                }
                catch
                {
                    // Every failure, including a null m_optionElement when the option element
                    // could not be found, is turned into one programming-error exception.
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }

            /// <summary>
            /// オプションの変更通知受け入れハンドラの登録を解除します。
            /// </summary>
            /// <param name="slotId">登録時に取得したスロットID</param>
            internal void RemoveCallBack(UInt64 slotId)
            {
                // Safe to call when the element was never found; nothing happens in that case.
                if (m_optionElement != null)
                    m_optionElement.Disconnect(slotId);
            }

            /// <summary>
            /// 設定取得関数
            /// </summary>
            /// <param name="keyName">取得対象のキー名</param>
            /// <param name="defaultValue">デフォルト値</param>
            /// <returns>取得して設定値を返却
            /// 　例外 : デフォルト値</returns>
            protected bool GetBoolValue(string keyName, bool defaultValue)
            {
                // The default is returned both when no option element was found and when reading
                // the key fails.
                bool ret = defaultValue;
                if (m_optionElement != null)
                {
                    try
                    {
                        // The indexer value is converted to bool on assignment; a missing key or a
                        // failed conversion lands in the catch.
                        ret = m_optionElement[keyName];
                    }
                    catch
                    {
                        ret = defaultValue;
                    }
                }

                return ret;
            }

            /// <summary>
            /// 設定変更操作関数
            /// </summary>
            /// <param name="keyName">親を取得できなかった際のキー名</param>
            /// <param name="value">設定値</param>
            protected void SetBoolValue(string keyName, bool value)
            {
                if (m_optionElement != null)
                {
                    try
                    {
                        // Write failures are swallowed, so callers cannot tell whether the value
                        // was stored; a null element skips the write entirely.
                        m_optionElement[keyName] = value;
                    }
                    catch (System.Exception)
                    {
                        // エラー、何もしない
                    }
                }
            }

            /// <summary>
            /// 設定取得関数
            /// </summary>
            /// <param name="keyName">取得対象のキー名</param>
            /// <param name="defaultvalue">デフォルト値</param>
            /// <returns>取得して設定値を返却
            /// 　例外 : デフォルト値</returns>
            protected int GetIntValue(string keyName, int defaultvalue)
            {
                // Same fallback rules as GetBoolValue, but reads through the element's integer
                // accessor.
                int ret = defaultvalue;
                if (m_optionElement != null)
                {
                    try
                    {
                        ret = m_optionElement.get_IntValue(keyName);
                    }
                    catch
                    {
                        ret = defaultvalue;
                    }
                }

                return ret;
            }

            /// <summary>
            /// 設定変更操作関数
            /// </summary>
            /// <param name="keyName">親を取得できなかった際のキー名</param>
            /// <param name="value">設定値</param>
            protected void SetIntValue(string keyName, int value)
            {
                if (m_optionElement != null)
                {
                    try
                    {
                        // Failures are ignored in the same way as in SetBoolValue.
                        m_optionElement.set_IntValue(keyName, value);
                    }
                    catch (System.Exception)
                    {
                        // エラー、何もしない
                    }
                }
            }

            /// <summary>
            /// オプション設定値関連エンティティ操作クラスを取得します
            /// </summary>
            /// <param name="elementName">Common/Sfc/NetworkConvertなどの設定項目</param>
            /// <returns>オプション設定値関連エンティティ操作クラス</returns>
            protected IOption GetOptionElement(string elementName)
            {
                // Resolves root, then option folder, then named child. A null at any step, or any
                // exception, gives null, which the value helpers then treat as "use defaults".
                try
                {
                    // Looks up the root by the name given to the constructor.
                    IRoot rootElement = m_provider.FindRoot(RootName);
                    if (rootElement == null) return null;

                    // Only the first option-folder descendant is searched; any further folders are
                    // not consulted.
                    var descendElement = rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);
                    if (descendElement == null || descendElement.Length < 1) return null;

                    var baseElement = descendElement[0].FindChild(elementName);
                    // A missing child (null) also fails this type test, so both "absent" and
                    // "wrong type" return null.
                    if (!(baseElement is IOption))
                    {
                        return null;
                    }

                    return (baseElement as IOption);
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// ラダーのオプション制御クラス
        /// </summary>
        protected internal class LadderOption : OptionBase
        {
            /// <summary>
            /// Binds to the "Ladder" child during construction, so every property below reads that
            /// element.
            /// </summary>
            internal LadderOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("Ladder");
            }

            /// <summary>
            /// ノートを表示するかを取得・設定する
            /// </summary>
            internal virtual bool ShowNoteOption
            {
                // Each boolean setting pairs a fixed key with the default shown here; for example,
                // notes are hidden when the setting is absent, while the grid at ShowDisplayGrid
                // defaults to shown.
                get { return GetBoolValue("ShowNote", false); }
                set { SetBoolValue("ShowNote", value); }
            }

            /// <summary>
            /// ステートメントを表示するかを取得・設定する
            /// </summary>
            internal virtual bool ShowStatementOption
            {
                get { return GetBoolValue("ShowStatement", false); }
                set { SetBoolValue("ShowStatement", value); }
            }

            /// <summary>
            /// デバイスコメントを表示するかを取得・設定する
            /// </summary>
            internal virtual bool ShowDeviceCommentOption
            {
                get { return GetBoolValue("ShowDeviceComment", false); }
                set { SetBoolValue("ShowDeviceComment", value); }
            }

            /// <summary>
            /// グリッドを表示するかを取得・設定する
            /// </summary>
            internal virtual bool ShowDisplayGridOption
            {
                get { return GetBoolValue("ShowDisplayGrid", true); }
                set { SetBoolValue("ShowDisplayGrid", value); }
            }

            /// <summary>
            /// ラベル宣言チェックを行うかを取得する
            /// </summary>
            internal bool ShowUndefinedLabelDialogOption
            {
                get { return GetBoolValue("ShowUndefinedLabelDialogAfterEnterSymbol", true); }
            }

            /// <summary>
            /// エキスパート入力のFB時入力候補の内容を表示するかを取得する
            /// </summary>
            internal bool ShowToolTipForExpertDialog
            {
                get { return GetBoolValue("ShowToolHintWhenEdit", true); }
            }

            /// <summary>
            /// Defaults to true when the note-on-edit setting cannot be read.
            /// </summary>
            internal bool DispNoteCheckState
            {
                get { return GetBoolValue("ShowNoteOnEditorWhenEditInstruction", true); }
            }

            /// <summary>
            /// ラベルコメント・デバイスコメントを入力するかを取得・設定する
            /// </summary>
            internal bool CommentInputCheck
            {
                // One of the few read/write settings; the setter writes silently, so a failure
                // leaves the old value with no error.
                get { return GetBoolValue("EnterLabelCommentAndDeviceComment", false); }
                set
                {
                    SetBoolValue("EnterLabelCommentAndDeviceComment", value);
                }
            }

            /// <summary>
            /// 二重コイルチェックを行うかを取得する
            /// </summary>
            internal bool CheckDoubleCoil
            {
                get { return GetBoolValue("CheckDuplicatedCoil", false); }
            }

            /// <summary>
            /// ラインを引いた際にデフォルト１がよいか
            /// </summary>
            internal bool LineEditRuleInitValue
            {
                get { return GetBoolValue("InitialValueOfEnterHLineIsOne", false); }
            }

            /// <summary>
            /// ラインを引いた際に２以上の行とつながっているときは横線を引くのをやめる時
            /// </summary>
            internal bool LineEditRuleStopSet
            {
                get { return GetBoolValue("StopHLineAtConnectionPoint", false); }
                set { SetBoolValue("StopHLineAtConnectionPoint", value); }
            }

            /// <summary>
            /// デバイスコメントとラベルコメントを両方表示するかを取得する
            /// </summary>
            internal virtual bool DispDeviceAndLabel
            {
                get { return GetBoolValue("ShowLabelAndDevice", false); }
                set { SetBoolValue("ShowLabelAndDevice", value); }
            }

            /// <summary>
            /// デバイスコメントの行数を取得する
            /// </summary>
            internal virtual int CommentRowStrLength
            {
                get
                {
                    try
                    {
                        // Casting a null element yields null, and reading the property then
                        // throws; a non-ladder element throws on the cast. Both are caught, and
                        // the result is 4.
                        return ((ILadderOption)m_optionElement).DeviceCommentRow;
                    }
                    catch
                    {
                        return 4;
                    }
                }
            }

            /// <summary>
            /// デバイスコメントの列数を取得する
            /// </summary>
            internal virtual int CommentColStrLength
            {
                get
                {
                    // Uses a type test instead of try/catch, so it returns the fallback 5 without
                    // raising an exception; if the property itself throws, that exception is not
                    // caught here.
                    if (m_optionElement != null && m_optionElement is ILadderOption)
                    {
                        return ((ILadderOption)m_optionElement).DeviceCommentCol;
                    }
                    return 5;
                }
            }

            /// <summary>
            /// 回路表示幅を取得する
            /// </summary>
            internal virtual int DisplayContactWidth
            {
                get
                {
                    if (m_optionElement != null && m_optionElement is ILadderOption)
                    {
                        // Same type-test pattern as the column count, with 70 as the fallback.
                        return ((ILadderOption)m_optionElement).DsplayConnectionWidth;
                    }
                    return 70;
                }
            }

            /// <summary>
            /// 回路編集が可能かを取得する
            /// １：編集　0：参照
            /// </summary>
            internal bool Enable_Mode_Change
            {
                get { return GetBoolValue("ActiveCircuitEditMode", true); }
            }

            /// <summary>
            /// アウトラインの表示をするかどうかを取得する
            /// </summary>
            internal virtual bool Disp_Outline
            {
                get { return GetBoolValue("ShowOutline", false); }
                set { SetBoolValue("ShowOutline", value); }
            }

            /// <summary>
            /// ラベルの行数を取得する
            /// </summary>
            internal virtual int Label_Line
            {
                get
                {
                    try
                    {
                        // Uses the try/catch pattern like the row count, with 2 as the fallback.
                        return ((ILadderOption)m_optionElement).LabelLine;
                    }
                    catch
                    {
                        return 2;
                    }
                }
            }

            /// <summary>
            /// ラベル名の表示形式を取得する
            /// </summary>
            internal virtual Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value GetLabelNameDisplayValue
            {
                get
                {
                    try
                    {
                        // Falls back to NoOutput when the ladder option cannot be read.
                        return ((ILadderOption)m_optionElement).GetLabelNameDisplayValue;
                    }
                    catch
                    {
                        return Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value.NoOutput;
                    }
                }
            }

            /// <summary>
            /// 回路の接点数を取得する
            /// </summary>
            internal virtual int CircuitContact
            {
                get
                {
                    try
                    {
                        // Falls back to 11 contacts under the same try/catch rules.
                        return ((ILadderOption)m_optionElement).ContactCount;
                    }
                    catch
                    {
                        return 11;
                    }
                }
            }

            /// <summary>
            /// 回路切取り貼付け時にデバイスコメントをコピーするか
            /// </summary>
            internal bool EnableDeviceCommentCopy
            {
                get { return GetBoolValue("CopyDeviceCommentTogetherCircuit", false); }
            }

            /// <summary>
            /// ヘルプの設定
            /// </summary>
            internal bool ShowHelp
            {
                get { return GetBoolValue("ShowHelp", false); }
            }

            /// <summary>
            /// モニタ値の表示
            /// </summary>
            internal bool ShowToolHintMoniter
            {
                get { return GetBoolValue("ToolHintMonitorValue", true); }
            }

            /// <summary>
            /// ラベルのクラスの表示
            /// </summary>
            internal bool ShowToolHintLabelClass
            {
                get { return GetBoolValue("ToolHintClass", false); }
            }

            /// <summary>
            /// 割り当て情報の表示
            /// </summary>
            internal bool ShowToolHintLabelAllocateDevice
            {
                get { return GetBoolValue("ToolHintDevice", false); }
            }

            /// <summary>
            /// 割り当てアドレス
            /// </summary>
            internal bool ShowToolHintLabelAdress
            {
                get { return GetBoolValue("ToolHintAddress", false); }
            }

            /// <summary>
            /// デバイスコメント
            /// </summary>
            internal bool ShowToolHintDeviceComment
            {
                get { return GetBoolValue("ToolHintDeviceComment", true); }
            }

            /// <summary>
            /// ラベルコメント
            /// </summary>
            internal bool ShowToolHintLabelComment
            {
                get { return GetBoolValue("ToolHintLabelComment", false); }
            }

            /// <summary>
            /// ラベルデータ型
            /// </summary>
            internal bool ShowToolHintLabelDataType
            {
                get { return GetBoolValue("ToolHintDataType", false); }
            }

            /// <summary>
            /// ラベルの定数
            /// </summary>
            internal bool ShowToolHintLabelConst
            {
                get { return GetBoolValue("ToolHintConst", false); }
            }
            
            /// <summary>
            /// ラベルの備考
            /// </summary>
            internal bool ShowToolHintLabelRemarks
            {
                get { return GetBoolValue("ToolHintRemarks", false); }
            }

            /// <summary>
            /// ラベル割り当て情報の表示形式
            /// </summary>
            internal bool ShowToolHintMultLine
            {
                get { return GetBoolValue("ToolHintDisplayModeMultiLine", true); }
            }

            /// <summary>
            /// モニタ値の表示形式
            /// </summary>
            internal Monitor_Value MonValueDispMode
            {
                get
                {
                    try
                    {
                        // Falls back to Binary when the element is missing or is not a ladder
                        // option.
                        return ((ILadderOption)m_optionElement).MonValueDispMode;
                    }
                    catch
                    {
                        return Monitor_Value.Binary;
                    }
                }
                // A failed write, including when no element was found, is ignored and the stored
                // mode stays unchanged.
                set
                {
                    try
                    {
                        ((ILadderOption)m_optionElement).MonValueDispMode = value;
                    }
                    catch (System.Exception) { }
                }
            }

            /// <summary>
            /// モニタ中のバッファ/リンクメモリの読出を行うかどうか
            /// </summary>
            internal bool BufferLinkMemoryMoniteringCheck
            {
                get { return GetBoolValue("MonitorBufferAndLinkMemory", false); }
            }

            /// <summary>
            /// モニタ値をデバイス+ラベル名で表示するかどうか
            /// </summary>
            internal bool ShowMoniterValueByDeviceAndLabelName
            {
                get { return GetBoolValue("ShowMonitorValueByDeviceAndLabelName", false); }
            }

            /// <summary>
            /// Watch/Device MemoryからのLadderのデータを自動登録する設定
            /// </summary>
            internal Auto_Regist_Watch_Value AutoRegistOnWatch
            {
                get
                {
                    try
                    {
                        return ((ILadderOption)m_optionElement).AutoRegistOnWatch;
                    }
                    catch
                    {
                        // No_AutoWatch is used when the ladder option is not available.
                        return Auto_Regist_Watch_Value.No_AutoWatch;
                    }
                }
            }

            /// <summary>
            /// モニタ中のライン色を表す
            /// </summary>
            internal Monitor_Line_Value MonitorLineDispMode
            {
                get
                {
                    try
                    {
                        // Falls back to NonSpecificColor under the same try/catch rules.
                        return ((ILadderOption)m_optionElement).MontorLineDispMode;
                    }
                    catch
                    {
                        return Monitor_Line_Value.NonSpecificColor;
                    }
                }
            }

            /// <summary>
            /// FB/Funダブルクリックによる動作
            /// </summary>
            internal FB_FUN_DClick_Action FBFUNDClickAction
            {
                get
                {
                    try
                    {
                        // Falls back to opening the property dialog when the option is
                        // unavailable.
                        return ((ILadderOption)m_optionElement).GetFBFUNDClickAction;
                    }
                    catch
                    {
                        return FB_FUN_DClick_Action.Displaying_PropertyDialog;
                    }
                }
            }

            /// <summary>
            /// Import用に加算設定されているで使用
            /// </summary>
            internal INCREMENT_TARGET SelectIncrementTarget
            {
                get
                {
                    try
                    {
                        // Falls back to incrementing both line and row numbers.
                        return ((ILadderOption)m_optionElement).GetIncrementTarget;
                    }
                    catch
                    {
                        return INCREMENT_TARGET.LINE_AND_ROW_NUMBER;
                    }
                }
            }

            /// <summary>
            /// 「マウスによる編集」設定
            /// </summary>
            internal bool EnableMouseEdit
            {
                get { return GetBoolValue("LadderEnableMouseEdit", true); }
            }

            /// <summary>
            /// 「ラダーのテキスト出力」設定
            /// </summary>
            internal virtual bool ExportStepNo
            {
                get { return GetBoolValue("LadderTextExportStepNo", true); }
                set { SetBoolValue("LadderTextExportStepNo", value); }
            }

            /// <summary>
            /// 入力ラベルを割当デバイスを使用するにチェックボックスのフラグを取得する
            /// </summary>
            public virtual bool LadderInputLabelUseAssignedDevice
            {
                get { return GetBoolValue("InputLabelUseAssignedDevice", false); }
                set { SetBoolValue("InputLabelUseAssignedDevice", value); }
            }

            /// <summary>
            /// コメント参照における参照デバイスのデバイスコメント参照
            /// </summary>
            internal bool ReferAssignedDeviceComment
            {
                get { return GetBoolValue("ReferAssignedDeviceComment", false); }
            }

            /// <summary>
            /// 文字フォントサイズ自動調整
            /// </summary>
            internal bool AutoScaleFontSize
            {
                get { return GetBoolValue("AutoScaleFontSize", false); }
                set { SetBoolValue("AutoScaleFontSize", value); }
            }

            /// <summary>
            /// モニタ値の文字数制限
            /// </summary>
            internal int String_Length_At_Monitor
            {
                // An integer setting read through GetIntValue, with 0 as the fallback.
                get { return GetIntValue("StringLengthAtMonitor", 0); }
            }

            /// <summary>
            /// 列幅調整マウス操作方法
            /// </summary>
            internal ColumnWidthAction ColumnWidthActionByMouse
            {
                get
                {
                    try
                    {
                        // Falls back to changing the column width by clicking during manual column
                        // width adjustment.
                        return ((ILadderOption)m_optionElement).GetColumnWidthAction;
                    }
                    catch
                    {
                        return ColumnWidthAction.ChangeColumnWidthByClickingWhenManualColumnWidthAdjust;
                    }
                }
            }

            /// <summary>
            /// FB/FUN列幅固定設定
            /// </summary>
            internal bool FixColumnWidthForFBFUN
            {
                get { return GetBoolValue("FixColumnWidthForFBFUN", false); }
            }

            /// <summary>
            /// FB貼付け時確認ダイアログの表示の取得
            /// </summary>
            internal bool ShowDialogForPasteFB
            {
                get { return GetBoolValue("ShowDialogForPasteFB", true); }
            }

            /// <summary>
            /// IST自動調整機能の取得
            /// </summary>
            internal bool ISTAutoResize
            {
                get { return GetBoolValue("ISTAutoResize", true); }
            }
        }

        /// <summary>
        /// 工程編集、基本編集、インポート、読み込み時型番変換おいて共通的に使用するオプションクラス
        /// </summary>
        internal class CommonOption : OptionBase
        {
            /// <summary>
            /// Binds to the "Common" child of the option folder during construction.
            /// </summary>
            internal CommonOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("Common");
            }

            /// <summary>
            /// 「書込み時にオンライン変更を可能とする」設定
            /// </summary>
            internal bool WritingByConverting
            {
                get
                {
                    return GetBoolValue("ExecuteOnlineChangeWhenCompile", false);
                }

                set
                {
                    // The old value is read before writing, so the notification below fires only
                    // when the requested value differs from what was stored.
                    bool originalValue = WritingByConverting;
                    SetBoolValue("ExecuteOnlineChangeWhenCompile", value);

                    // The notification goes to the main window of the current process, with both
                    // extra parameters 0.
                    if (originalValue != value)
                    {
                        // 親に変更を送信しフラグが変更されたことを通知する。
                        PostMessage(Process.GetCurrentProcess().MainWindowHandle,
                                    34058,
                                    0,
                                    0);
                    }
                }
            }

            /// <summary>
            /// クロスリファレンスの自動同期設定
            /// </summary>
            internal int CrossRefAutoSynchro
            {
                // Integer setting that can be read and written; 0 is returned when it cannot be
                // read.
                get { return GetIntValue("CrossRefAutoSynchro", 0); }
                set { SetIntValue("CrossRefAutoSynchro", value); }
            }

            /// <summary>
            /// IME自動切替設定
            /// </summary>
            internal bool AutoIME
            {
                get { return GetBoolValue("AutoIME", false); }
            }

            /// <summary>
            /// 入力候補にコメントを表示するか
            /// </summary>
            internal bool AutoCompleteVisibleComment
            {
                get { return GetBoolValue("AutoCompleteVisibleComment", true); }
            }

            /// <summary>
            /// 入力候補に割当デバイスのコメントを表示するか
            /// </summary>
            internal bool AutoCompleteCommentAssignedDevice
            {
                get { return GetBoolValue("AutoCompleteCommentAssignedDevice", true); }
            }

			#region Win32 API
            /// <summary>
            /// The managed name PostMessage is bound to the User32 SendMessage entry point, so the
            /// call waits until the target window has handled the message.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
            private static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
            #endregion
        }

        /// <summary>
        /// ラベルのオプション制御クラス
        /// </summary>
        protected internal class LabelOption : OptionBase
        {
            /// <summary>
            /// Binds to the "Label" child during construction.
            /// </summary>
            public LabelOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("Label");
            }

            /// <summary>
            /// 自動加算ルールの値を取得する
            /// </summary>
            internal Increment_Rule_Value AutoNaminRule
            {
                get
                {
                    try
                    {
                        // Falls back to NumberOnly when the element is missing or is not a label
                        // option.
                        return ((ILabelOption)m_optionElement).IncrementRuleValue;
                    }
                    catch
                    {
                        return Increment_Rule_Value.NumberOnly;
                    }
                }
            }

            /// <summary>
            /// ラベルの文字数を取得する
            /// </summary>
            internal int DataLengthOfString
            {
                get
                {
                    // Returns 0 when the setting cannot be read.
                    return GetIntValue("DataLengthOfString", 0);
                }
            }
        }



        /// <summary>
        /// STオプション制御クラス
        /// </summary>
        protected internal class StOption : OptionBase
        {
            /// <summary>
            /// Binds to the "St" child; the class adds no settings of its own, so only the
            /// inherited callback and value helpers use it.
            /// </summary>
            public StOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("St");
            }
        }


        /// <summary>
        /// デバイスコメントのオプション制御クラス
        /// </summary>
        internal partial class DeviceCommentOption : OptionBase
        {
            /// <summary>
            /// Binds to the "DeviceComment" child during construction.
            /// </summary>
            public DeviceCommentOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("DeviceComment");
            }

            /// <summary>
            /// デバイスコメントの最大文字数
            /// </summary>
            internal int MaxDevCmntLength
            {
                // 0 is returned when the option is missing, as for the other option values.
                get { return GetIntValue("MaxDevCmntLength", 0); }
            }
        }

        /// <summary>
        /// コメント参照のオプション制御クラス
        /// </summary>
        internal class CommentRefOption : OptionBase
        {
            /// <summary>
            /// Binds to the same "Common" child as CommonOption, so both wrappers read and write
            /// one element.
            /// </summary>
            public CommentRefOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("Common");
            }

            /// <summary>
            /// ICommonOptionを取得出来ているかのチェック
            /// </summary>
            /// <param name="op">チェック対象の要素</param>
            /// <returns>ICommonOptionであればtrue</returns>
            public bool CheckICommonOption(IElement op)
            {
                // Plain type test; a null argument returns false.
                if (op is ICommonOption)
                    return true;
                else
                    return false;
            }


            /// <summary>
            /// コメント候補表示設定
            /// </summary>
            internal bool AutoCompleteSettingEnabled
            {
                // Each auto-complete flag defaults to false when the common option cannot be read.
                get
                {
                    return GetBoolValue("AutoCompleteSettingEnabled", false);
                }
            }

            /// <summary>
            /// 使用していないラベル・デバイスも表示
            /// </summary>
            internal bool AutoCompleteNonUsedDevice
            {
                get
                {
                    return GetBoolValue("AutoCompleteNonUsedDevice", false);
                }
            }

            /// <summary>
            /// ローカルラベルを表示する。
            /// </summary>
            internal bool AutoCompleteSettingLocalLabel
            {
                get
                {
                    return GetBoolValue("AutoCompleteLocalLabel", false);
                }
            }

            /// <summary>
            /// グローバルラベルを表示する。
            /// </summary>
            internal bool AutoCompleteSettingGlobalLabel
            {
                get
                {
                    return GetBoolValue("AutoCompleteGlobalLabel", false);
                }
            }

            /// <summary>
            /// ユニットラベルを表示する。
            /// </summary>
            internal bool AutoCompleteSettingUnitLabel
            {
                get
                {
                    return GetBoolValue("AutoCompleteUnitLabel", false);
                }
            }

            /// <summary>
            /// Fills the three label-scope flags in one call; each comes from its own property
            /// read.
            /// </summary>
            public void GetLabelAutoCompleteOption(ref bool bAutoCompleteLocalLabel, ref bool bAutoCompleteGlobalLabel, ref bool bAutoCompleteUnitLabel)
            {
                bAutoCompleteLocalLabel = AutoCompleteSettingLocalLabel;
                bAutoCompleteGlobalLabel = AutoCompleteSettingGlobalLabel;
                bAutoCompleteUnitLabel = AutoCompleteSettingUnitLabel;
            }
        }

        /// <summary>
        /// SFCオプション制御クラス
        /// </summary>
        protected internal class SfcOption : OptionBase
        {
            /// <summary>
            /// Binds to the "Sfc" child during construction.
            /// </summary>
            public SfcOption(string szRootName)
                : base(szRootName)
            {
                Initialize();
            }

            /// <summary>
            /// 初期化を行います
            /// </summary>
            private void Initialize()
            {
                m_optionElement = GetOptionElement("Sfc");
            }

            /// <summary>
            /// ISfcOptionを取得出来ているかのチェック
            /// </summary>
            /// <param name="op">チェック対象の要素</param>
            /// <returns>ISfcOptionであればtrue</returns>
            public bool CheckISfcOption(IElement op)
            {
                // Plain type test; a null argument returns false.
                if (op is ISfcOption)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// ACTION遷移ウィンドウ表示形式
            /// </summary>
            internal  int SfcActionTransitionWindowViewType
            {
                get
                {
                    // オプション未取得時は1つのウィンドウタイプを返す。
                    if (m_optionElement != null && m_optionElement is ISfcOption)
                    {
                        // The setting is read only when the element really is an SFC option, and
                        // the same one-window constant serves as the default for a missing key.
                        return
                            GetIntValue(
                                "SfcActionTransitionWindowViewType",
                                StringID.IDS_OPT_CHILD_PROJECT_SFC_EDITOR_ONEWINDOW);
                    }

                    // Returned when no SFC option element was found.
                    return StringID.IDS_OPT_CHILD_PROJECT_SFC_EDITOR_ONEWINDOW;
                }
            }
        }

        /// <summary>
        /// 型番変換対象データ型ID定義
        /// </summary>
        private class DateTypeID
        {
            /// <summary>
            /// Integer codes for label data types; the scalar types use consecutive values 0
            /// through 10.
            /// </summary>
            public const int LABEL_TYPE_NOTDEFINE = 0;  // 不定
            public const int LABEL_TYPE_BOOL = 1;  // BOOL
            public const int LABEL_TYPE_INT = 2;  // INT
            public const int LABEL_TYPE_DINT = 3;  // DINT
            public const int LABEL_TYPE_WORD = 4;  // WORD
            public const int LABEL_TYPE_DWORD = 5;  // DWORD
            public const int LABEL_TYPE_REAL = 6;  // REAL
            public const int LABEL_TYPE_LREAL = 7;  // LREAL
            public const int LABEL_TYPE_TIME = 8;  // TIME
            public const int LABEL_TYPE_STRING = 9;  // STRING
            public const int LABEL_TYPE_WSTRING = 10; // WSTRING
            /// <summary>
            /// Structure and array codes are kept apart from the scalar range, at 100 and 101.
            /// </summary>
            public const int LABEL_TYPE_STRUCT = 100;  // 構造体    
            public const int LABEL_TYPE_ARRAY = 101;  // 配列      
        }
        #endregion
        #endregion
    }
}
