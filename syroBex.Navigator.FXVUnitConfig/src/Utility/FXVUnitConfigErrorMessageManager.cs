/*
 * Extends the shared error-message manager with FXV-specific message texts and with formatting for
 * connection-check errors. InitializeMessageDictionary builds on the base table, replacing one
 * entry and adding the rest. ChangeErrorMessageGXW3 rewrites the caption of every entry present
 * when it is called. ShowMessageBoxForCheckConnectionError picks the stored entry for an error
 * code and fills its placeholders according to the code's range and the kind of error object. It
 * then shows the message box with an arrow cursor, restores the cursor and returns the user's
 * choice. GetObjectTypeString supplies the unit-kind words used in those messages.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using System;
using System.Text;
using System.Windows.Forms;
using MSFData = syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig.Utility {
    /// <summary>
    /// エラーメッセージを管理するクラス
    /// </summary>
    public class FXVUnitConfigErrorMessageManager : Config.Utility.ErrorMessageManager {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iConfigErrorCd">コンフィグエラーコード</param>
        public FXVUnitConfigErrorMessageManager( int iConfigErrorCd )
            : base( iConfigErrorCd ) {
        }

        /// <summary>
        /// メッセージ辞書を初期化します。
        /// </summary>
        protected override void InitializeMessageDictionary() {
            // The base table is filled first so that the entries below can override or extend it.
            base.InitializeMessageDictionary();

            //Hardwareエラー
            if( this.m_MessageDictionary.ContainsKey( 0x1003 ) ) {
                // This key may already exist in the base table, so it is replaced in place; the
                // remaining keys go through Add without that check.
                this.m_MessageDictionary[ 0x1003 ] = new MessageBoxData( MSGResources.IDS_ERR_IMPORT_IMAGE_OVERSIZE_FXV );
            } else {
                this.m_MessageDictionary.Add( 0x1003, new MessageBoxData( MSGResources.IDS_ERR_IMPORT_IMAGE_OVERSIZE_FXV ) );
            }

            //Allocateエラー
            this.m_MessageDictionary.Add( 0x2003, new MessageBoxData( MSGResources.IDS_ERR_ALLOCATION_FXVUNIT ) );

            //Connectionエラー
            this.m_MessageDictionary.Add( 0x3A01, new MessageBoxData( MSGResources.IDS_ERR_CONNECTION_FXVSAMEGOT ) );
            this.m_MessageDictionary.Add( 0x3405, new MessageBoxData( MSGResources.IDS_ERR_CONNECT_COMBINATION ) );
            this.m_MessageDictionary.Add( 0x3302, new MessageBoxData( MSGResources.IDS_ERR_CONNECTION_DIRECT ) );

            //DoubleClickエラー
            this.m_MessageDictionary.Add( 0xF202, new MessageBoxData( MSGResources.IDS_ERR_FXV_DOUBLECLICK_PJ_NOT_FOUND ) );
            this.m_MessageDictionary.Add( 0xF203, new MessageBoxData( MSGResources.IDS_ERR_FXV_DOUBLECLICK_CPU_NOT_FOUND ) );
            this.m_MessageDictionary.Add( 0x1505, new MessageBoxData( MSGResources.IDS_ERR_OPEN_PARAMETER_FXV ) );

            //Copyエラー
            this.m_MessageDictionary.Add( 0xF204, new MessageBoxData( MSGResources.IDS_ERR_NOT_DELETED_FOR_FXV ) );

            //Numberingエラー
            this.m_MessageDictionary.Add( 0x2107, new MessageBoxData( MSGResources.IDS_ERR_ALLOCATION_COUNT ) );

            //Changeエラー
            this.m_MessageDictionary.Add( 0x1510, new MessageBoxData( MSGResources.IDS_ERR_FXV_UNIT_VERSION_CHANGE ) );

            // Shares its text with 0x3405; when shown it is formatted with the unit kinds of the
            // from and to ends.
            this.m_MessageDictionary.Add( 0x3102, new MessageBoxData( MSGResources.IDS_ERR_CONNECT_COMBINATION ) );

        }

        /// <summary>
        /// エラーメッセージのキャプションをGXW3用に切り替えます。
        /// </summary>
        public void ChangeErrorMessageGXW3() {
            // Only the Caption of each stored entry changes; messages, buttons and icons stay as
            // set, and entries added after this call keep their old caption.
            foreach( int key in this.m_MessageDictionary.Keys ) {
                m_MessageDictionary[ key ].Caption = MSGResources.IDS_ERR_CAPTION_GXW3;
            }
        }

        /// <summary>
        /// ShowMessageBoxForCheckConnectionError
        /// </summary>
        /// <param name="errData"></param>
        /// <returns>DialogResult.OK or DialogResult.Cancel</returns>
        public override DialogResult ShowMessageBoxForCheckConnectionError( Config.Data.LogicalCheckErrorData errData ) {
            if( errData == null ) {
                //引数null
                throw new ArgumentNullException();
            }
            // During a reload no box is shown and OK is returned as if the user had confirmed.
            if( this.Reload ) {
                //Reload中は何もしない
                return DialogResult.OK;
            }
            //エラー内容につけた管理IDを取得する
            if( errData.ErrorCode == 0x2107 ) {
                //割付数エラー
                return base.ShowMessageBoxForCheckConnectionError( errData );
            }

            // Code 0x2107 never reaches this lookup because it was handed to the base method
            // above. For every other code, the Caption, Buttons and Icon of data are used for the
            // box below.
            syroBex.Navigator.Config.Utility.ErrorMessageManager.MessageBoxData data = base.GetErrorMessageBoxData( (int)errData.ErrorCode );
            string strMessage = string.Empty;

            // Allocation codes run from 0x2000 up to, but not including, 0x2300. Only 0x2003,
            // 0x2101 and 0x2201 are formatted; any other code in the range, or an error that is
            // not an AllocateErrorData, leaves the message empty.
            if( 0x2000 <= errData.ErrorCode && errData.ErrorCode < 0x2300 ) {
                //Allocateエラー
                AllocateErrorData allocErrData = errData as AllocateErrorData;
                if( allocErrData == null ) {
                    //アロケートでのキャストこけたら何もしない     
                } else {
                    switch( errData.ErrorCode ) {
                        // Builds the stored text followed by one line per target object. Each line
                        // starts with the point mark and, when the error carries an FXV source
                        // profile, adds the CPU unit-kind word.
                        case 0x2003: {
                            //エラーの事象ごとに処理する
                            StringBuilder sb = new StringBuilder();
                            sb.Append( data.Message );
                            sb.Append( MSGResources.IDS_ALL_PARAGRAPH );
                            int i = 0;
                            foreach( MSFData.SCObject target in allocErrData.TargetSCObjects ) {
                                //part情報表記
                                //part名取得(FXVは型番ではなく、unit代表カテゴリ名取得)
                                sb.Append( MSGResources.IDS_ERR_POINT );
                                MSFData.ProfileFXVConfigUnitInfo info = errData.SourceProfileFXV;
                                if( info != null ) {
                                    sb.Append( MSGResources.IDS_UNITKIND_CPU );
                                }
                                // The separator is written after every line except the last; with
                                // three targets, i runs 0, 1 and 2 and separators follow only the
                                // first two lines.
                                if( i < allocErrData.TargetSCObjects.Count - 1 ) {
                                    sb.Append( MSGResources.IDS_ALL_PARAGRAPH );
                                }
                                i++;
                            }
                            strMessage = sb.ToString();

                            break;
                        }
                        case 0x2101: {
                            // The stored text takes the upper bound as {0}; 0x2201 below adds the
                            // set total as {1}.
                            strMessage = string.Format( data.Message, errData.UpperBoundValue );
                            break;
                        }
                        case 0x2201: {
                            strMessage = string.Format( data.Message, errData.UpperBoundValue, errData.SetTotalValue );
                            break;
                        }
                    }
                }
            } else if( 0x3000 <= errData.ErrorCode && errData.ErrorCode <= 0x3FFF ) {
                //LogicalCheckのConnectionエラー
                ConnectionErrorData connErrData = errData as ConnectionErrorData;
                // Connection codes cover 0x3000 to 0x3FFF inclusive; when the error object is not
                // a ConnectionErrorData, the message stays empty.
                if( connErrData != null ) {
                    if( 0x3000 <= errData.ErrorCode && errData.ErrorCode < 0x3100 ) {
                        // Codes below 0x3100 supply no arguments, but the text still passes
                        // through string.Format, so any literal braces in it would have to be
                        // escaped.
                        strMessage = string.Format( data.Message );
                    } else if( 0x3100 <= errData.ErrorCode && errData.ErrorCode < 0x3200 ) {
                        // Code 0x3102 names both ends by unit kind; the other 0x31xx codes name a
                        // single kind that describes the far end.
                        if( errData.ErrorCode == 0x3102 ) {
                            string stFromKindName = string.Empty;
                            string stToKindName = string.Empty;
                            stFromKindName = GetObjectTypeString( connErrData.FromSCObject.ObjectType );
                            stToKindName = GetObjectTypeString( connErrData.ToSCObject.ObjectType );
                            strMessage = string.Format( data.Message, stFromKindName, stToKindName );
                        } else {
                            string strNO1Type = string.Empty;
                            // A connection from a unit to itself is reported as same-unit
                            // regardless of type. Otherwise the kind comes from the To object,
                            // where a GOT2 target also gets the same-unit wording and unlisted
                            // types leave {0} empty.
                            if( connErrData.FromSCObject.ObjectID == connErrData.ToSCObject.ObjectID ) {
                                strNO1Type = MSGResources.IDS_UNITKIND_SAME_UNIT;
                            } else {
                                switch( connErrData.ToSCObject.ObjectType ) {
                                    case MSFData.ObjectType.TYPE_UNIT_GOT2:
                                        strNO1Type = MSGResources.IDS_UNITKIND_SAME_UNIT;
                                        break;
                                    case MSFData.ObjectType.TYPE_UNIT_MAIN:
                                        strNO1Type = MSGResources.IDS_UNITKIND_MAINLINE;
                                        break;
                                    case MSFData.ObjectType.TYPE_UNIT_GENERAL:
                                        strNO1Type = MSGResources.IDS_UNITKIND_GENERAL;
                                        break;
                                    case MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER:
                                    case MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB:
                                        strNO1Type = MSGResources.IDS_UNITKIND_UNIT;
                                        break;
                                    default: {
                                        break;
                                    }
                                }
                            }
                            strMessage = string.Format( data.Message, strNO1Type );
                        }
                    } else if( 0x3300 <= errData.ErrorCode && errData.ErrorCode < 0x3400 ) {
                        // For 0x3302, a remote master or remote sub end is prefixed with
                        // NetworkTypeString(errData.NetworkType) ahead of the remote wording from
                        // GetObjectTypeString, and that network text is also passed as {2}.
                        if( errData.ErrorCode == 0x3302 ) {
                            string strFromKind = GetObjectTypeString( connErrData.FromSCObject.ObjectType );
                            string strToKind = GetObjectTypeString( connErrData.ToSCObject.ObjectType );
                            if( ( MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER == connErrData.FromSCObject.ObjectType ) ||
                                ( MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB == connErrData.FromSCObject.ObjectType ) ) {
                                strFromKind = NetworkTypeString( errData.NetworkType ) + strFromKind;
                            }
                            if( ( MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER == connErrData.ToSCObject.ObjectType ) ||
                                ( MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB == connErrData.ToSCObject.ObjectType ) ) {
                                strToKind = NetworkTypeString( errData.NetworkType ) + strToKind;
                            }

                            strMessage = string.Format( data.Message, strFromKind, strToKind, NetworkTypeString( errData.NetworkType ) );
                        } else {
                            // A single empty element is the default, so a text with {0} still
                            // formats when the error carries no elements; a text that needs more
                            // placeholders than are supplied throws FormatException.
                            string[] msgElements = new string[] { string.Empty };
                            if( errData.MessageElements != null && errData.MessageElements.Count > 0 ) {
                                msgElements = errData.MessageElements.ToArray();
                            }
                            strMessage = string.Format( data.Message, msgElements );
                        }
                    } else if( 0x3400 <= errData.ErrorCode && errData.ErrorCode < 0x3500 ) {
                        // Codes 0x3401 and 0x3402 ignore the stored text and show the first
                        // message element itself, so those errors must carry at least one element.
                        if( ( errData.ErrorCode == 0x3401 ) || ( errData.ErrorCode == 0x3402 ) ) {
                            strMessage = string.Format( errData.MessageElements[ 0 ] );
                        } else {
                            // The other 0x34xx codes use the same remote prefixing as 0x3302 but
                            // pass only the two kinds.
                            string strFromKind = GetObjectTypeString( connErrData.FromSCObject.ObjectType );
                            string strToKind = GetObjectTypeString( connErrData.ToSCObject.ObjectType );
                            if( ( MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER == connErrData.FromSCObject.ObjectType ) ||
                               ( MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB == connErrData.FromSCObject.ObjectType ) ) {
                                strFromKind = NetworkTypeString( errData.NetworkType ) + strFromKind;
                            }
                            if( ( MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER == connErrData.ToSCObject.ObjectType ) ||
                                ( MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB == connErrData.ToSCObject.ObjectType ) ) {
                                strToKind = NetworkTypeString( errData.NetworkType ) + strToKind;
                            }
                            strMessage = string.Format( data.Message, strFromKind, strToKind );
                        }
                    } else if( 0x3500 <= errData.ErrorCode && errData.ErrorCode < 0x3FFF ) {
                        // Elements are handled the same way as for the non-0x3302 codes in the
                        // 0x33xx range.
                        string[] msgElements = new string[] { string.Empty };
                        if( errData.MessageElements != null && errData.MessageElements.Count > 0 ) {
                            msgElements = errData.MessageElements.ToArray();
                        }
                        strMessage = string.Format( data.Message, msgElements );
                    }
                }
            } else {
                // Codes outside both ranges format the stored text with one argument: the two
                // constants in upper-case hex, "F10B" and "3FFF", joined into "F10B3FFF".
                string startNumber = string.Format( "{0:X}", 0xF10B );
                string endNumber = string.Format( "{0:X}", 0x3FFF );
                strMessage = string.Format( data.Message, startNumber + endNumber );
            }

            //カーソルの保存
            Cursor save = base.ConfigControl.Cursor;
            //カーソル矢印
            base.ConfigControl.Cursor = Cursor.Current = Cursors.Arrow;
            //MessageDialog表示
            DialogResult result = MessageBox.Show( strMessage, data.Caption, data.Buttons, data.Icon );
            //カーソルを戻す
            base.ConfigControl.Cursor = Cursor.Current = save;
            // After the box closes, focus returns to the configuration control.
            if( base.ConfigControl != null ) {
                base.ConfigControl.Focus();
            }
            return result;
        }

        /// <summary>
        /// オブジェクトのタイプの文字列を取得します。
        /// </summary>
        /// <param name="objType">オブジェクトタイプ</param>
        /// <returns>オブジェクトタイプ文字列</returns>
        protected override string GetObjectTypeString( MSFData.ObjectType objType ) {
            // Remote master and remote sub share one wording, and any type not listed returns an
            // empty string.
            string typeName = string.Empty;
            switch( objType ) {
                case MSFData.ObjectType.TYPE_UNIT_MAIN:
                    typeName = MSGResources.IDS_UNITKIND_MAINLINE;
                    break;
                // Here a GOT2 object gets the GOT kind name, unlike the single-kind 0x31xx
                // wording, where a GOT2 target reads as same-unit.
                case MSFData.ObjectType.TYPE_UNIT_GOT2:
                    typeName = MSGResources.IDS_UNITKIND_GOT;
                    break;
                case MSFData.ObjectType.TYPE_UNIT_GENERAL:
                    typeName = MSGResources.IDS_UNITKIND_GENERAL;
                    break;
                case MSFData.ObjectType.TYPE_UNIT_REMOTE_MASTER:
                case MSFData.ObjectType.TYPE_UNIT_REMOTE_SUB:
                    typeName = MSGResources.IDS_ERR_CONNECTION_DIRECT_ERRMSG;
                    break;
            }
            return typeName;
        }

    }
}
