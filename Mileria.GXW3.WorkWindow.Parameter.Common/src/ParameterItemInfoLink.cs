/*
 * Wraps a separately created editor control as a parameter item and forwards most item operations
 * to it. InitializeItem finds the editor entry whose type matches EditorType, creates the control,
 * pins it with a GCHandle, adds it hidden to the shared editor container, and initialises it
 * through the first of three interfaces it implements. Apply, register, check, default, modified,
 * status and undo calls then cast the stored control to IPartsEditorControl, and a missing control
 * counts as success, default or unmodified. The device-range methods use
 * ISimpleSettingRangeControlDeviceLink instead, and TerminateItem disposes the control and frees
 * the handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 設定アイテム情報を格納するクラス(パーツエディタ連携型)
    /// </summary>
    public class ParameterItemInfoLink : ParameterItemInfo
    {
        /// <summary>
        /// Holds the created editor. It is null before InitializeItem, when no entry matches or
        /// creation yields nothing, and after TerminateItem, and every forwarding method checks for
        /// that first.
        /// </summary>
        private UserControl m_PartsEditorCtrl;
        /// <summary>
        /// Set only through SetCheckerAccessor and handed to the editor on register and check;
        /// until it is set, those calls pass null.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        // コントローラブリッジへの渡し用
        GCHandle m_GCHandle;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterItemInfoLink( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
        }

        #region "Property"
        /// <summary>
        /// エディタコントロールのプロパティ
        /// </summary>
        public UserControl LinkEditor
        {
            get
            {
                return ( m_PartsEditorCtrl );
            }
            set
            {
                // Assigning here replaces the reference without disposing the previous control or
                // touching m_GCHandle, so TerminateItem later disposes whatever control was
                // assigned last.
                m_PartsEditorCtrl = value;
            }
        }
        #endregion

        #region "Overrides methods"
        /// <summary>
        /// Returns true with no editor when no entry matches EditorType or creation yields null;
        /// returns false only when data access fails or the control implements none of the known
        /// interfaces.
        /// </summary>
        public override bool InitializeItem()
        {
            // A new accessor bound to the item's connect element; if connecting fails, false is
            // returned before anything is created or disposed.
            ParameterDataAccessor connectEntityData = new ParameterDataAccessor();

            // 局別機能設定のパラメータデータを取得
            if( !connectEntityData.ConnectParameterData( m_EntityAccessor.ConnectElementID ) )
            {
                return false;
            }

            // Receives every editor entry for the element, and the matching one is picked from it
            // below.
            List<ST_PARTSEDITOR_INFO> PartsEditorInfoList = new List<ST_PARTSEDITOR_INFO>();
            if( !connectEntityData.GetPartsEditorInfo( ref PartsEditorInfoList ) )
            {
                return false;
            }

            // FindIndex returns the first entry whose dwEditorType equals this item's EditorType,
            // so a later entry with the same type is never used.
            int EditorIndex = PartsEditorInfoList.FindIndex
                (
                    delegate( ST_PARTSEDITOR_INFO PartsInfo )
                    {
                        return ( EditorType == PartsInfo.dwEditorType );
                    }
                );

            // No matching entry is not an error: the item keeps no editor, and every forwarding
            // method below then behaves as it does without one.
            if( EditorIndex == -1 )
            {
                return true;
            }

            // エディタクラス名をコントローラブリッジへの渡し用に編集する
            ST_PARTSEDITOR_INFO stPartsInfo = PartsEditorInfoList[EditorIndex];
            // The class name is edited on a local copy and written back, because the creation call
            // below reads the entry from the list rather than from the local.
            ChangeToPartsEditorClassName( ref stPartsInfo );
            PartsEditorInfoList[EditorIndex] = stPartsInfo;

            // Disposes any editor from an earlier initialisation first, so its handle is freed
            // before a new one is allocated.
            TerminateItem();
            m_PartsEditorCtrl = CommonFunction.CreatePartsEditorObject( PartsEditorInfoList[EditorIndex], m_EventTransferInstance );
            // A null result also returns true: the item simply has no editor and no handle is
            // allocated.
            if( m_PartsEditorCtrl == null )
            {
                return true;
            }

            // コントローラブリッジへの渡し用ハンドル
            m_GCHandle = GCHandle.Alloc( m_PartsEditorCtrl );

            // 編集用領域に追加
            m_EditorContainer.Controls.Add( m_PartsEditorCtrl );
            // The control stays hidden until ShowLinkEditor or ActiveParameter passes it to
            // ShowEditorControl.
            m_PartsEditorCtrl.Visible = false;

            // Initialize Local Station Setting
            if( m_PartsEditorCtrl is IInitializeControlDeviceLink )
            {
                // The interfaces are tried in a fixed order, and a control implementing several is
                // initialised only through the first match. The first two also receive ItemID,
                // which the IPartsEditorControl path does not get.
                return ( ( m_PartsEditorCtrl as IInitializeControlDeviceLink )
                    .InitializeControlDevice(
                        m_EntityAccessor.ConnectElementID,
                        m_EntityAccessor.ConnectChildElementName,
                        GroupID,
                        CategoryID,
                        ItemID ) );
            }
            else if( m_PartsEditorCtrl is IPartsEditorDialogControlFXV )
            {
                return ( ( m_PartsEditorCtrl as IPartsEditorDialogControlFXV )
                    .InitializeControl( m_EntityAccessor.ConnectElementID,
                    m_EntityAccessor.ConnectChildElementName,
                    GroupID,
                    CategoryID,
                    ItemID ) );
            }

            IPartsEditorControl interfaceCtrl;
            // When none of the three interfaces match, false is returned, but the control stays
            // created, pinned and inside the editor container until TerminateItem runs.
            if( m_PartsEditorCtrl is IPartsEditorControl )
            {
                interfaceCtrl = m_PartsEditorCtrl as IPartsEditorControl;
            }
            else
            {
                return false;
            }

            // The editor's own initialisation result becomes the item's result.
            return ( interfaceCtrl.InitializeControl( m_EntityAccessor.ConnectElementID, m_EntityAccessor.ConnectChildElementName, GroupID, CategoryID ) );
        }

        /// <summary>
        /// Dispose and handle free happen only while a control exists, so calling this twice does
        /// not free the handle twice.
        /// </summary>
        public override void TerminateItem()
        {
            if( m_PartsEditorCtrl != null )
            {
                m_PartsEditorCtrl.Dispose();
                m_PartsEditorCtrl = null;

                m_GCHandle.Free();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ParentControl"></param>
        public override void ShowLinkEditor( Control ParentControl )
        {
            // Both checks fail quietly: when there is no editor, or the editor reports itself
            // unavailable, nothing is shown.
            if( !PreCheckShowLinkEditor() )
            {
                return;
            }

            if( !IsAvailablePartsControlInterface() )
            {
                return;
            }

            CommonFunction.ShowEditorControl( m_EditorContainer, m_PartsEditorCtrl );
            m_PartsEditorCtrl.Focus();
        }

        /// <summary>
        /// Virtual so derived items can add conditions; this version only requires that an editor
        /// exists.
        /// </summary>
        protected virtual bool PreCheckShowLinkEditor()
        {
            if( m_PartsEditorCtrl == null )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Editors without IAvailabilityConfirmation count as available.
        /// </summary>
        protected bool IsAvailablePartsControlInterface()
        {
            IAvailabilityConfirmation ctrl = m_PartsEditorCtrl as IAvailabilityConfirmation;
            if( ctrl != null )
            {
                if( !ctrl.IsAvailable() )
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Col and Row are set only when the editor reports a successful restore, so a failed or
        /// editor-less restore returns a default-constructed EdittingData.
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData edittingData = new EdittingData();

            // A direct cast throws for a non-null control lacking IPartsEditorControl; the null
            // check only catches a missing editor.
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return ( edittingData );
            }

            // The editor fills this with the operations it performed during the restore.
            OperationData OpeData = new OperationData();
            if( interfaceCtrl.RestoreDefaultValue( ref OpeData ) )
            {
                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                // Operation data is attached only when the editor reports operations, so an empty
                // restore records no undo step.
                if( 0 < OpeData.Count )
                {
                    edittingData.LinkOperationData = OpeData;
                }
            }

            return ( edittingData );
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="szString"></param>
        public override void GetValueString( ref string szString )
        {
            // The cell shows a fixed resource string rather than a value taken from the editor;
            // EditorType 58 uses a different resource string instead.
            szString = StringResource.Instance.GetString( GXW3StringID.STRID_WORK_PRM_EDITING );

            // 特定のエディタ種別では別の文字列を表示
            if( 58 == EditorType )
            {
                szString = StringResource.Instance.GetString( GXW3StringID.STRID_ERROR_LINK_SETTING );
            }
        }


        #region ControlDeviceの特殊インターフェース

        /// <summary>
        /// 展開構成を取得するために特殊なインターフェースを使う
        /// </summary>
        /// <returns></returns>
        public List<IDevRangeItemInfoRange> CollectEdittingDeviceRangeValue()
        {
            // 特定対象以外は無視
            ISimpleSettingRangeControlDeviceLink ctrl
                = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            // Only editors that implement ISimpleSettingRangeControlDeviceLink take part in the
            // device-range calls; any other control, or no editor, yields null here.
            if( ctrl == null )
            {
                return null;
            }

            return ctrl.CollectEdittingDeviceRangeValue();
        }
        /// <summary>
        /// Uses the same interface filter as above, and passes dwDeviceCode through unchanged.
        /// </summary>
        public List<ILatchRangeData> CollectEdittingLatchDeviceRange( uint dwDeviceCode )
        {
            ISimpleSettingRangeControlDeviceLink ctrl
               = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            if( ctrl == null )
            {
                return null;
            }

            return ctrl.CollectEdittingLatchDeviceRange( dwDeviceCode );
        }

        /// <summary>
        /// パーツエディタにデバイス点数を設定する
        /// </summary>
        /// <param name="dwDeviceCode"></param>
        /// <param name="dwDevicePoint"></param>
        public void SetValueDevicePoint( uint dwDeviceCode, uint dwDevicePoint )
        {
            ISimpleSettingRangeControlDeviceLink ctrl
               = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            // Setting the point count is skipped without notice when the editor lacks the range
            // interface.
            if( ctrl == null )
            {
                return;
            }


            ctrl.SetValueDevicePoint( dwDeviceCode, dwDevicePoint );
        }
        public void SetValueLatchDeviceRange( List<ILatchRangeData> LatchRangeDataList )
        {
            ISimpleSettingRangeControlDeviceLink ctrl
               = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            // The list is handed over as is; without the range interface the call does nothing.
            if( ctrl == null )
            {
                return;
            }

            ctrl.SetValueLatchDeviceRange( LatchRangeDataList );
        }

        /// <summary>
        /// デバイスのレンジを復元するためにエディタからデフォルト値を取得する
        /// </summary>
        /// <param name="dwDeviceCode"></param>
        /// <returns></returns>
        public int GetDefaultDevicePoint( uint dwDeviceCode )
        {
            ISimpleSettingRangeControlDeviceLink ctrl
               = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            if( ctrl == null )
            {
                // -1 is the result when there is no editor or it lacks the range interface.
                return -1;
            }

            return ctrl.GetDefaultDevicePoint( dwDeviceCode );
        }
        public List<ILatchRangeData> GetDefaultLatchDeviceRange( uint dwDeviceCode )
        {
            ISimpleSettingRangeControlDeviceLink ctrl
               = m_PartsEditorCtrl as ISimpleSettingRangeControlDeviceLink;

            if( ctrl == null )
            {
                // null when the range interface is absent, the same as in the other range queries.
                return null;
            }

            return ctrl.GetDefaultLatchDeviceRange( dwDeviceCode );
        }


        #endregion

        /// <summary>
        /// Only the editor's result is returned; the result of the base apply is discarded.
        /// </summary>
        public override bool ApplyEditValue()
        {
            // The base apply always runs, even when no editor exists.
            base.ApplyEditValue();

            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return true;
            }

            return ( interfaceCtrl.ApplyEditValue() );
        }

        public override bool RegistEditValue()
        {
            // コントローラブリッジを介して設定を渡す必要がある
            IPartsEditorControl callPartsEditorCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( callPartsEditorCtrl == null )
            {
                return true;
            }

            return callPartsEditorCtrl.RegistEditValue( m_CheckerAccessor );
        }

        /// <summary>
        /// With no editor the item counts as default; the editor is always asked with false.
        /// </summary>
        public override bool IsDefaultValue()
        {
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return true;
            }

            return ( interfaceCtrl.IsDefaultValue( false ) );
        }

        /// <summary>
        /// bCheckOnly and the stored checker are passed through; with no editor the check passes.
        /// </summary>
        public override bool CheckEditValue( bool bCheckOnly )
        {
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return true;
            }

            return interfaceCtrl.CheckEditValue( bCheckOnly, m_CheckerAccessor );
        }

        public override bool IsModified()
        {
            // The item's own Modified flag wins; otherwise the editor decides, and no editor means
            // unmodified.
            if( Modified )
            {
                return true;
            }

            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return false;
            }

            return ( interfaceCtrl.IsModified() );
        }

        /// <summary>
        /// Returns 0 with no editor; the editor is queried with false.
        /// </summary>
        public override ushort CheckDataStatus()
        {
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return ( 0 );
            }

            return ( interfaceCtrl.CheckDataStatus( false ) );
        }

        public override void ActiveParameter( ParamEventArgs args )
        {
            if( m_PartsEditorCtrl == null )
            {
                return;
            }

            // Unlike ShowLinkEditor, this skips the availability check and casts directly, so the
            // editor must implement IPartsEditorControl.
            CommonFunction.ShowEditorControl( m_EditorContainer, m_PartsEditorCtrl );
            ( (IPartsEditorControl)m_PartsEditorCtrl ).ActiveParameter( args );
        }

        /// <summary>
        /// With no editor, false is returned, so no node is matched to this item.
        /// </summary>
        public override bool IsIncludeNodeID( uint dwNodeID )
        {
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return false;
            }

            return ( interfaceCtrl.IsIncludeNodeID( dwNodeID ) );
        }

        /// <summary>
        /// Hands undo data back to the editor; with no editor the data is ignored.
        /// </summary>
        public override void RestoreEditOperation( OperationData OperationData )
        {
            IPartsEditorControl interfaceCtrl = (IPartsEditorControl)m_PartsEditorCtrl;
            if( interfaceCtrl == null )
            {
                return;
            }

            interfaceCtrl.RestoreEditOperation( OperationData );
        }

        /// <summary>
        /// Only affects later RegistEditValue and CheckEditValue calls, which read the field when
        /// they run.
        /// </summary>
        public override void SetCheckerAccessor( CheckerAccessor Checker )
        {
            m_CheckerAccessor = Checker;
        }

        public override bool EqualsControl( Control LinkEditorCtrl )
        {
            // When there is no editor the result is false, even if LinkEditorCtrl is also null,
            // because the null test comes first.
            return ( ( m_PartsEditorCtrl != null ) && ( m_PartsEditorCtrl.Equals( LinkEditorCtrl ) ) );
        }

        /// <summary>
        /// バイナリデータの設定
        /// </summary>
        /// <param name="binary"></param>
        /// <param name="dwBinarySize"></param>
        public override void SetBinaryData( ref byte[] binary, uint dwBinarySize )
        {
            // Uses the LinkEditor property with an "as" cast, so a control without
            // IPartsEditorControl is skipped here rather than throwing. The array is passed by
            // ref, so the editor may replace it.
            IPartsEditorControl interfaceCtrl = LinkEditor as IPartsEditorControl;
            if( interfaceCtrl == null )
            {
                return;
            }

            interfaceCtrl.SetBinaryData( ref binary, dwBinarySize );
        }

        #endregion


    }

}
