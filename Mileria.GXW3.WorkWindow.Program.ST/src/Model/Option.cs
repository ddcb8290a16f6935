/*
 * Gives the ST editor typed access to its editor options, which are stored as named attributes on
 * two project option elements: one for ST and one shared in common. Construction finds the option
 * folder under the project root and takes its St and Common children. It then prepares a lazily
 * built table that binds each option kind to an accessor by attribute name, and subscribes to
 * updates of the St element. Every read or write in this class goes through GetAccessor, which
 * prefers accessors registered by SeeAlsoAnother for a second option element over the base table.
 * Updates from the St element, or from a connected second element, reach listeners through the
 * Changed event.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    /// <summary>
    /// ST オプションクラス
    /// </summary>
    public class Option
        : IDisposable
    {
        /// <summary>
        /// ST オプションアクセサインターフェイス
        /// </summary>
        public interface IAccessor
        {
            /// <summary>
            /// Each accessor stands for one stored option value, which callers read as a Boolean,
            /// an integer or a string, whichever matches how that option is stored.
            /// </summary>
            bool BoolValue { get; set; }
            int IntValue { get; set; }
            string StringValue { get; set; }
            /// <summary>
            /// Deletes the stored value from the element instead of overwriting it with an empty or
            /// zero value.
            /// </summary>
            void RemoveValue();
        }

        /// <summary>
        /// ST オプションアクセサ (IOption を使用)
        /// </summary>
        public class OptionElementAccessor
            : IAccessor
        {
            /// <summary>
            /// Binds one option kind to an attribute name on a given option element, which may be
            /// the St element, the Common element or a second element chosen by SeeAlsoAnother;
            /// nothing is looked up until a value is read or written.
            /// </summary>
            public OptionElementAccessor(Type type, string key, IOption option)
            {
                Type = type;
                Key = key;
                Element = option;
            }

            /// <summary>
            /// Kept for the caller's information only; the value members below use Key and Element,
            /// not this kind.
            /// </summary>
            public Type Type { get; private set; }
            /// <summary>
            /// Attribute name inside the element, which need not match the kind's name; for
            /// example, ToolHintAliasName uses ToolHintBaseLabelName.
            /// </summary>
            public string Key { get; protected set; }
            public IOption Element { get; private set; }

            /// <summary>
            /// All three value properties address the same key, so they are different views of one
            /// stored attribute, and each call goes straight to the element with nothing cached
            /// here.
            /// </summary>
            public virtual bool BoolValue
            {
                get { return Element[Key]; }
                set { Element[Key] = value; }
            }
            public virtual int IntValue
            {
                get { return Element.get_IntValue(Key); }
                set { Element.set_IntValue(Key, value); }
            }
            public virtual string StringValue
            {
                get { return Element.get_Value(Key); }
                set { Element.set_Value(Key, value); }
            }

            public virtual void RemoveValue()
            {
                // Removes the attribute under this accessor's key from whichever element the
                // accessor was built with.
                Element.RemoveValue(Key);
            }
        }

        /// <summary>
        /// ST オプション種別
        /// </summary>
        public enum Type
        {
            ToolHintDataType,                   //!< データ型情報表示
            ToolHintClass,                      //!< ラベルクラスを表示する
            ToolHintConst,                      //!< 定数情報表示
            ToolHintComment,                    //!< コメント情報表示
            ToolHintAliasName,                  //!< 別名表示
            ToolHintMonitorValue,               //!< モニタ値表示
            ToolHintInstructionFormat,          //!< 関数・関数ブロック書式表示
            ToolHintInstructionDescription,     //!< 関数・関数ブロック定義情報表示
            ToolHintArgumentDescription,        //!< 関数・関数ブロック引数定義表示
            ToolHintDisplayMode,                //!< ツールヒント文字列を複数行表示にする
            /// <summary>
            /// Kinds are grouped by hundreds, and each value after an explicit one counts up by
            /// one, so HighLight is 101 and TabSize is 203; SeeAlsoAnother receives these numbers
            /// as plain int keys, so renumbering changes which option a caller's map targets.
            /// </summary>
            LineNumber = 100,                   // 行番号表示
            HighLight,                          // カーソル行強調表示
            ErrorVisible,                       // エラー発生箇所表示
            OutLine,                            // アウトライン機能を有効にする
            BracketHighLight,                   // 対括弧カーソル行強調表示
            LineModificationMarking,            // 行修正のマーキング表示をする
            AutoIndent = 200,                   // オートインデント
            AutoFormat,                         // 貼付け時にオートフォーマットを行う
            AutoParse,                          // 入力中に補正する
            TabSize,                            // TAB単位
            TemplateArguments,                  // テンプレート引数
            AutoCompleteSettingEnabled = 300,   // 自動補完機能の利用
            AutoCompleteVisibleTitle,           // 「キーワード名」の表示
            AutoCompleteVisibleType,            // 「型」の表示
            AutoCompleteVisibleComment,         // 「コメント」の表示
            AutoCompleteCommentAssignedDevice,  // 「割付け先」の表示
            AutoCompleteLocalLabel,             // ローカルラベルの表示
            AutoCompleteGlobalLabel,            // グローバルラベルの表示
            AutoCompleteUnitLabel,              // ユニットラベルの表示
            MonitorBufferAndLinkMemory = 400,   // モニタ値の表示設定
            AutoRegistOnWatch,                  // ウォッチウィンドウ自動登録設定
            MonitorValueDisplayMode,            // モニタ値の表示形式
            StringLengthAtMonitor,              // モニタ値の文字列表示文字数
            CrossRefAutoSynchro = 500,          // 相互参照情報の自動連動
        };

        /// <summary>
        /// モニタ値の表示基数
        /// </summary>
        public enum MonitorValueBase
        {
            /// <summary>
            /// The underlying values equal the radix, 10 and 16, while the stored option holds
            /// string resource IDs instead; GetMonitorValueDisplayMode and
            /// SetMonitorValueDisplayMode translate between the two.
            /// </summary>
            Decimal = 10,
            Hexadecimal = 16,
        };

        /// <summary>
        /// 変更を通知する
        /// </summary>
        public event EventHandler Changed = delegate { } ;

        #region private メンバ

        /// <summary>
        /// Option アクセサ。基底クラスに関連付けられているアクセサー。
        /// </summary>
        private Lazy<Dictionary<Type, IAccessor>> m_baseAccessors;

        /// <summary>
        /// 別の IOption にマップされるオプションアクセサー。
        /// 基準アクセサーより優先して使用する。
        /// </summary>
        private Dictionary<Type, IAccessor> m_anotherAccessors = new Dictionary<Type, IAccessor>();
        /// <summary>
        /// Each second option element connected by SeeAlsoAnother, paired with the slot ID its
        /// Connect call returned, so ClearAnotherReference can disconnect exactly those slots.
        /// </summary>
        private Dictionary<IElement,ulong> m_anotherOptionSlotMap = new Dictionary<IElement, ulong>();

        /// <summary>
        /// Creates the update slots for the St element and for any second element; Dispose(true)
        /// disposes it and clears the field.
        /// </summary>
        private SignalHandler m_signalHandler = new SignalHandler();
        /// <summary>
        /// Slot ID returned when Initialize connects the St element.
        /// </summary>
        private ulong m_optionChangedSlotId;

        /// <summary>
        /// Set by Initialize from the option folder's Common child; the base accessor table reads
        /// it only when the table is first built.
        /// </summary>
        private ICommonOption m_optionElementCommon = null;
        /// <summary>
        /// Set by Initialize from the option folder's St child; it is compared by Id in
        /// SeeAlsoAnother and read by the base table when that table is built.
        /// </summary>
        private IStOption m_optionElementSt = null;

        /// <summary>
        /// Lets the body of Dispose run once; later calls do nothing.
        /// </summary>
        private bool m_bDisposed = false;       //!< 解放済み

        /// <summary>
        /// 基準アクセサの作成
        /// </summary>
        private void CreateBaseAccessors()
        {
            // The table is built on the first access to Value, not here, so the factory reads
            // m_optionElementSt and m_optionElementCommon at that moment; the true argument makes
            // that first build thread-safe, so concurrent first readers share one table.
            m_baseAccessors = new Lazy<Dictionary<Type, IAccessor>>(() =>
            {
                // Auto-completion kinds and CrossRefAutoSynchro bind to the Common element and
                // every other kind binds to the St element; all 34 defined kinds have an entry.
                return new Dictionary<Type, IAccessor>()
                {
                        { Type.ToolHintDataType,            new OptionElementAccessor(Type.ToolHintDataType,       "ToolHintDataType", m_optionElementSt) },
                        { Type.ToolHintClass,               new OptionElementAccessor(Type.ToolHintClass,          "ToolHintClass", m_optionElementSt) },
                        { Type.ToolHintConst,               new OptionElementAccessor(Type.ToolHintConst,          "ToolHintConst", m_optionElementSt) },
                        { Type.ToolHintComment,             new OptionElementAccessor(Type.ToolHintComment,        "ToolHintComment", m_optionElementSt) },
                        { Type.ToolHintAliasName,           new OptionElementAccessor(Type.ToolHintAliasName,      "ToolHintBaseLabelName", m_optionElementSt) },
                        { Type.ToolHintMonitorValue,        new OptionElementAccessor(Type.ToolHintMonitorValue,   "ToolHintMonitorValue", m_optionElementSt) },
                        { Type.ToolHintInstructionFormat,   new OptionElementAccessor(Type.ToolHintInstructionFormat,  "ToolHintInstructionFormat", m_optionElementSt) },
                        { Type.ToolHintInstructionDescription,  new OptionElementAccessor(Type.ToolHintInstructionDescription, "ToolHintInstructionDescription", m_optionElementSt) },
                        { Type.ToolHintArgumentDescription, new OptionElementAccessor(Type.ToolHintArgumentDescription, "ToolHintArgumentDescription", m_optionElementSt) },
                        { Type.ToolHintDisplayMode,         new OptionElementAccessor(Type.ToolHintDisplayMode,    "ToolHintDisplayModeMultiLine", m_optionElementSt) },
                        { Type.LineNumber,                  new OptionElementAccessor(Type.LineNumber,             "ShowLineNumber", m_optionElementSt) },
                        { Type.HighLight,                   new OptionElementAccessor(Type.HighLight,              "ShowCurrentLineHighlight", m_optionElementSt) },
                        { Type.ErrorVisible,                new OptionElementAccessor(Type.ErrorVisible,           "ShowErrorOccoredPosition", m_optionElementSt) },
                        { Type.OutLine,                     new OptionElementAccessor(Type.OutLine,                "ShowOutline", m_optionElementSt) },
                        { Type.BracketHighLight,            new OptionElementAccessor(Type.BracketHighLight,       "ShowBracketHighlight", m_optionElementSt) },
                        { Type.LineModificationMarking,     new OptionElementAccessor(Type.LineModificationMarking,"ShowLineModificationMarking", m_optionElementSt) },
                        { Type.AutoIndent,                  new OptionElementAccessor(Type.AutoIndent,             "AutoIndent", m_optionElementSt) },
                        { Type.AutoFormat,                  new OptionElementAccessor(Type.AutoFormat,             "AutoFormatWhenPaste", m_optionElementSt) },
                        { Type.AutoParse,                   new OptionElementAccessor(Type.AutoParse,              "AutoConvert", m_optionElementSt) },
                        { Type.TemplateArguments,           new OptionElementAccessor(Type.TemplateArguments,      "TemplateArguments", m_optionElementSt) },
                        { Type.MonitorBufferAndLinkMemory,  new OptionElementAccessor(Type.MonitorBufferAndLinkMemory, "MonitorBufferAndLinkMemory", m_optionElementSt) },

                        { Type.AutoCompleteSettingEnabled,      new OptionElementAccessor(Type.AutoCompleteSettingEnabled,      "AutoCompleteSettingEnabled", m_optionElementCommon) },
                        { Type.AutoCompleteVisibleTitle,        new OptionElementAccessor(Type.AutoCompleteVisibleTitle,        "AutoCompleteVisibleTitle", m_optionElementCommon) },
                        { Type.AutoCompleteVisibleType,         new OptionElementAccessor(Type.AutoCompleteVisibleType,         "AutoCompleteVisibleType", m_optionElementCommon) },
                        { Type.AutoCompleteVisibleComment,      new OptionElementAccessor(Type.AutoCompleteVisibleComment,      "AutoCompleteVisibleComment", m_optionElementCommon) },
                        { Type.AutoCompleteCommentAssignedDevice, new OptionElementAccessor(Type.AutoCompleteCommentAssignedDevice, "AutoCompleteCommentAssignedDevice", m_optionElementCommon) },
                        { Type.AutoCompleteLocalLabel,          new OptionElementAccessor(Type.AutoCompleteLocalLabel,          "AutoCompleteLocalLabel", m_optionElementCommon) },
                        { Type.AutoCompleteGlobalLabel,         new OptionElementAccessor(Type.AutoCompleteGlobalLabel,         "AutoCompleteGlobalLabel", m_optionElementCommon) },
                        { Type.AutoCompleteUnitLabel,           new OptionElementAccessor(Type.AutoCompleteUnitLabel,           "AutoCompleteUnitLabel", m_optionElementCommon) },
                        { Type.TabSize,                         new OptionElementAccessor(Type.TabSize,                         "TabSize", m_optionElementSt) },
                        { Type.AutoRegistOnWatch,               new OptionElementAccessor(Type.AutoRegistOnWatch,               "AutoRegistOnWatch", m_optionElementSt) },
                        { Type.MonitorValueDisplayMode,         new OptionElementAccessor(Type.MonitorValueDisplayMode,         "MonitorValueDisplayMode", m_optionElementSt) },
                        { Type.StringLengthAtMonitor,           new OptionElementAccessor(Type.StringLengthAtMonitor,           "StringLengthAtMonitor", m_optionElementSt) },
                        { Type.CrossRefAutoSynchro,             new OptionElementAccessor(Type.CrossRefAutoSynchro,             "CrossRefAutoSynchro", m_optionElementCommon) },
                        };
            }, true);
        }
        /// <summary>
        /// the IAccessor corresponded to the type.
        /// who has the another option has a priority.
        /// </summary>
        /// <param name="type">オプション種別</param>
        /// <returns>アクセサ</returns>
        private IAccessor GetAccessor(Type type)
        {
            IAccessor ret = null;
            // An accessor registered by SeeAlsoAnother wins; otherwise the base table is built if
            // needed and indexed, which throws KeyNotFoundException for a value outside the
            // defined kinds, for example (Type)999.
            if (null == m_anotherAccessors || 
                !m_anotherAccessors.TryGetValue(type, out ret)) {
                ret = m_baseAccessors.Value[type];
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 指定オプションを優先して参照するよう設定する。
        /// </summary>
        /// <param name="optionElementType">オプション要素の種別</param>
        /// <param name="attributeMap">オプション種別と属性名の対応</param>
        public void SeeAlsoAnother(uint optionElementType, Dictionary<int, string> attributeMap)
        {
            // Dropping earlier registrations first makes each call replace the previous
            // redirection instead of adding to it, and keeps the Add calls below from meeting keys
            // already present.
            ClearAnotherReference();

            IOption optionElement = null;
            // The finder is disposed right after the lookup; only the found element is kept.
            using (ElementFinder elementFinder = new ElementFinder())
            {
                // Searches the project info root for the single element of the given type; a
                // result that is not an IOption becomes null through the as cast.
                optionElement = elementFinder.FindUniqueElement(ElementFinder.RootName.ProjectInfo, optionElementType)
                    as IOption;
            }
            // When nothing is found, no accessor is registered, so every kind keeps using the base
            // table.
            if (null != optionElement)
            {
                // The St element is already connected in Initialize, so connecting it again would
                // raise Changed twice per update; only a different element gets its own slot,
                // which is recorded for later disconnection.
                if (optionElement.Id != m_optionElementSt.Id)
                {
                    ulong slotId = optionElement.Connect(m_signalHandler.CreateSlot(OptionChanged, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
                    m_anotherOptionSlotMap.Add(optionElement, slotId);
                }

                foreach (var attribute in attributeMap)
                {
                    // Each int key is cast to an option kind without a range check (203 selects
                    // TabSize, for example), and its attribute name is then read from the found
                    // element instead of the base one.
                    var optionType = (Type)attribute.Key;
                    m_anotherAccessors.Add(
                        optionType,
                        new OptionElementAccessor(optionType, attribute.Value, optionElement)
                    );
                }
            }
        }
        /// <summary>
        /// Disconnects every slot made by SeeAlsoAnother and forgets its accessors, so later reads
        /// fall back to the base table; the St element's own slot stays connected.
        /// </summary>
        public void ClearAnotherReference()
        {
            foreach (var item in m_anotherOptionSlotMap)
            {
                item.Key.Disconnect(item.Value);
            }
            m_anotherOptionSlotMap.Clear();
            m_anotherAccessors.Clear();
        }

        /// <summary>
        /// Runs for update signals from the St element and from a connected second element and
        /// raises Changed with empty arguments; Changed starts with an empty handler, so it can be
        /// invoked without a null check.
        /// </summary>
        private bool OptionChanged(IElement sender, Mileria.GXW3.Entity.Managed.SignalArgs e)
        {
            var eventArgs = new System.EventArgs();
            this.Changed(this, eventArgs);
            return true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Option()
        {
            // Option lookup and the St subscription happen during construction, so the project
            // root and the option folder must exist when an Option is created, or the instance is
            // left without elements, accessors or subscription.
            Initialize() ;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~Option()
        {
            // The finalizer passes false, so the signal handler, a managed object, is not touched
            // here and is left to the garbage collector.
            Dispose( false ) ;
        }

        #region IDisposable メンバ

        /// <summary>
        /// IDisposableインターフェイス Dispose メソッドデフォルト実装
        /// </summary>
        public void Dispose()
        {
            Dispose( true ) ;
            // Cleanup has already run, so the finalizer is not needed.
            System.GC.SuppressFinalize( this ) ;
        }

        /// <summary>
        /// IDisposableインターフェイス Dispose メソッドデフォルト実装
        /// </summary>
        /// <param name="bDisposing">
        /// マネージリソースはじめ、アンマネージリソースも解放する場合は、true を指定<BR>
        /// そうでない場合は、false を指定
        /// </param>
        protected void Dispose( bool bDisposing )
        {
            // Only the first call does anything, and only a call with true disposes the signal
            // handler and clears the field.
            if( ! m_bDisposed )
            {
                if( bDisposing )
                {
                    this.m_signalHandler.Dispose() ;
                    this.m_signalHandler = null ;
                }
                m_bDisposed = true;
            }
        }

        #endregion

        /// <summary>
        /// 初期化を行う
        /// </summary>
        protected void Initialize()
        {
            // Takes the first option folder found anywhere under the project root; when there is
            // no root or no folder, Initialize stops here and sets no elements, accessors or
            // subscription.
            var folderIF = GetElementIF(OptionTypes.OptionFolder);
            if (null == folderIF)
            {
                return;
            }
            // The as casts give null when a child is missing or is of another type.
            m_optionElementSt = folderIF.FindChild("St") as IStOption;
            m_optionElementCommon = folderIF.FindChild("Common") as ICommonOption;

            // Only sets up the lazy table; the accessors themselves are created on the first
            // GetAccessor call.
            CreateBaseAccessors();

            // This subscription to the St element's Updated signal is what turns changes to ST
            // options into Changed events.
            m_optionChangedSlotId = m_optionElementSt.Connect(
                m_signalHandler.CreateSlot(OptionChanged, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling)
            );
        }

        /// <summary>
        /// Returns the first descendant of the given type under the root named Project, or null
        /// when that root is missing or no descendant matches; the provider is disposed before
        /// returning.
        /// </summary>
        private IElement GetElementIF(uint type)
        {
            IElement element = null;
            using (EntityProvider provider = new EntityProvider())
            {
                var rootElement = provider.FindRoot("Project");
                if (null == rootElement)
                {
                    return null;
                }
                var elements = rootElement.FindDescendants(type);
                if (0 != elements.Length)
                {
                    element = elements[0];
                }
            }
            return element;
        }

        /// <summary>
        /// オプションが有効か無効かを判断する
        /// </summary>
        /// <param name="type">オプション種別</param>
        /// <returns>有効な場合は true</returns>
        public virtual bool IsOptionEffective(Type type)
        {
            // Reads the option as a Boolean, from the second element if SeeAlsoAnother mapped this
            // kind and otherwise from the St or Common element.
            return GetAccessor(type).BoolValue;
        }

        /// <summary>
        /// Tab単位を取得する
        /// </summary>
        /// <returns>タブオプション値</returns>
        public int GetTabSize()
        {
            // Integer view of whichever element currently owns the TabSize kind.
            return GetAccessor(Type.TabSize).IntValue;
        }

        /// <summary>
        /// モニタ値 表示文字数
        /// </summary>
        /// <returns>表示文字数</returns>
        public uint GetStringLengthAtMonitor()
        {
            // In an unchecked context a negative stored value such as -1 becomes 4294967295 after
            // this cast.
            return (uint)GetAccessor(Type.StringLengthAtMonitor).IntValue;
        }

        /// <summary>
        /// 監視値表示形式を取得する
        /// </summary>
        /// <returns>表示形式</returns>
        public MonitorValueBase GetMonitorValueDisplayMode()
        {
            // The option stores a string resource ID rather than the radix: the DEC ID maps to
            // Decimal, the HEX ID to Hexadecimal, and any other value falls back to Decimal.
            int value = GetAccessor(Type.MonitorValueDisplayMode).IntValue;

            if (Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_DISPLAY_DEC == value)
            {
                return MonitorValueBase.Decimal;
            }
            else if (Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_DISPLAY_HEX == value)
            {
                return MonitorValueBase.Hexadecimal;
            }

            return MonitorValueBase.Decimal;
        }

        /// <summary>
        /// 監視値表示形式を設定する
        /// </summary>
        public void SetMonitorValueDisplayMode(MonitorValueBase Base)
        {
            // Starting from the DEC ID means an enum value other than Decimal or Hexadecimal, such
            // as (MonitorValueBase)8, is written as decimal.
            int intBase = Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_DISPLAY_DEC;
            if (MonitorValueBase.Decimal == Base)
            {
                intBase = Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_DISPLAY_DEC;
            }
            else if (MonitorValueBase.Hexadecimal == Base)
            {
                intBase = Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_DISPLAY_HEX;
            }
            // The write goes to whichever element currently owns this kind, which may be a second
            // element set by SeeAlsoAnother.
            GetAccessor(Type.MonitorValueDisplayMode).IntValue = intBase;
        }

        /// <summary>
        /// /相互参照情報の自動連動を取得する
        /// </summary>
        /// <returns>自動連動</returns>
        public bool GetCrossRefAutoSynchro()
        {
            // Only the NONE resource ID turns synchronisation off; any other stored value,
            // including an unexpected ID, reads as true.
            int value = GetAccessor(Type.CrossRefAutoSynchro).IntValue;

            return !(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_CROSSREF_WINDOW_NONE == value);
        }

        /// <summary>
        /// ウォッチウィンドウ自動登録先の番号を取得する
        /// </summary>
        /// <returns>ウォッチウィンドウ番号 (自動登録しない場合は 0)</returns>
        public int GetAutoRegisterWatchWindowNo()
        {
            // Maps each watch-setting resource ID to a window number: NO_AUTOWATCH gives 0, and
            // AUTO_WATCH1 through AUTO_WATCH4 give 1 through 4; the table is rebuilt on every
            // call.
            Dictionary<int, int> stIdRefNo = new Dictionary<int, int>();
            stIdRefNo.Add(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_NO_AUTOWATCH, 0);
            stIdRefNo.Add(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_AUTO_WATCH1, 1);
            stIdRefNo.Add(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_AUTO_WATCH2, 2);
            stIdRefNo.Add(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_AUTO_WATCH3, 3);
            stIdRefNo.Add(Mileria.GXW3.Resource.Common.StringID.IDS_OPT_CHILD_AUTO_WATCH4, 4);

            int targetValue = GetAccessor(Type.AutoRegistOnWatch).IntValue;
            int result = 0;
            // TryGetValue sets result to 0 when the stored value is not in the table, so an
            // unknown setting means no auto-registration; the AUTO_WATCH3 ID, for example, gives
            // 3.
            stIdRefNo.TryGetValue(targetValue, out result);
            return result;
        }

    };
};
