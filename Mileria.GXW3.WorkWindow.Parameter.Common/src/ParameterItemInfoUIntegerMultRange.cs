/*
 * Holds one unsigned-integer parameter as display text, converting between stored and shown values
 * by Unit through the multiple-range entity accessors. InitializeItem loads default and current
 * text, divided by Unit. SetValueString and RestoreDefaultValue change the text in memory once
 * NotifyBeforeChange allows it, then call NotifyChange, and RegistEditValue multiplies back by
 * Unit and writes the entity. Each notify method first tells SetNodeID listeners whether the value
 * is non-empty, then tells NodeID listeners the scaled value. Edit and default values are compared
 * as text, so the change and default checks depend on the normalised form TryParse gives.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 設定アイテム情報を格納するクラス(UINT型)
    /// </summary>
    public class ParameterItemInfoUIntegerMultRange : ParameterItemInfo
    {
        /// <summary>
        /// Default in display units. It stays empty when DefaultValue is empty, and IsDefaultValue
        /// compares the edit text against it.
        /// </summary>
        private string m_szDefaultValue;
        /// <summary>
        /// Current text in display units; an empty string means no value is set.
        /// </summary>
        private string m_szEditValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterItemInfoUIntegerMultRange( EventTransfer EventTransferInstance ) : base( EventTransferInstance )
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }

        /// <summary>
        /// Fails only when a non-empty DefaultValue is not an unsigned number or the entity read
        /// returns non-zero.
        /// </summary>
        public override bool InitializeItem()
        {
            // 設定値の初期化
            if( !string.IsNullOrEmpty( DefaultValue ) )
            {
                uint dwValue = 0;
                if( !uint.TryParse( DefaultValue, out dwValue ) )
                {
                    return false;
                }

                // 単位補正 (xxxxx / 1 , xxxxx / 100 => x.xx )
                dwValue = ( uint )( dwValue / Unit );

                // The cast to uint drops any fraction: with DefaultValue "12345" and Unit 100 the
                // text is "123", which RegistValue later stores as 12300.
                m_szDefaultValue = dwValue.ToString();
            }
            // エンティティからの初期化
            if( GetEntitySettingValue() )
            {
                // The entity is read only when GetEntitySettingValue allows it; otherwise the edit
                // text stays empty.
                uint dwValue = 0;
                uint dwRet = m_EntityAccessor.GetEditingValue_UIntegerMultRange( NodeID, ref dwValue );
                if( dwRet != 0 )
                {
                    return false;
                }

                // 単位補正 (xxxxx / 1 , xxxxx / 100 => x.xx )
                dwValue = ( uint )( dwValue / Unit );

                // The value is truncated the same way as the default, so a stored 12399 with Unit
                // 100 shows as "123".
                m_szEditValue = dwValue.ToString();
            }

            return true;
        }

        public override void GetValueString( ref string szString )
        {
            // An empty value shows as blank with no unit suffix; otherwise a space and UnitStr
            // follow the number.
            if( string.IsNullOrEmpty( m_szEditValue ) )
            {
                szString = "";
            }
            else
            {
                szString = m_szEditValue;

                if( !string.IsNullOrEmpty( UnitStr ) )
                {
                    szString = szString + " " + UnitStr;
                }
            }
        }

        /// <summary>
        /// The returned EdittingData carries Col, Row and before/after text only when the value
        /// actually changed; otherwise it is default-constructed.
        /// </summary>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData edittingData = new EdittingData();

            string szReviceString = szString;
            // The return code is ignored. Unparsable text keeps its raw form, because TryParse
            // leaves szReviceString untouched on failure.
            TryParse( szString, ref szReviceString );
            if( ( szReviceString != m_szEditValue ) && ( NotifyBeforeChange( szReviceString ) ) )
            {
                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = m_szEditValue;
                edittingData.AfterString = szReviceString;

                m_szEditValue = szReviceString;

                Modified = true;

                // Listeners are notified only after the new text and Modified have been stored;
                // this step has no cancel.
                NotifyChange( m_szEditValue );
            }

            return ( edittingData );
        }

        public override bool RegistEditValue()
        {
            // Registers the current edit text.
            return RegistValue( m_szEditValue );
        }

        public override bool RegistEditValue( string szEditValue )
        {
            // Registers the supplied text, and the edit text is left as it is.
            return RegistValue( szEditValue );
        }

        public override EdittingData RestoreDefaultValue()
        {
            EdittingData edittingData = new EdittingData();

            // Skipped when the value already equals the default, when EditorType is 2, or when a
            // before-listener cancels.
            if( ( m_szEditValue != m_szDefaultValue ) && ( 2 != EditorType ) && ( NotifyBeforeChange( m_szDefaultValue ) ) )
            {
                Modified = true;

                edittingData.Col = DispCol;
                edittingData.Row = DispRow;
                edittingData.BeforeString = m_szEditValue;
                edittingData.AfterString = m_szDefaultValue;

                m_szEditValue = m_szDefaultValue;

                NotifyChange( m_szEditValue );
            }

            return ( edittingData );
        }

        public override bool IsDefaultValue()
        {
            // This is a plain text comparison, so an empty value and "0" count as different.
            return ( m_szEditValue == m_szDefaultValue );
        }

        public override bool IsNumericItem()
        {
            return true;
        }

        /// <summary>
        /// Returns 2 for non-empty text that is not an unsigned number, and 0 otherwise. Parsing
        /// normalises the text, so "007" and " 12 " become "7" and "12", while "-1" fails.
        /// </summary>
        public override uint TryParse( string szString, ref string szReviceString, bool bMessage = false )
        {
            uint dwRet = 0;
            string szTempValue = szString;

            if( string.IsNullOrEmpty( szTempValue ) )
            {
                // An empty input becomes "0" only when the item has no enabling setting; otherwise
                // it stays empty and clears the setting on register.
                if ( !IsValidSetting() ) 
                {
                    uint dwTemp = 0;

                    szReviceString = dwTemp.ToString();
                }
            }
            else
            {
                uint dwTemp = 0;
                if ( !uint.TryParse( szTempValue, out dwTemp ) ) 
                {
                    dwRet = 2;
                }
                else
                {
                    szReviceString = dwTemp.ToString();
                }
            }
            return ( dwRet );
        }

        public override string GetClipString()
        {
            // The invalid-value text takes precedence only when the item is invalid and that text
            // is non-empty; otherwise the edit text is copied without its unit.
            if( ( false == ItemValid ) && ( "" != InvalidValue ) )
            {
                return ( InvalidValue );
            }
            else
            {
                return ( m_szEditValue );
            }
        }

        #region "Private Methods"
        /// <summary>
        /// An empty value disables the setting; otherwise the parsed value is multiplied by Unit
        /// before storing.
        /// </summary>
        private bool RegistValue( string szValue )
        {
            // 値チェック
            if( string.IsNullOrEmpty( szValue ) )
            {
                return RegistSetting( false );
            }

            // Reached only with non-empty text; text that does not parse fails without writing
            // anything.
            uint dwSetValue = 0;
            if( !uint.TryParse( szValue, out dwSetValue ) )
            {
                return false;
            }

            // 単位補正(1倍)
            double dScaledValue = ( double )dwSetValue * Unit;
            // With Unit 100 and a value of 50000000 the product is 5000000000, which exceeds
            // 4294967295, so false is returned and nothing is written.
            if( dScaledValue > System.UInt32.MaxValue )
            {
                return false;
            }
            dwSetValue = ( uint )dScaledValue;

            // The entity is written before RegistSetting(true) marks the setting as enabled; if
            // the write fails, the enable step does not run.
            uint dwRet = m_EntityAccessor.SetEditingValue_UIntegerMultRange( NodeID, ref dwSetValue );
            if( dwRet != 0 )
            {
                return false;
            }

            if( !RegistSetting( true ) )
            {
                return false;
            }

            return true;
        }

        private bool NotifyBeforeChange( string szValue )
        {
            bool bRet = true;
            // The enabling-node stage runs only when IsValidSetting is true and a before-listener
            // is registered on SetNodeID.
            if( ( IsValidSetting() ) && 
                ( m_EventTransferInstance.IsRegistBeforeNode( m_EntityAccessor.ConnectElementID, SetNodeID ) ) )
            {
                ParamEventArgs args = m_EntityAccessor.CreateIntParamData_Boolean( !string.IsNullOrEmpty( szValue ) );

                m_EventTransferInstance.FireNotifyBefore( m_EntityAccessor.ConnectElementID, SetNodeID, args );

                bRet = ( !args.Cancel );
            }

            // The value stage runs only if the first stage did not cancel and the text parses, so
            // empty text skips it and is allowed.
            if( ( bRet ) && 
                ( m_EventTransferInstance.IsRegistBeforeNode( m_EntityAccessor.ConnectElementID, NodeID ) ) )
            {
                uint dwValue = 0;
                if( uint.TryParse( szValue, out dwValue ) )
                {
                    // 単位補正(1倍 or 10の整数倍)
                    double dMapwValue = dwValue * Unit;

                    ParamEventArgs args = m_EntityAccessor.CreateIntParamData_UIntegerMultRange( (uint)dMapwValue );

                    // Flags a value whose scaled form overflows a uint, and also sends the full
                    // value as text, for example with Unit 10 and 500000000 the value 5000000000.
                    bool bRange = ( ( System.UInt32.MaxValue / Unit ) <= dwValue );
                    // The test uses <=, so a value exactly equal to UInt32.MaxValue / Unit is
                    // flagged as well; with Unit 1 that is 4294967295.
                    args.bParam1 = bRange;
                    if( bRange )
                    {
                        // 範囲外の場合は文字列で値を渡す
                        args.String = ( ( ulong )dMapwValue ).ToString();
                    }

                    m_EventTransferInstance.FireNotifyBefore( m_EntityAccessor.ConnectElementID, NodeID, args );

                    bRet = ( !args.Cancel );
                }
            }

            return ( bRet );
        }

        private void NotifyChange( string szValue )
        {
            // Mirrors NotifyBeforeChange after the change is stored. Nothing can cancel here, and
            // the value stage does not depend on the first stage.
            if( ( IsValidSetting() ) && 
                ( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, SetNodeID ) ) )
            {
                ParamEventArgs args = m_EntityAccessor.CreateIntParamData_Boolean( !string.IsNullOrEmpty( szValue ) );

                m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, SetNodeID, args );
            }
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) )
            {
                uint dwValue = 0;
                // Text that does not parse, including empty text, sends no value notification.
                if( uint.TryParse( szValue, out dwValue ) )
                {
                    // 単位補正(1倍 or 10の整数倍)
                    double dMapwValue = dwValue * Unit;

                    ParamEventArgs args = m_EntityAccessor.CreateIntParamData_UIntegerMultRange( (uint)dMapwValue );

                    bool bRange = ( ( System.UInt32.MaxValue / Unit ) <= dwValue );
                    args.bParam1 = bRange;
                    if( bRange ) 
                    {
                        // 範囲外の場合は文字列で値を渡す
                        args.String = ( ( ulong )dMapwValue ).ToString();
                    }

                    m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, args );
                }
            }
        }
        #endregion
    }
}
