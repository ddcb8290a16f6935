/*
 * Part of a singleton controller that holds signal connections on project, user and
 * system-information entities, releases them, and sorts incoming change messages by the keys they
 * carry. Initialize runs Reset first when IsNeedReset is set, then InitializeCallBack, which
 * builds connections only while m_Slots is empty. Reset and UserReset undo those connections: each
 * stored slot id is disconnected from the element it was made on, and the field is then zeroed or
 * cleared. The Is...Event helpers only test keys in SignalArgs, and OnSystemInfoEvent calls Reset
 * when a window-close start key arrives. Both disposal paths end in InternalFinalize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using XY = System.Drawing.Point;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Exception.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


namespace Mileria.GXW3.WorkWindow.Program.SfcBlock.Plugin
{
    sealed partial class CSfcBlockController : Singleton<CSfcBlockController>, IDisposable
    {
        /// <summary>
        /// Reset empties m_Slots, and InitializeCallBack skips its work while any slot is stored,
        /// so running Reset first is what lets new connections be made. The flag is cleared
        /// afterwards so that the next call does not tear everything down again.
        /// </summary>
        public void Initialize()
        {
            if ( true == IsNeedReset )
            {
                this.Reset();
                this.IsNeedReset = false;
            }
            this.InitializeCallBack();
        }

        /// <summary>
        /// Releases connections in a fixed order and always returns true. Project slots go first,
        /// and UserReset runs before m_ProjectRoot is cleared because UserReset finds its folders
        /// through m_ProjectRoot. When the root is already null, the stored project slot ids are
        /// dropped by Clear without being disconnected.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Reset()
        {
            if (null != m_ProjectRoot)
            {
//                InitializeCallBackが発見したを解放する
                foreach (ulong Ed in m_Slots)
                {
                    m_ProjectRoot.Disconnect(Ed);
                }
            }
            this.UserReset();

            m_ProjectRoot = null;
            m_Slots.Clear();

            // The monitor-status connection is on the first MonitorStatus element under the
            // SystemInfo root, so that element is looked up again here. The lookup is skipped when
            // the framework handle is no longer alive. The field is zeroed in every case, so a
            // failed lookup still forgets the slot.
            if (0 != m_MonitorStatusSlot)
            {
                EntityProvider _Prov = new EntityProvider();
                if (true == _Prov.IsAliveFrameworkHandle())
                {
                    IElement _Mon = null;
                    IRoot _Root = _Prov.FindRoot("SystemInfo");
                    if (null != _Root)
                    {
                        _Mon = _Root.FindFirstDescendant(Types.MonitorStatus);
                    }
                    if (null != _Mon)
                    {
                        _Mon.Disconnect(m_MonitorStatusSlot);
                    }
                }
                m_MonitorStatusSlot = 0;
            }

            return true;
        }

        /// <summary>
        /// ユーザー設定、デバイスコメント、オプションの接続を解放する
        /// </summary>
        /// <returns>true:常に成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool UserReset()
        {
            // m_UserRoot and m_ColorSlot are cleared together, and only when a colour slot is
            // stored. Zero in any slot field means no connection.
            if (null != m_UserRoot)
            {
                if (0 != m_ColorSlot)
                {
                    m_UserRoot.Disconnect(m_ColorSlot);
                    m_UserRoot = null;
                    m_ColorSlot = 0;
                }
            }

            if (null != m_ProjectRoot)
            {
                // All device-comment slots are on the first DeviceCommentDataFolder found. If no
                // folder is found, the ids stay in m_DevCmntSlots for a later call.
                IElement[] _DevCmntFolders = m_ProjectRoot.FindDescendants(Project.Types.DeviceCommentDataFolder);
                if (null != _DevCmntFolders && 0 < _DevCmntFolders.Length)
                {
                    foreach (ulong Ed in m_DevCmntSlots)
                    {
                        _DevCmntFolders[0].Disconnect(Ed);
                    }
                    m_DevCmntSlots.Clear();
                }

                // Each option slot belongs to a named child of the first option folder. A slot is
                // zeroed only after its child is found and disconnected, so a missing child leaves
                // the id in place.
                IElement[] _OptFolders = m_ProjectRoot.FindDescendants(OptionTypes.OptionFolder);
                if (null != _OptFolders && 0 < _OptFolders.Length)
                {
                    if (0 != m_OptSfcSlot)
                    {
                        IElement _OptSfc = _OptFolders[0].FindChild("Sfc");
                        if (null != _OptSfc)
                        {
                            _OptSfc.Disconnect(m_OptSfcSlot);
                            m_OptSfcSlot = 0;
                        }
                    }
                    if (0 != m_OptCommonSlot)
                    {
                        IElement _OptCommon = _OptFolders[0].FindChild("Common");
                        if (null != _OptCommon)
                        {
                            _OptCommon.Disconnect(m_OptCommonSlot);
                            m_OptCommonSlot = 0;
                        }
                    }
                    if (0 != m_OptDevCmntSlot)
                    {
                        IElement _OptDevCmnt = _OptFolders[0].FindChild("DeviceComment");
                        if (null != _OptDevCmnt)
                        {
                            _OptDevCmnt.Disconnect(m_OptDevCmntSlot);
                            m_OptDevCmntSlot = 0;
                        }
                    }
                    if (0 != m_OptLabelSlot)
                    {
                        IElement _OptLabel = _OptFolders[0].FindChild("Label");
                        if (null != _OptLabel)
                        {
                            _OptLabel.Disconnect(m_OptLabelSlot);
                            m_OptLabelSlot = 0;
                        }
                    }
                }

                // The comment-setting slot is on the first MultiCommentSetting descendant, and it
                // is cleared the same way as the option slots.
                IElement[] _CmntSettings = m_ProjectRoot.FindDescendants(Project.Types.MultiCommentSetting);
                if (null != _CmntSettings && 0 < _CmntSettings.Length)
                {
                    if (0 != m_devCmntSetSlot)
                    {
                        _CmntSettings[0].Disconnect(m_devCmntSetSlot);
                        m_devCmntSetSlot = 0;
                    }
                }
            }
            return true;
        }

        #region メンバ変数
        [MarshalAs(UnmanagedType.SysInt)]
        unsafe std.kn* m_lpMapSfcBlockListFrame;
        [MarshalAs(UnmanagedType.SysInt)]
        unsafe std.ko* m_lpMapSfcBlockListMonInfo;
        SfcBlockThreadControl m_ThreadControl;
        SignalHandler m_SignalHandler;
        /// <summary>
        /// Connection ids made on m_ProjectRoot. A non-empty list is what makes InitializeCallBack
        /// skip creating slots.
        /// </summary>
        List<ulong> m_Slots;
        ulong m_SystemInfoSlot;
        IRoot m_ProjectRoot;
        IRoot m_UserRoot;
        /// <summary>
        /// Slot on the SystemInfo MonitorStatus element. Reset relies on 0 here to skip the element
        /// lookup.
        /// </summary>
        ulong m_MonitorStatusSlot;
        /// <summary>
        /// Slot on m_UserRoot, which UserReset releases and zeroes.
        /// </summary>
        ulong m_ColorSlot;
        /// <summary>
        /// Slots on the first DeviceCommentDataFolder under m_ProjectRoot.
        /// </summary>
        List<ulong> m_DevCmntSlots;
        /// <summary>
        /// This field and the next three are slots on the Sfc, Common, DeviceComment and Label
        /// children of the option folder, in that order; 0 means none.
        /// </summary>
        ulong m_OptSfcSlot;
        ulong m_OptCommonSlot;
        ulong m_OptDevCmntSlot;
        ulong m_OptLabelSlot;
        /// <summary>
        /// Slot on the first MultiCommentSetting element under m_ProjectRoot.
        /// </summary>
        ulong m_devCmntSetSlot;
        // For refreshing showing model. 
        bool IsNeedReset;

        private const string CompiledFlagKey = "CompiledFlag";
        private const string RenameEventKey = "RenameElement";
        private const string ConvertCompletionKey = "ConvertCompletion";
        private const string RenameEventOldNameKey = "oldName";
        private const string RenameEventNewNameKey = "newName";
        private const string ProgramSourceEventKey = "ProgramSource";
        private const string ColorEventKey = "2";
        private const string BlkLstUpdateEventKey = "UpdateBlockListInfo";
        private const string SfcOptionCmntDisplayEventKey = "SfcBlockListDisplayLabelDevice";
        private const string LabelEventKey = "LabelType";
        private const string LabelColumnId = "ColumnID";
        private const string LabelTypeKey = "Type";
        private const string LabelEventUpdate = "Update";
        private const string CmntUpdatedEventKey = "ValueUpdated.";
        private const string MoveElementEventKey = "Move_Element";
        private const string Character_Num = "CharacterNum";
        private const string OptionReferenceOf = "ReferenceOf_";
        private const string EventUpdate = "Update";
        private const string Refer_Other_Device_Comment = "ReferOtherDeviceComment";
        private const string UnLocked = "UnLocked";
        private const string Locked = "Locked";
        private const string message = "message";
        private const string SetAllCommentMultiSetting = "SetAllCommentMultiSetting.";
        private const string PropertyTitle = "title";
        private const string AccessRightMessage = "message";
        private const string MessageMode = "mode";

        bool m_bIsConverterRunning;
        bool m_blUpdateLocked;

        /// <summary>
        /// Custom numeric format with ten zero-padded integer digits and eight fractional digits;
        /// for example, 12.5 formats as 0000000012.50000000.
        /// </summary>
        private const string Indexer_Pos_Format = "0000000000.00000000";
        #endregion メンバ変数

        /// <summary>
        /// Finalizer path: this goes through the public Dispose, which calls Dispose(true) and
        /// suppresses further finalization.
        /// </summary>
        private void ReleaseOnFinalize()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Reports whether target is one of the handlers in src's invocation list. Entries are
        /// compared with Delegate.Equals, so the same method on the same target matches. A null src
        /// has no handlers and gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsExistsDelegate(Delegate src, Delegate target)
        {
            if (null == src) return false;

            Delegate[] Delegates = src.GetInvocationList();
            for (int i = 0; i <Delegates.Length; i++)
            {
                if (Delegates[i].Equals(target))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates connections only when none are stored. It returns false both when slots already
        /// exist and when CreateSlots throws, so a false result does not tell the two cases apart.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool InitializeCallBack()
        {
            try
            {
                if (0 < m_Slots.Count)  return false;
                else return CreateSlots();
            }
            catch (global::System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// エンティティのコンパイルフラグを未コンパイル状態にする（通信安全版）
        /// 備考：
        ///    このメソッドでは通信対象とのメソッドを実行する前に未コンパイルになっているかどうかを
        ///    確認しています。既に未コンパイルの場合は、このメソッドの呼び出しを省略します。
        /// </summary>
        /// <param name="element">
        ///   sfcプログラム、ストラクチャーFB、FB/FUN、コンパイル結果エンティティ、
        ///   乱数発生回路のいずれか</param>
        /// <returns>true:未コンパイル状態に変更 false:null または既に未コンパイル</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool SetSafeUnCompiledFlag(Project.ICompilableData element)
        {
            bool result = true;
            // A null element returns false, the same result as an element that is already
            // uncompiled.
            if( null == element ) return false;

            // コンパイルフラグを未コンパイル状態にする
            if( result == element.CompiledFlag )
            {
                element.CompiledFlag = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// コンパイルフラグ変更かどうかの判定 ※ログ用
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :コンパイルフラグ変更
        ///    false:コンパイルフラグ以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsCompileFlagUpdateEvent(SignalArgs args)
        {
            // Any CompiledFlag entry counts here, whatever its value; IsUnCompiledEvent also
            // checks the value.
            return args.ContainsKey(CompiledFlagKey);
        }

        /// <summary>
        /// 未コンパイル状態かどうかの判定 ※ログ用
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :未コンパイル状態
        ///    false:コンパイル済み or コンパイルフラグ以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsUnCompiledEvent(SignalArgs args)
        {
            if ( true == args.ContainsKey(CompiledFlagKey) )
            {
                int flag;
                // The flag arrives as text: "0" gives true, "1" gives false, and text that does
                // not parse as an int also gives false.
                if( true == int.TryParse( args[CompiledFlagKey], out flag) )
                {
                    if( 0 == flag ) return true;// 未コンパイル状態
                    else                   return false;
                }
                else return false;
            }
            return false;
        }

        /// <summary>
        /// FBのENO等の属性に変更（更新、着脱）があったかどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangeFbENENOEvent(SignalArgs args)
        {
            return args.ContainsKey(Project.IFbPouEventKeys.UseENENO);
        }

        /// <summary>
        /// FUNのENO等の属性に変更（更新、着脱）があったかどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangeFunENENOEvent(SignalArgs args)
        {
            return args.ContainsKey(Project.IFunPouEventKeys.UseENENO);
        }

        /// <summary>
        /// FBのMCMCR等の属性に変更（更新、着脱）があったかどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangeFbMCMCREvent(SignalArgs args)
        {
            return args.ContainsKey(Project.IFbPouEventKeys.UseMCMCR);
        }

        /// <summary>
        /// FUNのリターンタイプに変更（更新、着脱）があったかどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangeFunReturnTypeEvent(SignalArgs args)
        {
            return args.ContainsKey(Project.IFunPouEventKeys.ReturnType);
        }

        /// <summary>
        /// 属性（FUNのリターンタイプ、FBのMCMCR、FBのENO、FUNのENO）の変更（更新、着脱）があった否か
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangePouEntityProperty(SignalArgs args)
        {
            // Returns true when any of the four attribute keys is present; false only when all
            // four are absent.
            if (  false == IsChangeFunReturnTypeEvent(args)
                && false == IsChangeFbMCMCREvent(args)
                && false == IsChangeFbENENOEvent(args)
                && false == IsChangeFunENENOEvent(args))
            {
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Pou Property Dialogに、タイトルを更新する判定 ※ログ用
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :タイトル変更  
        ///    false:対象外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangePouPropertyTitle(SignalArgs args)
        {
            return args.ContainsKey(PropertyTitle);
        }

        /// <summary>
        /// Window Title変更かどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :Window Title変更
        ///    false:Window Title以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsChangeWindowsTitle(IElement element, SignalArgs args)
        {
            // Any one of the five checks is enough. The data-name and access-right checks also
            // receive the element, while the others look only at the keys in args.
            bool result = false;

            // Pou Property TitleにはFB/FUNのタイトル
            if( true == IsChangePouPropertyTitle(args) ||
                true == IsChangeFunReturnTypeEvent(args) ||
                true == IsCompileFlagUpdateEvent(args) ||
                true == IsChangeDataNameEvent(element, args)||
                true == IsChangeAccessRightEvent(args))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// FB/FUN/sfcプログラムのコンパイル結果エンティティを生成したかどうかの判定 ※ログ用
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :FB/FUN/sfcプログラムのコンパイル完了メッセージ
        ///    false:コンパイル結果以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsConvertCompletionEvent(SignalArgs args)
        {
            return args.ContainsKey(ConvertCompletionKey);
        }

        /// <summary>
        /// データの名前を変更したかどうかの判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :名前変更完了
        ///    false:名前変更以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsEntityRenameEvent(SignalArgs args)
        {
            return args.ContainsKey(RenameEventKey);
        }

        /// <summary>
        /// データの名前を変更か判定
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :名前変更        
        ///    false:名前変更以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsEntityRenamingEvent(SignalArgs args)
        {
            // Tests the same key as IsEntityRenameEvent, so both return the same value for the
            // same args.
            return args.ContainsKey(RenameEventKey);
        }


        /// <summary>
        /// プログラムソースの保存完了したかどうかの判定 ※ログ用
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>
        ///    true :プログラムソースの保存完了
        ///    false:プログラムソースの保存完了以外
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsProgramSourceEvent(SignalArgs args)
        {
            return args.ContainsKey(ProgramSourceEventKey);
        }

        /// <summary>
        /// SystemInfoHandler
        /// </summary>
        /// <param name="args">Data included updated messages</param>
        /// <returns>true:メソッド処理成功、false:メソッド処理失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool OnSystemInfoEvent(IElement element, SignalArgs args)
        {
            try
            {
                // A message without args is treated as handled.
                if (null == args) return true;

                // Reset empties m_Slots, so a later Initialize will create the connections again.
                if (true == args.ContainsKey(SystemInfoKeyValues.START_OF_CLOSE_WINDOW_PROCESS))
                {
                    this.Reset();
                }
                return true;
            }
            catch (global::System.Exception)
            {
                // Any exception is swallowed and reported as false.
                return false;
            }
        }

        /// <summary>
        /// プログラムファイルのIDを取得する。
        /// ラベルやノードを更新次さいの引数となる要素から、プログラムのIDを取得する。
        /// </summary>
        /// <param name="element">プログラムファイル、プログラム、ラベル等</param>
        /// <returns>プログラムファイルのID</returns>
        private UInt64 GetProgramFileId(IElement element)
        {
            // Returns 0 for a null element, or whenever a needed parent or owner is missing.
            UInt64 id = 0;
            if (null != element)
            {
                // Labels and annotations sit under their program, so the parent's id is used in
                // their place.
                id = element.Id;

                // ラベル、コメント等の子要素が来た場合はプログラムに切り替える
                if ((uint)Project.Types.Label == element.Type ||
                    (uint)Project.Types.Annotation == element.Type)
                {
                    IElement IsProg = element.Parent;
                    if (null == IsProg) return 0;

                    id = IsProg.Id;
                }

                // プログラム、構造化ＦＢのIDからオーナーを取得する
                IElement owner = new EntityProvider().FindElement(id);
                if (null == owner) return 0;       // オーナーがnullだったらここで抜けます
                // A structured program is replaced by its container. When its parent is a POU type
                // folder, the id of the folder above that is used; otherwise the parent's own id
                // is used. If there is nothing above the type folder, the structured program's own
                // id is kept. For example, a label under a structured program inside a POU type
                // folder yields the id of the folder above that type folder.
                if ((uint)Project.Types.StructureProg == owner.Type)     // ストラクチャーＦＢは、FBまたはFUNを所有する
                {
                    IElement PouFolder = owner.Parent;
                    if (null == PouFolder) return 0;
                    if ((uint)Project.Types.PouTypeFolder == PouFolder.Type)
                    {
                        IElement PrjFolder = PouFolder.Parent;          
                        if( null != PrjFolder)
                        {
                            id = PrjFolder.Id;
                        }
                    }
                    else
                    {
                        id = PouFolder.Id;
                    }
                }
            }
            // For an owner that is not a structured program, the id found above is returned
            // unchanged.
            return id;
        }

        /// <summary>
        /// With disposing true, InternalFinalize runs directly. With false, the finalizer case, the
        /// call goes through ReleaseOnFinalize and ends in the same InternalFinalize call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                InternalFinalize();
            }
            else
            {
                ReleaseOnFinalize();
            }
        }

        /// <summary>
        /// SuppressFinalize after the cleanup keeps any finalizer from running the cleanup a second
        /// time.
        /// </summary>
        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
