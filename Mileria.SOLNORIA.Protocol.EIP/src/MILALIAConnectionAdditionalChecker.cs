/*
 * Runs a fixed sequence of extra validation rules over one parsed CIP connection entry and
 * collects one output-window message for each rule that fails. Check is the only entry point. It
 * walks an array of CheckFunc delegates in a set order and hands the same ConnectionEntry to each
 * one; a rule writes null when it passes, or one SOLNORIAOutputWindowData built from a
 * message-table lookup when it fails. The rules cover transport class, trigger, application type,
 * real-time format, connection type, priority, RPI, O→T and T→O size and format, and path
 * instances, and the RPI rules share the CheckRPIRange helper. No state is kept between calls, and
 * any rule that returns a code other than SUCCESS makes Check return SYSTEM_ERROR with no list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;
using SOLNORIAOutputWindowMessageType = Mileria.SOLNORIA.Common.SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Connection設定の追加判定
    /// </summary>
    internal static class MILALIAConnectionAdditionalChecker
    {
        // Connection設定(Parser.CIP.ConnectionEntry)
        /// <summary>
        /// Connection設定の追加チェック
        /// </summary>
        /// <param name="cConnectionEntry">Connectionエントリー</param>
        /// <param name="cResultList">判定結果</param>
        /// <returns></returns>
        public static uint Check(ConnectionEntry cConnectionEntry, out List<SOLNORIAOutputWindowData> cResultList)
        {
            // Stays null on every failure path, so callers get a list only when every check ran to
            // the end.
            cResultList = null;

            // The catch below turns any exception raised while building the rule array, running a
            // rule or building the header into SYSTEM_ERROR. At that point cResultList is still
            // null, because its only assignment is the last statement inside this try block.
            try
            {
                // 引数チェック
                if (null == cConnectionEntry)
                {
                    // Only this guard makes Check return INVALID_ARGS. Every later failure comes
                    // back as SYSTEM_ERROR, so a caller can tell a null entry apart from a run
                    // that broke partway through.
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Holds one entry per failed rule, in the order of the check array below.
                List<SOLNORIAOutputWindowData> cResults = new List<SOLNORIAOutputWindowData>();

                // 判定リストの定義
                CheckFunc[] aryFunc = new CheckFunc[] 
                    {
                        CheckClassUnsupported,                              // サポートしていないClass
                        CheckClass1Support,                                 // Class1はサポートされていないConnection設定
                        
                        CheckTriggerSupport,                                // 未サポートのTrigger設定
                        
                        CheckApplicationTypeSupportForInstance,             // Instanceの場合、未サポートのApplication Type設定
                        CheckApplicationTypeSupportForTag,                  // Tagの場合、未サポートのApplication Type設定
                        
                        CheckOTRealTimeTransferFormatSizeSupport,           // O→T のサポートしていないリアルタイムフォーマットおよびSize設定
                        CheckTORealTimeTransferFormatSizeSupport,           // T→O のサポートしていないリアルタイムフォーマットおよびSize設定
                        CheckOTRealTimeTransferFormatSupportForExclusiveOwner,  // Exclusive Owner時、未サポートのO→Tのリアルタイムフォーマット設定
                        CheckOTRealTimeTransferFormatSupportForListenOnlyInputOnly,  // ListenOnly,InputOnly時、未サポートのO→Tのリアルタイムフォーマット設定
                        CheckTORealTimeTransferFormatSupport,               // 未サポートのT→O のリアルタイムフォーマット設定
                        
                        CheckOTConnectionTypeSupport,                       // 未サポートのO→T Connection Type設定          
                        CheckTOConnectionTypeSupport,                       // 未サポートのT→O Connection Type設定

                        CheckOTPrioritySupport,                             // サポートしていないO→T Priority設定
                        CheckTOPrioritySupport,                             // サポートしていなくT→O Priority設定

                        CheckOTRPIRangeSupport,                             // 未サポートのO→T RPI範囲設定
                        CheckOTRPIValueSupport,                             // 未サポートのO→T RPI値設定
                        CheckOTRPIParamValueSupport,                        // 未サポートのO→T RPIパラメータ値設定

                        CheckOTSizeRangeSupport,                            // Size設定範囲外
                        CheckOTFormatParamRangeSupport,                     // Format設定範囲外

                        CheckOTFormatAssmValueSupport,                      // Format設定Assemblyセクション値の設定チェック
                        CheckOTFormatAssmExaValueSupport,                   // Format設定Assemblyセクション値の設定チェック

                        CheckOTFormatAssemMemberSizeExist,                  // Assemblyメンバーサイズが存在しないエラー                        
                        CheckOTFormatAssemMemberSizeSupport,                // Assemblyメンバーサイズ設定エラー

                        CheckOTFormatExist,                                 // サイズとフォーマットが存在しないエラー

                        CheckTORPIRangeSupport,                             // 未サポートのT→O RPI範囲設定
                        CheckTORPIValueSupport,                             // 未サポートのT→O RPI値設定
                        CheckTORPIParamValueSupport,                        // 未サポートのT→O RPIパラメータ値設定

                        CheckTOSizeRangeSupport,                            // Size設定範囲外
                        CheckTOFormatParamRangeSupport,                     // Format設定範囲外
                        CheckTOFormatAssmValueSupport,                      // Format設定Assemblyセクション値の設定チェック
                        CheckTOFormatAssmExaValueSupport,                   // Format設定Assemblyセクション値の設定チェック
                        
                        CheckTOFormatAssemMemberSizeExist,                  // Assemblyメンバーサイズが存在しないエラー
                        CheckTOFormatAssemMemberSizeSupport,                // Assemblyメンバーサイズ設定エラー

                        CheckTOFormatExist,                                 // サイズとフォーマットが存在しないエラー

                        CheckPathConfigurationInstanceSupport,              // 未サポートのPath設定（Configuration Instance)
                        CheckPathOTInstanceIDSupport,                       // 未サポートのPath設定（O→T Instance ID)
                        CheckPathTOInstanceIDSupport,                        // 未サポートのPath設定（T→O Instance ID)
                        
                        CheckPathSupport                                    // 未サポートのPath設定
                    };
                    
                // 判定実施
                for (int nIdx = 0; nIdx < aryFunc.Length; ++nIdx)
                {
                    // The array order is the order of the output lines. Several rules skip cases
                    // on purpose because a partner rule reports them. The RPI interval rules skip
                    // values the RPI range rules report, the member-size rule skips the zero or
                    // empty members the member-size-exist rule reports, and the Path instance
                    // rules pass on the helper code that CheckPathSupport reports. Removing one
                    // entry can therefore leave a case unreported even though its partner still
                    // runs.
                    SOLNORIAOutputWindowData cResult = null;
                    // Any checker that returns something other than SUCCESS aborts the whole run.
                    // Messages already gathered are thrown away, and cResultList stays null.
                    uint nRet = aryFunc[nIdx](cConnectionEntry, out cResult);
                    // Every rule gets the same entry object and none reads another rule's result.
                    // Apart from the cases they leave to each other, the rules are independent.
                    // The rules return INVALID_ARGS only for a null entry, which Check has already
                    // ruled out, so in practice a non-SUCCESS code here comes from a lookup, a
                    // helper or an exception inside the rule.
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        // 判定異常
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // A null result means the rule passed; only failures become output lines.
                    if (null != cResult)
                    {
                        // 判定結果(異常)がある場合に追加
                        cResults.Add(cResult);
                    }
                }

                // The header is added only when at least one rule failed. A connection that passes
                // every rule yields an empty list, not null.
                if (0 < cResults.Count)
                {
                    // 異常出力ヘッダ
                    string strOutMsg = null;
                    // The message type is returned by the table together with the text. This code
                    // therefore does not choose the header's message type; it only passes on
                    // whatever the table holds for this header ID.
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // If the header text cannot be read, the gathered messages are dropped and the
                    // run reports a system error.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080001, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The header carries the connection name so the detail lines below it can be
                    // traced to one connection.
                    SOLNORIAOutputWindowData cOutWndDataHeader = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, new object[] { cConnectionEntry.ConnectionNameString.Value });

                    // Inserted at index 0 after all checks have run, so the header always comes
                    // first whatever the number of failures.
                    cResults.Insert(0, cOutWndDataHeader);
                }

                // 判定結果リスト設定
                cResultList = cResults;
            }
            catch
            {
                // 判定異常
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // SUCCESS means the checks ran, not that the connection is valid. Failures are carried
            // in cResultList.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Class : サポートしていないClass
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckClassUnsupported(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            // Every checker clears its out value first, so an early return never leaves a stale
            // result.
            cResult = null;

            // Every rule has the same shape. It clears cResult, guards the entry and tests one
            // condition; on failure it looks up a message and builds one SOLNORIAOutputWindowData.
            // The try/catch turns any exception in that sequence into SYSTEM_ERROR with a null
            // result.
            try
            {
                // This null guard repeats the one in Check so that the rule also works when called
                // on its own. When Check is the caller, any non-SUCCESS code, INVALID_ARGS
                // included, aborts the whole run.
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // This rule reads the raw uint Value of the field. The Class1 and Trigger rules
                // read decoded views of the same TriggerAndTransport field instead.
                uint nValue = cConnectionEntry.TriggerAndTransport.Value;
                // The mask keeps the transport-class bits other than Class1 (assuming the Class1
                // bit sits inside the assignment mask). Any such bit set in the entry's value
                // raises the message, even when Class1 is also set.
                uint nValidValue = TriggerAndTransportField.TRANSPORT_CLASS_ASSIGNMENT_MASK ^ TriggerAndTransportField.TRANSPORT_CLASS_CLASS1_MASK;  //Class1以外はエラー
                // Tests the raw field bits, not the decoded flags. This rule can fire together
                // with the Class1 rule below.
                if (0 < (nValidValue & nValue))
                {
                    // A made-up example: if the assignment mask were 0b1111 and the Class1 mask
                    // 0b0010, nValidValue would be 0b1101. A value of 0b0010 then ANDs to 0 and
                    // passes, while 0b0110 ANDs to 0b0100 and raises this message.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // A failed message lookup counts as an internal error, not as a rule failure.
                    // The rule returns SYSTEM_ERROR, and Check then throws away everything it has
                    // gathered so far.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080002, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Only the entry's Keyword follows the text, type and null arguments. The
                    // message therefore names the entry but carries no value taken from the
                    // transport field.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                // Clearing cResult on the error path means a message is never handed back together
                // with SYSTEM_ERROR. Check ignores cResult whenever a rule does not return SUCCESS
                // anyway.
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Callers must read cResult, not this return code, to learn whether the rule failed.
            // SUCCESS is returned both when a message was built and when none was.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのClass設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckClass1Support(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Separate from the rule above: this one fires when Class1 is absent, the one
                // above when another class is present.
                if (false == cConnectionEntry.TriggerAndTransport.TransportClass.Class1IsSupported)
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // This rule and the unsupported-class rule use different message IDs. An entry
                    // that trips both shows two separate lines carrying the same keyword.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080003, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // If Class1IsSupported is false for an entry whose raw value has no
                    // transport-class bits at all, only this rule fires. The masked test in the
                    // rule above yields zero for such a value.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのTrigger設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTriggerSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // This rule reads only the Cyclic and Change of State flags. No other trigger flag
                // in the field affects the result.
                TriggerAndTransportField cTriggerAndTransport = cConnectionEntry.TriggerAndTransport;
                // Both Cyclic and Change of State must be missing to fail; either one alone is
                // accepted.
                if (false == cTriggerAndTransport.Trigger.CyclicIsSupported &&
                    false == cTriggerAndTransport.Trigger.ChangeOfStateIsSupported)
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // Example: a trigger with only Change of State set passes. A trigger with
                    // neither Cyclic nor Change of State set produces this message, whatever else
                    // the field holds.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080006, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// Instanceの場合、未サポートのApplication Type設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckApplicationTypeSupportForInstance(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Tag (symbolic ANSI) paths follow a narrower rule in
                // CheckApplicationTypeSupportForTag, so they are skipped here.
                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The application type read here is decoded from the same TriggerAndTransport
                // field that the class and trigger rules read.
                TriggerAndTransportField cTriggerAndTransport = cConnectionEntry.TriggerAndTransport;
                // && binds tighter than ||. A type fails if it is none of Listen Only, Input Only
                // or Exclusive Owner, or if it is Redundant Owner.
                if ((TriggerAndTransportField.ApplicationType.LISTEN_ONLY != cTriggerAndTransport.applicationType) &&
                    (TriggerAndTransportField.ApplicationType.INPUT_ONLY != cTriggerAndTransport.applicationType) &&
                    (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER != cTriggerAndTransport.applicationType) ||
                    (TriggerAndTransportField.ApplicationType.REDUNDANT_OWNER == cTriggerAndTransport.applicationType))
                {
                    // Worked cases: EXCLUSIVE_OWNER makes the three-way AND false and the
                    // Redundant Owner test false, so it passes. REDUNDANT_OWNER makes both sides
                    // of the || true, so it fails. LISTEN_ONLY and INPUT_ONLY pass the same way as
                    // EXCLUSIVE_OWNER.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // Instance paths and tag paths use different message IDs. The output therefore
                    // shows which of the two application-type rules rejected the entry.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080004, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Tagの場合、未サポートのApplication Type設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckApplicationTypeSupportForTag(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Only tag paths are judged here; instance paths were handled by the rule above.
                if (false == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合以外
                    return SOLNORIAReturnCode.SUCCESS;
                }

                TriggerAndTransportField cTriggerAndTransport = cConnectionEntry.TriggerAndTransport;
                // With the first operand true for every type except INPUT_ONLY, only Input Only
                // passes for a tag path.
                if ((TriggerAndTransportField.ApplicationType.INPUT_ONLY != cTriggerAndTransport.applicationType) ||
                    (TriggerAndTransportField.ApplicationType.LISTEN_ONLY == cTriggerAndTransport.applicationType) ||
                    (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER == cTriggerAndTransport.applicationType) ||
                    (TriggerAndTransportField.ApplicationType.REDUNDANT_OWNER == cTriggerAndTransport.applicationType))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // Exactly one of the two application-type rules judges any given entry, chosen
                    // by Path.IsSymbolAnsi, because each rule returns early for the other kind of
                    // path.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080005, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// O→T のサポートしていないリアルタイムフォーマットおよびSize設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRealTimeTransferFormatSizeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Only the O→T real-time format and the O→T fixed-size and variable-size flags are
                // read from ConnectionParameters in this rule.
                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;

                // bIsOK and the two strings change together inside whichever branch fails. At most
                // one branch of the if/else chain runs, so the message always describes a single
                // pair of format and size capability.
                bool bIsOK = true;

                string strRealtimeFormat = null;
                string strFixedOrVariable = null;
                
                // Each real-time format requires a particular size capability: Modeless, Heartbeat
                // and 32-bit header need fixed size, Zero Data needs variable size. Any other
                // format is not judged here.
                if (ConnectionParametersField.RealtimeFormat.MODELESS == cConnectionParameters.OTRealtimeFormat)
                {
                    // MODELESSの場合
                    if (false == cConnectionParameters.OTFixedSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        // The format name and the needed size capability are both put into the
                        // message, so the user sees which pair failed.
                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED;
                    }
                }                
                else if (ConnectionParametersField.RealtimeFormat.HEARTBEAT == cConnectionParameters.OTRealtimeFormat)
                {
                    // HEARTBEATの場合
                    if (false == cConnectionParameters.OTFixedSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        // Example: an O→T Heartbeat format with OTFixedSizeIsSupported false sets
                        // the Heartbeat name and the fixed-size text. The message is then built
                        // from those two values, the O→T label and the entry keyword.
                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_HEARTBEAT;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED;
                    }
                }                
                else if (ConnectionParametersField.RealtimeFormat.BIT32_HEADER == cConnectionParameters.OTRealtimeFormat)
                {
                    // 32BIT_HEADERの場合
                    if (false == cConnectionParameters.OTFixedSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED;
                    }
                }
                else if (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT == cConnectionParameters.OTRealtimeFormat)
                {
                    // Zero Data Formatの場合
                    if (false == cConnectionParameters.OTVariableSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        // Zero Data is the only format here that is tied to the variable-size
                        // flag. Its fixed-size flag is not read at all.
                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_VARIABLE_SIZE_SUPPORTED;
                    }
                }

                // If bIsOK is still true, either the format is not one of the four listed or the
                // size flag it needs is set. In both cases the rule passes with a null result.
                if (false == bIsOK)
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // Both directions use this one message ID. Only the direction argument passed
                    // below tells an O→T message apart from a T→O one.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080023, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Argument order must match the placeholders of the message text: size
                    // capability, format, direction, then keyword.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, strFixedOrVariable, strRealtimeFormat, Resources.CONNECTION_OUTPUT_O_T, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// T→O のサポートしていないリアルタイムフォーマットおよびSize設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTORealTimeTransferFormatSizeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // This rule mirrors the O→T format-and-size rule, using the TO-prefixed properties
                // of the same ConnectionParametersField.
                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;


                bool bIsOK = true;

                string strRealtimeFormat = null;
                string strFixedOrVariable = null;

                // Unlike O→T, Heartbeat is not listed for T→O, so a Heartbeat T→O format passes
                // this rule; the format rules further on judge it.
                if (ConnectionParametersField.RealtimeFormat.MODELESS == cConnectionParameters.TORealtimeFormat)
                {
                    // MODELESSの場合
                    if (false == cConnectionParameters.TOFixedSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_MODELESS;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED;
                    }
                }
                else if (ConnectionParametersField.RealtimeFormat.BIT32_HEADER == cConnectionParameters.TORealtimeFormat)
                {
                    // 32BIT_HEADERの場合
                    if (false == cConnectionParameters.TOFixedSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_32BIT_HEADER;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_FIXED_SIZE_SUPPORTED;
                    }
                }
                else if (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT == cConnectionParameters.TORealtimeFormat)
                {
                    // Zero Data Formatの場合
                    if (false == cConnectionParameters.TOVariableSizeIsSupported)
                    {
                        // 不一致
                        bIsOK = false;

                        // Example: a T→O Zero Data format with TOVariableSizeIsSupported false
                        // produces the variable-size text and the Zero Data name, followed by the
                        // T→O direction label.
                        strRealtimeFormat = Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_ZERO_DATA_FORMAT;
                        strFixedOrVariable = Resources.CONNECTION_OUTPUT_VARIABLE_SIZE_SUPPORTED;
                    }
                }

                if (false == bIsOK)
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080023, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // This call differs from the O→T construction only in CONNECTION_OUTPUT_T_O.
                    // Both directions can therefore be reported for one entry as two separate
                    // lines.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, strFixedOrVariable, strRealtimeFormat, Resources.CONNECTION_OUTPUT_T_O, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Exclusive Owner時、未サポートのO→Tのリアルタイムフォーマット設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRealTimeTransferFormatSupportForExclusiveOwner(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Applies only to instance paths whose type is Exclusive Owner. Tags and other
                // types are left to other rules.
                if ((true == cConnectionEntry.Path.IsSymbolAnsi) ||
                    (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER != cConnectionEntry.TriggerAndTransport.applicationType))
                {
                    // Tag もしくは ApplicationTypeがExclusive owner以外の場合
                    return SOLNORIAReturnCode.SUCCESS;
                }

                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;
                // For Exclusive Owner, O→T accepts only Modeless, Zero Data and 32-bit header;
                // Heartbeat is rejected.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionParameters.OTRealtimeFormat))
                {
                    // Example: an Exclusive Owner instance connection with an O→T Heartbeat format
                    // fails here. The O→T size rule judges Heartbeat only against the fixed-size
                    // flag, so the same entry may pass that rule.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080010, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // No format or type name is passed, so this message names only the entry's
                    // keyword. Its message ID differs from the Listen Only/Input Only rule, which
                    // lets the two be told apart.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ListenOnly,InputOnly時、未サポートのO→Tのリアルタイムフォーマット設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRealTimeTransferFormatSupportForListenOnlyInputOnly(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // This string is filled only after the filters below. It therefore names whichever
                // of the two types actually reached the format test.
                string strApplicationType = null;
                // Instance paths are judged for Listen Only and Input Only; tag paths only for
                // Input Only, since the tag rule already rejects Listen Only.
                if (false == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Worked cases: an instance path with Exclusive Owner returns here, and a tag
                    // path with Listen Only returns in the else branch. Both pass with no message.
                    if ((TriggerAndTransportField.ApplicationType.LISTEN_ONLY != cConnectionEntry.TriggerAndTransport.applicationType) &&
                        (TriggerAndTransportField.ApplicationType.INPUT_ONLY != cConnectionEntry.TriggerAndTransport.applicationType))
                    {
                        // Application TypeがListenOnly,InputOnlyではないの場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
                else
                {
                    // tagの場合
                    if (TriggerAndTransportField.ApplicationType.INPUT_ONLY != cConnectionEntry.TriggerAndTransport.applicationType)
                    {
                        // Application TypeがInputOnlyではないの場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                // エラー発生の場合、採取たApplicationTypeを出力エラー
                if (TriggerAndTransportField.ApplicationType.LISTEN_ONLY == cConnectionEntry.TriggerAndTransport.applicationType)
                {
                    // ListenOnlyの場合
                    strApplicationType = Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_LISTEN_ONLY;
                }
                else if (TriggerAndTransportField.ApplicationType.INPUT_ONLY == cConnectionEntry.TriggerAndTransport.applicationType)
                {
                    // Input Onlyの場合
                    strApplicationType = Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY;
                }
                else
                {
                    // Reached only if the filters above let through a type other than Listen Only
                    // or Input Only. It counts as a checker failure and aborts the whole run.
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;
                // Listen Only and Input Only also allow Heartbeat on O→T, unlike Exclusive Owner.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.HEARTBEAT != cConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionParameters.OTRealtimeFormat))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // The type name is passed before the keyword. This matches the argument order
                    // used when the message is built below.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080011, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The application type name goes into the message so the user can tell which
                    // of the two types is involved.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, strApplicationType, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのT→O のリアルタイムフォーマット設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTORealTimeTransferFormatSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Read before the application-type filters, but used only by the format test that
                // follows them.
                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;

                // Instance paths are judged for Listen Only, Input Only and Exclusive Owner; tag
                // paths only for Input Only. All other types pass.
                if (false == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Exclusive Owner is included here, so on T→O one rule covers all three
                    // accepted types. On O→T the types are split into two rules with different
                    // accepted format sets.
                    if ((TriggerAndTransportField.ApplicationType.LISTEN_ONLY != cConnectionEntry.TriggerAndTransport.applicationType) &&
                        (TriggerAndTransportField.ApplicationType.INPUT_ONLY != cConnectionEntry.TriggerAndTransport.applicationType) &&
                        (TriggerAndTransportField.ApplicationType.EXCLUSIVE_OWNER != cConnectionEntry.TriggerAndTransport.applicationType))
                    {
                        // Application TypeがListenOnly,InputOnly,ExclusiveOwnerではないの場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
                else
                {
                    // tagの場合
                    if (TriggerAndTransportField.ApplicationType.INPUT_ONLY != cConnectionEntry.TriggerAndTransport.applicationType)
                    {
                        // Application TypeがInputOnlyではないの場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                // T→O accepts Modeless, Zero Data and 32-bit header only; Heartbeat is rejected
                // here.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionParameters.TORealtimeFormat))
                {
                    // One message serves every type, so no type name is passed. This differs from
                    // the O→T Listen Only/Input Only rule.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // Example: an Input Only tag connection with a T→O Heartbeat format reaches
                    // this lookup and is reported.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080015, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのO→T Connection Type設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTConnectionTypeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // O→T must allow point-to-point; multicast alone is not enough.
                if (false == cConnectionEntry.ConnectionParameters.OTConnectionType.Point2PointIsSupported)
                {
                    // The multicast flag is never read for O→T. Its value has no effect on the
                    // outcome of this rule.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // The O→T and T→O connection-type rules use different message IDs and pass no
                    // direction argument, so the ID alone tells them apart.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080024, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 未サポートのT→O Connection Type設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOConnectionTypeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Example: a T→O field that allows only multicast passes. A field with both the
                // multicast and point-to-point flags false produces the message.
                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;
                // T→O passes if either multicast or point-to-point is allowed.
                if ((false == cConnectionParameters.TOConnectionType.MulticastIsSupported) &&
                    (false == cConnectionParameters.TOConnectionType.Point2PointIsSupported))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080009, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// サポートしていないO→T Priority設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTPrioritySupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;
                // Passes if any one of the four priorities is allowed. Both directions use the
                // same message and differ only in the direction text.
                if ((false == cConnectionParameters.OTPriority.LowIsSupported) &&
                    (false == cConnectionParameters.OTPriority.HighIsSupported) &&
                    (false == cConnectionParameters.OTPriority.ScheduledIsSupported) &&
                    (false == cConnectionParameters.OTPriority.UrgentIsSupported))
                {
                    // Example: a field that allows only Scheduled passes. A field with all four
                    // priority flags false produces the message.
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080016, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The direction label comes before the keyword in the arguments. The T→O rule
                    // passes CONNECTION_OUTPUT_T_O in the same position, with the same message ID.
                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, Resources.CONNECTION_OUTPUT_O_T, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// サポートしていなT→O Priority設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOPrioritySupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                ConnectionParametersField cConnectionParameters = cConnectionEntry.ConnectionParameters;
                // This is the same four-flag test as the O→T rule, applied to TOPriority.
                if ((false == cConnectionParameters.TOPriority.LowIsSupported) &&
                    (false == cConnectionParameters.TOPriority.HighIsSupported) &&
                    (false == cConnectionParameters.TOPriority.ScheduledIsSupported) &&
                    (false == cConnectionParameters.TOPriority.UrgentIsSupported))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080016, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(strOutMsg, eMsgType, null, Resources.CONNECTION_OUTPUT_T_O, cConnectionEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのO→T RPI範囲設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRPIRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // OTRPI may be null. CheckRPIRange then reports bIsCheckSupport as false, and this
                // rule passes without a message.
                RPIField cRPIField = cConnectionEntry.OTRPI;
                bool bIsCheckSupport = false;
                bool bIsRangeOK = false;
                SOLNORIARange cResultRange = null;
                
                // O→T RPI uses the RPI_3_DEFAULT limits; T→O uses RPI_1_DEFAULT.
                uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);

                // A helper failure, including INVALID_ARGS for a null limits object, is reported
                // as SYSTEM_ERROR so that Check aborts.
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                
                // ①Checkリスト指定判定
                if (false == bIsCheckSupport)
                {
                    // Reached when the RPI is absent or has a value type that the helper does not
                    // judge.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ③範囲内判定
                if (false != bIsRangeOK)
                {
                    // Numbers and parameters can both fail from this point. A number fails when it
                    // lies outside MIN..MAX; a parameter fails when its range does not overlap
                    // MIN..MAX at all.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                // This message ID is shared with CheckTORPIRangeSupport. The direction, the limits
                // and the RPI label passed below tell the two messages apart.
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080017, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The message shows the allowed min and max. The argument order must match the
                // placeholders of the text.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType, 
                                null, 
                                Resources.CONNECTION_OUTPUT_O_T, 
                                MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MIN,
                                MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT.MAX,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_O_T_RPI
                            );
                
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 未サポートのO→T RPI値設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRPIValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;
            
            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The same OTRPI field is judged by three rules in turn: range, numeric interval
                // and parameter interval. Each rule skips the cases that another one reports.
                RPIField cRPIField = cConnectionEntry.OTRPI;
                // RPI is optional; when it is absent there is nothing to check.
                if (null == cRPIField)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Only numeric RPIs are judged here; parameter RPIs go to
                // CheckOTRPIParamValueSupport.
                if (RPIField.ValueType.NumberValue == cRPIField.eValueType)
                {
                    bool bIsCheckSupport = false;
                    bool bIsRangeOK = false;
                    SOLNORIARange cResultRange = null;
                                        
                    // The helper is used here only for its flags. The interval test itself is done
                    // further down with the modulus operator.
                    uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    
                    // ①Checkリスト指定判定
                    if (false == bIsCheckSupport)
                    {
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // ③範囲内判定
                    if (false == bIsRangeOK)
                    {
                        // An out-of-range number is left to CheckOTRPIRangeSupport. One bad value
                        // therefore produces the range message and not an interval message as
                        // well.
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // ④数値値判定
                    if (0 == cRPIField.NumberValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL)
                    {
                        // Made-up example: if RIP_INTERVAL were 10, an RPI of 120 leaves remainder
                        // 0 and passes, while 125 leaves 5 and falls through to the message below.
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
                else
                {
                    // Any non-numeric RPI leaves here without a message.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Only an in-range number that is not a multiple of the interval gets this far.
                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                // nRetL is a separate variable because the nRet declared inside the numeric branch
                // is out of scope here.
                uint nRetL = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080021, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRetL)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The message shows the interval that the value must be a multiple of.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.RIP_INTERVAL,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_O_T_RPI
                            );
                
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 未サポートのO→T RPIパラメータ値設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTRPIParamValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // An absent OTRPI passes here, just as it does in the O→T range rule.
                RPIField cRPIField = cConnectionEntry.OTRPI;
                if (null == cRPIField)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Only parameter RPIs are judged here; numeric ones were handled by
                // CheckOTRPIValueSupport.
                if (cRPIField.eValueType != RPIField.ValueType.ParamValue)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                bool bIsCheckSupport = false;
                bool bIsRangeOK = false;
                SOLNORIARange cResultRange = null;
                
                // This rule uses the same RPI_3_DEFAULT limits as the O→T range rule, so the two
                // rules agree on what counts as in range.
                uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_3_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);
                // For a parameter, CheckRPIRange always sets the range on success. A null range
                // means the helper failed, so it is treated as a system error.
                if (SOLNORIAReturnCode.SUCCESS != nRet || null == cResultRange)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ①Checkリスト指定判定
                if (false == bIsCheckSupport)
                {
                    // After a successful helper call for a parameter, bIsCheckSupport is true.
                    // This exit is a guard rather than a path that is expected to run.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ③範囲内判定
                if (false == bIsRangeOK)
                {
                    // A parameter whose range misses the limits entirely is reported by the range
                    // rule, so it is skipped here.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Passes if the parameter's allowed values, clipped to the RPI limits, contain at
                // least one multiple of the interval.
                if (true == cResultRange.IsMultipleInRange(MILALIAConnectionDetailRangeDefine.RIP_INTERVAL))
                {
                    // The test runs on cResultRange, the range already intersected with
                    // RPI_3_DEFAULT by the helper, not on the raw parameter range.
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080021, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Same message and arguments as the numeric interval rule, so the user sees one
                // wording whether the RPI is a number or a parameter.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.RIP_INTERVAL,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_O_T_RPI
                            );
                
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Size設定範囲外
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTSizeRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The size rules judge only Modeless, Zero Data and 32-bit header O→T formats.
                // Other formats are skipped.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    // An O→T Heartbeat format, for example, returns here without its size being
                    // judged.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Tag paths carry no O→T size to judge.
                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // When OTsize is absent, the Format rules that follow judge the Format in its
                // place.
                SizeFiled cOSize = cConnectionEntry.OTsize;
                if (null == cOSize)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A number is checked directly against DATA_SIZE_1. A parameter fails only when
                // its whole range lies outside the limits.
                if (SizeFiled.ValueType.NumberValue == cOSize.eValueType)
                {
                    // The bounds are inclusive: a size equal to MIN or MAX passes, and only values
                    // strictly outside the limits fail.
                    if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cOSize.NumberValue ||
                         MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cOSize.NumberValue)
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        // The size, Format, Assembly Size and member-size range rules in both
                        // directions all use this message ID. The cases are told apart by the
                        // direction, section text, keyword and setting label.
                        uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The empty string fills the section placeholder, since a plain size has
                        // no Assembly section.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_O_T_SIZE);
                    }
                }
                else if (SizeFiled.ValueType.ParamValue == cOSize.eValueType)
                {
                    // Intersects the fixed limits with the parameter's own range. Partial overlap
                    // is accepted.
                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cOSize.ParamValue, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // The intersection is only tested for emptiness. Its bounds are not shown; the
                    // message states the fixed DATA_SIZE_1 limits instead.
                    uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Only a fully disjoint parameter range is reported.
                    if (true == cANDResult.IsEmptyRange())
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // Identical to the numeric branch's message, so a number and a parameter
                        // that miss the limits read the same way.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_O_T_SIZE);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定範囲外
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatParamRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Same format and tag filters as the O→T Size rule, so the Format is judged in the
                // same cases in which a Size would have been.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // When a Size is given, it governs and has already been judged above. The Format
                // is checked only when no Size is given.
                if (null != cConnectionEntry.OTsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Only ParamValue Formats are judged in this rule. Assembly Formats go to the two
                // Assembly rules, and other value types are not range-checked here.
                FormatFiled cTFormat = cConnectionEntry.OTformat;
                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // For a numeric Format, ParamValue is what gets intersected with the size limits.
                if      (FormatFiled.ValueType.ParamValue == cTFormat.eValueType)
                {
                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cTFormat.ParamValue, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // Example: if the parameter's range lies wholly above MAX, the intersection is
                    // empty and the message is raised. A range that overlaps the limits even
                    // partly passes.
                    uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // Same message as the size rule, but it names the Format keyword so the
                        // user sees which setting failed.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_O_T_FORMAT);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定Assemblyセクション値の設定チェック
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatAssmValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The guards below are shared by every O→T Assembly rule: a judged format, an
                // instance path, no Size, and a Format that is present.
                if ( (ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (null != cConnectionEntry.OTsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // For an AssemEntry, only a numeric Size is judged below. A parameter Size matches
                // no branch and passes, unlike the AssemExaEntry rules and the T→O AssemEntry
                // rule.
                FormatFiled cOTFormat = cConnectionEntry.OTformat;
                if (null == cOTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Exact type match, so a subclass of AssemEntry is not judged here. AssemExaEntry
                // has its own rule below.
                if ( (FormatFiled.ValueType.AssemValue == cOTFormat.eValueType) && (typeof(AssemEntry) == cOTFormat.AssemValue.GetType()))   // かつAssemEntryの場合
                {
                    // An Assembly with no Size of its own is left to the member-size rules.
                    if (null == cOTFormat.AssemValue.Size)
                    {
                        // Size値はNot存在の場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else if (SizeFiled.ValueType.NumberValue == cOTFormat.AssemValue.Size.eValueType)
                    {
                        // Size値は数値の場合
                        if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cOTFormat.AssemValue.Size.NumberValue ||
                             MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cOTFormat.AssemValue.Size.NumberValue)
                        {
                            // 範囲外
                            string strOutMsg;
                            SOLNORIAOutputWindowMessageType eMsgType;
                            uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                            if (SOLNORIAReturnCode.SUCCESS != nRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            // The Assembly's own Keyword replaces the connection's. The section
                            // label replaces the empty string used by the plain Size rule, so the
                            // message points into the Assembly section.
                            cResult = new SOLNORIAOutputWindowData(
                                            strOutMsg, eMsgType,
                                            null,
                                            Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                            Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cOTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                        }
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定Assemblyセクション値の設定チェック
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatAssmExaValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (null != cConnectionEntry.OTsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // For AssemExaEntry, both number and parameter Sizes are judged, each in the same
                // way as the plain O→T Size rule.
                FormatFiled cOTFormat = cConnectionEntry.OTformat;
                if (null == cOTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Unlike AssemEntry, an AssemExaEntry Size given as a parameter is also
                // range-checked.
                if ((FormatFiled.ValueType.AssemValue == cOTFormat.eValueType) && (typeof(AssemExaEntry) == cOTFormat.AssemValue.GetType()))   // かつ、AssemExaEntryの場合
                {
                    if (null == cOTFormat.AssemValue.Size)
                    {
                        // Size値はNot存在の場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else if (SizeFiled.ValueType.NumberValue == cOTFormat.AssemValue.Size.eValueType)
                    {
                        // Size値は数値の場合
                        if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cOTFormat.AssemValue.Size.NumberValue ||
                             MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cOTFormat.AssemValue.Size.NumberValue)
                        {
                            // 範囲外
                            string strOutMsg;
                            SOLNORIAOutputWindowMessageType eMsgType;
                            uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                            if (SOLNORIAReturnCode.SUCCESS != nRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            // Same argument list as the AssemEntry rule, so the two Assembly kinds
                            // produce identical wording.
                            cResult = new SOLNORIAOutputWindowData(
                                            strOutMsg, eMsgType,
                                            null,
                                            Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                            Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cOTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                        }
                    }
                    else if (SizeFiled.ValueType.ParamValue == cOTFormat.AssemValue.Size.eValueType)
                    {
                        // Size値はパラメータの場合

                        List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cOTFormat.AssemValue.Size.ParamValue, string.Empty)
                                                                                };

                        SOLNORIARange cANDResult = null;
                        // Example: an AssemExaEntry Size parameter whose range lies wholly below
                        // MIN gives an empty intersection and the message below.
                        uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        if (true == cANDResult.IsEmptyRange())
                        {
                            // 範囲外
                            string strOutMsg;
                            SOLNORIAOutputWindowMessageType eMsgType;
                            nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                            if (SOLNORIAReturnCode.SUCCESS != nRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            cResult = new SOLNORIAOutputWindowData(
                                            strOutMsg, eMsgType,
                                            null,
                                            Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                            Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cOTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                        }
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Assemblyメンバーサイズが存在しないエラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatAssemMemberSizeExist(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (null != cConnectionEntry.OTsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                FormatFiled cOTFormat = cConnectionEntry.OTformat;
                if (null == cOTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Only Assembly Formats have member lists to inspect. Parameter Formats were
                // judged by the Format range rule.
                if (FormatFiled.ValueType.AssemValue != cOTFormat.eValueType)
                {
                    // Format設定値はAssembleではない時
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                // Non-Assembly formats were filtered out just above, so AssemValue is expected to
                // be set from here on.
                AssemEntryBase cAssemEntry = cOTFormat.AssemValue;

                // Only these two exact types are known. Anything else counts as a checker failure
                // and aborts the whole run.
                if ((typeof(AssemEntry) != cAssemEntry.GetType()) && (typeof(AssemExaEntry) != cAssemEntry.GetType()))
                {
                    // Assembleセクション値の型には誤り
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // An explicit Assembly Size takes the place of the member sizes, so the members
                // are not judged.
                if (null != cAssemEntry.Size)
                {
                    // Assembly Sizeが存在の場合、スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A member with zero or empty size means the Assembly size cannot be worked out,
                // so it is reported.
                if (MILALIAConnectionListDataCtrl.ContainsZeroOrEmptyMemberSize(cAssemEntry.MemberList))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // This message ID is used only by the two member-size-exist rules, one for
                    // each direction.
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080026, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Names both the connection and the Assembly keyword so the user can find the
                    // member list.
                    cResult = new SOLNORIAOutputWindowData(
                                    strOutMsg, eMsgType,
                                    null,
                                    Resources.CONNECTION_OUTPUT_O_T,
                                    cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_O_T_FORMAT, cAssemEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        
        /// <summary>
        /// Assemblyメンバーサイズ設定エラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatAssemMemberSizeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (null != cConnectionEntry.OTsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                FormatFiled cOTFormat = cConnectionEntry.OTformat;
                if (null == cOTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (FormatFiled.ValueType.AssemValue != cOTFormat.eValueType)
                {
                    // Format設定値はAssembleではない時
                    return SOLNORIAReturnCode.SUCCESS;
                }

                AssemEntryBase cAssemEntry = cOTFormat.AssemValue;

                // This type guard repeats the one in the Exist rule so that each rule stands
                // alone. An unknown Assembly type aborts Check at whichever of the two runs first,
                // and in the array that is the Exist rule.
                if ((typeof(AssemEntry) != cAssemEntry.GetType()) && (typeof(AssemExaEntry) != cAssemEntry.GetType()))
                {
                    // Assembleセクション値の型には誤り
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // An explicit Assembly Size has already been judged by the AssemEntry or
                // AssemExaEntry rule, so it is not judged again here.
                if (null != cAssemEntry.Size)
                {
                    // Assembly Sizeが存在の場合、スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                // This case is already reported by CheckOTFormatAssemMemberSizeExist. Skipping
                // here avoids a second message and a sum over unknown sizes.
                if (MILALIAConnectionListDataCtrl.ContainsZeroOrEmptyMemberSize(cAssemEntry.MemberList))
                {
                    // 0 or empty含まれている場合、Assemblyのサイズを計算できないので、範囲外チェック省略
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                // Worked path: a sum within the limits returns SUCCESS. A sum that the helper
                // reports as UPPER_LIMIT_OVER reaches the message without nAssemMemberSize being
                // compared at all.
                uint nAssemMemberSize = 0;
                bool bIsStringSize = false;
                // Sums the member sizes. bIsStringSize is passed back by the helper and decides,
                // just below, whether the sum is range-checked.
                uint nRet = MILALIAConnectionListDataCtrl.GetDataSizeFromAssemMember(cAssemEntry.MemberList, out nAssemMemberSize, out bIsStringSize);
                // UPPER_LIMIT_OVER skips this block and falls through to the out-of-range message
                // rather than being treated as a failure.
                if ( (SOLNORIAReturnCode.UPPER_LIMIT_OVER != nRet))
                {
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // When bIsStringSize is false, the summed size is accepted without a range
                    // check.
                    if (false == bIsStringSize)
                    {
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // Inclusive limits. For example, with limits 1..500, a sum of 500 passes and
                    // 501 fails.
                    if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN <= nAssemMemberSize &&
                         MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX >= nAssemMemberSize)
                    {
                        // メンバーサイズの和は、設定範囲内の場合、正常に戻る
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                // 範囲外
                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Names the member sizes as the failing setting, not a Size field.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_O_T, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION,
                                cAssemEntry.Keyword, Resources.CONNECTION_OUTPUT_MEMBER_SIZE);
                
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// サイズとフォーマットが存在しないエラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckOTFormatExist(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.OTRealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.OTRealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // O→T needs either a Size or a Format for the three judged real-time formats.
                SizeFiled cOTSize = cConnectionEntry.OTsize;
                FormatFiled cOTFormat = cConnectionEntry.OTformat;

                // Either one is enough; their contents are judged by the rules above.
                if (null != cOTSize || null != cOTFormat)
                {
                    // サイズ、もしくはフォーマットが存在する場合にOK
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Reached only for an instance path with a judged O→T format and neither OTsize
                // nor OTformat.
                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                // This message ID is used only by the two Size/Format existence rules. Both labels
                // are passed so the message can name either missing setting.
                uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080019, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_O_T,
                                cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_O_T_SIZE,
                                Resources.CONNECTION_OUTPUT_O_T_FORMAT);


            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        
        #region T→Oの判定項目

        /// <summary>
        /// 未サポートのT→O RPI範囲設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTORPIRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Same helper as the O→T rule. Only the limits object, the direction and the RPI
                // label differ.
                RPIField cRPIField = cConnectionEntry.TORPI;
                bool bIsCheckSupport = false;
                bool bIsRangeOK = false;
                SOLNORIARange cResultRange = null;

                // T→O RPI uses RPI_1_DEFAULT, which may differ from the O→T limits.
                uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);

                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ①Checkリスト指定判定
                if (false == bIsCheckSupport)
                {
                    // An absent TORPI, or one whose value type the helper does not judge, passes
                    // here.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ③範囲内判定
                if (false != bIsRangeOK)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080017, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // RPI_1_DEFAULT.MIN and MAX are shown, so the message states the limits that were
                // actually tested.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT.MIN,
                                MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT.MAX,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_T_O_RPI
                            );

            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 未サポートのT→O RPI値設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTORPIValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // TORPI is judged the same three ways as OTRPI: range, numeric interval and
                // parameter interval.
                RPIField cRPIField = cConnectionEntry.TORPI;
                if (null == cRPIField)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (RPIField.ValueType.NumberValue == cRPIField.eValueType)
                {
                    bool bIsCheckSupport = false;
                    bool bIsRangeOK = false;
                    SOLNORIARange cResultRange = null;

                    // Using the RPI_1_DEFAULT limits keeps this rule consistent with
                    // CheckTORPIRangeSupport.
                    uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // ①Checkリスト指定判定
                    if (false == bIsCheckSupport)
                    {
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // ③範囲内判定
                    if (false == bIsRangeOK)
                    {
                        // Out-of-range numbers are left to the T→O range rule, so one bad value
                        // gives only one message.
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // ④数値値判定
                    if (0 == cRPIField.NumberValue % MILALIAConnectionDetailRangeDefine.RIP_INTERVAL)
                    {
                        // Uses the same RIP_INTERVAL as O→T. Only the range limits differ between
                        // the two directions.
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
                else
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                // Only an in-range T→O number that is not a multiple of the interval reaches this
                // lookup.
                uint nRetL = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080021, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRetL)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.RIP_INTERVAL,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_T_O_RPI
                            );

            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// 未サポートのT→O RPIパラメータ値設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTORPIParamValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                RPIField cRPIField = cConnectionEntry.TORPI;
                if (null == cRPIField)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (cRPIField.eValueType != RPIField.ValueType.ParamValue)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                bool bIsCheckSupport = false;
                bool bIsRangeOK = false;
                SOLNORIARange cResultRange = null;

                uint nRet = CheckRPIRange(cRPIField, MILALIAConnectionDetailRangeDefine.RPI_1_DEFAULT, out bIsCheckSupport, out bIsRangeOK, out cResultRange);
                if (SOLNORIAReturnCode.SUCCESS != nRet || null == cResultRange)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // ①Checkリスト指定判定
                if (false == bIsCheckSupport)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ③範囲内判定
                if (false == bIsRangeOK)
                {
                    // A parameter that misses the T→O limits entirely is left to the T→O range
                    // rule.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The test runs on the range already intersected with RPI_1_DEFAULT, not on the
                // raw parameter range.
                if (true == cResultRange.IsMultipleInRange(MILALIAConnectionDetailRangeDefine.RIP_INTERVAL))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080021, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.RIP_INTERVAL,
                                cConnectionEntry.Keyword,
                                Resources.CONNECTION_OUTPUT_T_O_RPI
                            );

            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Size設定範囲外
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOSizeRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // The T→O size rules do not skip tag paths, unlike the O→T rules.
                SizeFiled cTSize = cConnectionEntry.TOsize;
                // Here the null Size exit comes before the format filter, while the O→T rule
                // filters the format first. Both are early exits, so the outcome is the same.
                if (null == cTSize)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The bounds are inclusive, as for O→T, and T→O uses the same DATA_SIZE_1 limits.
                if (SizeFiled.ValueType.NumberValue == cTSize.eValueType)
                {
                    if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cTSize.NumberValue ||
                         MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cTSize.NumberValue)
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_T_O_SIZE);
                    }
                }
                else if (SizeFiled.ValueType.ParamValue == cTSize.eValueType)
                {
                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cTSize.ParamValue, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // Example: a T→O Size parameter whose range lies wholly above MAX yields an
                    // empty intersection and the message below.
                    uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                    strOutMsg, eMsgType,
                                    null,
                                    Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                    string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_T_O_SIZE);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定範囲外
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatParamRangeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // A Size, when given, governs T→O as well, so the Format is judged only when no
                // Size exists.
                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The format filter follows the Size guard. A Heartbeat T→O format, for example,
                // returns here.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Tag paths are not skipped, so the T→O Format parameter of a tag connection is
                // range-checked too.
                FormatFiled cTFormat = cConnectionEntry.TOformat;
                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (FormatFiled.ValueType.ParamValue == cTFormat.eValueType)
                {
                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cTFormat.ParamValue, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        string.Empty, cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_T_O_FORMAT);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定Assemblyセクション値の設定チェック
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatAssmValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                // Only an AssemEntry Format is judged here. AssemExaEntry has its own T→O rule
                // below.
                FormatFiled cTFormat = cConnectionEntry.TOformat;

                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ( (FormatFiled.ValueType.AssemValue == cTFormat.eValueType) && (typeof(AssemEntry) == cTFormat.AssemValue.GetType()))   // かつAssemEntryの場合
                {
                    if (null == cTFormat.AssemValue.Size)
                    {
                        // Size値はNot存在の場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // Unlike O→T, a T→O AssemEntry Size that is not a number is reported as out of
                    // range.
                    if (SizeFiled.ValueType.NumberValue != cTFormat.AssemValue.Size.eValueType ||
                        MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cTFormat.AssemValue.Size.NumberValue ||
                        MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cTFormat.AssemValue.Size.NumberValue)
                    {
                        // 範囲外
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        // Example: a T→O AssemEntry Size given as a parameter reaches this message
                        // even if its range lies inside the limits, because the numeric test is
                        // not applied to it.
                        uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The Assembly's keyword and the section label point the message at the
                        // Assembly, as in the O→T Assembly rules.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                        Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Format設定Assemblyセクション値の設定チェック
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatAssmExaValueSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Mirrors the O→T AssemExaEntry rule, judging numeric and parameter Sizes against
                // DATA_SIZE_1.
                FormatFiled cTFormat = cConnectionEntry.TOformat;
                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ( (FormatFiled.ValueType.AssemValue == cTFormat.eValueType) && (typeof(AssemExaEntry) == cTFormat.AssemValue.GetType()))   // かつ、AssemExaEntryの場合
                {
                    if (null == cTFormat.AssemValue.Size)
                    {
                        // Size値はNot存在の場合
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else if (SizeFiled.ValueType.NumberValue == cTFormat.AssemValue.Size.eValueType)
                    {
                        // Size値は数値の場合
                        if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN > cTFormat.AssemValue.Size.NumberValue ||
                             MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX < cTFormat.AssemValue.Size.NumberValue)
                        {
                            // 範囲外
                            string strOutMsg;
                            SOLNORIAOutputWindowMessageType eMsgType;
                            uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                            if (SOLNORIAReturnCode.SUCCESS != nRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            cResult = new SOLNORIAOutputWindowData(
                                            strOutMsg, eMsgType,
                                            null,
                                            Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                            Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                        }
                    }
                    else if (SizeFiled.ValueType.ParamValue == cTFormat.AssemValue.Size.eValueType)
                    {
                        // Size値はパラメータの場合

                        List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, (uint)MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX, string.Empty),
                                                                                    new MILALIARange(cTFormat.AssemValue.Size.ParamValue, string.Empty)
                                                                                };

                        SOLNORIARange cANDResult = null;
                        // Only an empty intersection raises the message. A parameter that partly
                        // overlaps the limits passes.
                        uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        if (true == cANDResult.IsEmptyRange())
                        {
                            // 範囲外
                            string strOutMsg;
                            SOLNORIAOutputWindowMessageType eMsgType;
                            nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                            if (SOLNORIAReturnCode.SUCCESS != nRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }

                            cResult = new SOLNORIAOutputWindowData(
                                            strOutMsg, eMsgType,
                                            null,
                                            Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                            Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION, cTFormat.AssemValue.Keyword, Resources.CONNECTION_OUTPUT_SIZE);
                        }
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Assemblyメンバーサイズが存在しないエラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatAssemMemberSizeExist(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Checked after the format filter here, and before it in the neighbouring T→O
                // rules. The result is the same, since both are early exits.
                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                FormatFiled cTFormat = cConnectionEntry.TOformat;
                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (FormatFiled.ValueType.AssemValue != cTFormat.eValueType)
                {
                    // Format設定値はAssembleではない時
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // AssemValue is read only after the value type is known to be an Assembly.
                AssemEntryBase cAssemEntry = cTFormat.AssemValue;

                // An Assembly type other than the two known kinds aborts Check, as in the O→T
                // rules.
                if ((typeof(AssemEntry) != cAssemEntry.GetType()) && (typeof(AssemExaEntry) != cAssemEntry.GetType()))
                {
                    // Assembleセクション値の型には誤り
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (null != cAssemEntry.Size)
                {
                    // Assembly Sizeが存在の場合、スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A zero or empty member size is reported here. The member-size rule that follows
                // skips the same case, so only one message appears.
                if (MILALIAConnectionListDataCtrl.ContainsZeroOrEmptyMemberSize(cAssemEntry.MemberList))
                {
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080026, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The T→O Format label and the Assembly's keyword are passed, so the message
                    // names both the Format setting and its Assembly.
                    cResult = new SOLNORIAOutputWindowData(
                                    strOutMsg, eMsgType,
                                    null,
                                    Resources.CONNECTION_OUTPUT_T_O,
                                    cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_T_O_FORMAT, cAssemEntry.Keyword);
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Assemblyメンバーサイズ設定エラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatAssemMemberSizeSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                    (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                FormatFiled cTFormat = cConnectionEntry.TOformat;
                if (null == cTFormat)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                if (FormatFiled.ValueType.AssemValue != cTFormat.eValueType)
                {
                    // Format設定値はAssembleではない時
                    return SOLNORIAReturnCode.SUCCESS;
                }

                AssemEntryBase cAssemEntry = cTFormat.AssemValue;

                if ((typeof(AssemEntry) != cAssemEntry.GetType()) && (typeof(AssemExaEntry) != cAssemEntry.GetType()))
                {
                    // Assembleセクション値の型には誤り
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (null != cAssemEntry.Size)
                {
                    // Assembly Sizeが存在の場合、スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Skipped because CheckTOFormatAssemMemberSizeExist already reports this case.
                if (MILALIAConnectionListDataCtrl.ContainsZeroOrEmptyMemberSize(cAssemEntry.MemberList))
                {
                    // 0 or empty含まれている場合、Assemblyのサイズを計算できないので、範囲外チェック省略
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                uint nAssemMemberSize = 0;
                bool bIsStringSize = false;
                // Worked path: a helper code other than SUCCESS or UPPER_LIMIT_OVER aborts Check.
                // UPPER_LIMIT_OVER goes straight to the message. SUCCESS with bIsStringSize false
                // passes without any range check.
                uint nRet = MILALIAConnectionListDataCtrl.GetDataSizeFromAssemMember(cAssemEntry.MemberList, out nAssemMemberSize, out bIsStringSize);
                if ((SOLNORIAReturnCode.UPPER_LIMIT_OVER != nRet))
                {
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (false == bIsStringSize)
                    {
                        return SOLNORIAReturnCode.SUCCESS;
                    }

                    // The limits are inclusive, so a sum equal to MIN or MAX passes.
                    if (MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN <= nAssemMemberSize &&
                         MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX >= nAssemMemberSize)
                    {
                        // メンバーサイズの和は、設定範囲内の場合、正常に戻る
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }

                // 範囲外
                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080018, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Identical to the O→T member-size message apart from the direction.
                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_T_O, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MIN, MILALIAConnectionDetailRangeDefine.DATA_SIZE_1.MAX,
                                Resources.CONNECTION_OUTPUT_ASSEMBLY_SECTION,
                                cAssemEntry.Keyword, Resources.CONNECTION_OUTPUT_MEMBER_SIZE);

            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// サイズとフォーマットが存在しないエラー
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckTOFormatExist(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // T→O needs a Size or a Format. The Size was checked first, so only the Format is
                // left to test.
                if (null != cConnectionEntry.TOsize)
                {
                    // サイズ設定解析済みなのでスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Tag paths are not skipped, so a tag connection with a judged T→O format and
                // neither a Size nor a Format is reported.
                if ((ConnectionParametersField.RealtimeFormat.MODELESS != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.ZERO_DATA_FORMAT != cConnectionEntry.ConnectionParameters.TORealtimeFormat) &&
                     (ConnectionParametersField.RealtimeFormat.BIT32_HEADER != cConnectionEntry.ConnectionParameters.TORealtimeFormat))
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                FormatFiled cTFormat = cConnectionEntry.TOformat;
                if (null != cTFormat)
                {
                    // サイズ、もしくはフォーマットが存在する場合にOK
                    return SOLNORIAReturnCode.SUCCESS;
                }

                string strOutMsg;
                SOLNORIAOutputWindowMessageType eMsgType;
                // Same message ID and argument order as the O→T existence rule, with the T→O
                // labels.
                uint nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080019, out strOutMsg, out eMsgType);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                cResult = new SOLNORIAOutputWindowData(
                                strOutMsg, eMsgType,
                                null,
                                Resources.CONNECTION_OUTPUT_T_O,
                                cConnectionEntry.Keyword, Resources.CONNECTION_OUTPUT_T_O_SIZE,
                                Resources.CONNECTION_OUTPUT_T_O_FORMAT);


            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region Pathの判定項目

        /// <summary>
        /// 未サポートのPath設定（configuration instance)
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckPathConfigurationInstanceSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Tag paths have no numeric instance IDs, so all Path instance rules skip them.
                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // One helper call fills all three instance entries. This rule reads only cCfg,
                // while the O→T and T→O rules repeat the call and read their own entry.
                LogicalData cCfg = null;
                LogicalData cOt = null;
                LogicalData cTo = null;

                // Reads the configuration, O→T and T→O instance entries from the path.
                uint nRet = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cCfg, out cOt, out cTo);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    // Configuration instanceの取得できない場合
                    if (SOLNORIAReturnCode.INVALID_ARGS == nRet)
                    {
                        // CheckPathSupport reports the helper's INVALID_ARGS as its own failure.
                        // This rule therefore passes on that code and leaves the message to that
                        // rule.
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else
                    {
                        // Any other failure code aborts Check.
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // ①設定値が即値の場合
                if (LogicalData.RefParamType.NonRef == cCfg.RefType &&
                    LogicalData.LogicalTypes.Instance == cCfg.LogicalType)
                {
                    // Only an immediate value whose logical type is Instance is compared directly.
                    // A NonRef value of any other logical type matches neither branch and passes.
                    if (MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN > cCfg.Value ||
                        MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX < cCfg.Value)
                    {
                        // 範囲外
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080007, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // No direction is passed, because this is the configuration instance. The
                        // O→T and T→O instance rules use another message ID and pass the direction
                        // first.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);
                    }
                }
                else if (LogicalData.RefParamType.PrivateRef == cCfg.RefType ||
                          LogicalData.RefParamType.ShareRef == cCfg.RefType)
                {
                    // ②設定値がパラメータの場合 or　パラメータ参照の場合

                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX, string.Empty),
                                                                                    new MILALIARange(cCfg.ParamEntry, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // Example: a parameter whose range lies wholly above
                    // CONFIGURATION_INSTANCE_DEFAULT.MAX gives an empty intersection. One that
                    // overlaps the limits even in part passes.
                    nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        // パラメータの範囲外（Empty)
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080007, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // Same message and arguments as the immediate-value branch, so a number
                        // and a parameter that miss the limits read the same way.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.CONFIGURATION_INSTANCE_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);
                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのPath設定（O→T InstanceID)
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckPathOTInstanceIDSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合、スキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                LogicalData cCfg = null;
                LogicalData cOt = null;
                LogicalData cTo = null;

                // Same helper call as the configuration rule; only cOt is read here.
                uint nRet = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cCfg, out cOt, out cTo);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    // O→Tのインスタンス取得できない場合
                    if (SOLNORIAReturnCode.INVALID_ARGS == nRet)
                    {
                        // Left to CheckPathSupport, which reports this helper code itself.
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // ①設定値が即値の場合
                if (LogicalData.RefParamType.NonRef == cOt.RefType &&
                    LogicalData.LogicalTypes.Instance == cOt.LogicalType)
                {
                    // The O→T instance uses INSTANCE_ID_2_DEFAULT limits, while T→O uses
                    // INSTANCE_ID_1_DEFAULT.
                    if (MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN > cOt.Value ||
                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX < cOt.Value)
                    {
                        // 範囲外
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080013, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The O→T label comes first, then the INSTANCE_ID_2_DEFAULT limits, then
                        // the keyword.
                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_O_T,
                                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);
                    }
                }
                else if (LogicalData.RefParamType.PrivateRef == cOt.RefType || 
                         LogicalData.RefParamType.ShareRef == cOt.RefType)
                {
                    // ②設定値がパラメータの場合 又は　パラメータ参照の場合

                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX, string.Empty),
                                                                                    new MILALIARange(cOt.ParamEntry, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // A partly overlapping parameter range passes; only a wholly disjoint one is
                    // reported.
                    nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        // パラメータの範囲外（Empty)
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080013, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_O_T,
                                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.INSTANCE_ID_2_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);

                    }
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのPath設定（T→O InstanceID)
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckPathTOInstanceIDSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合はスキップ
                    return SOLNORIAReturnCode.SUCCESS;
                }

                LogicalData cCfg = null;
                LogicalData cOt = null;
                LogicalData cTo = null;

                // Only cTo is read from the three outputs.
                uint nRet = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cCfg, out cOt, out cTo);
                if (SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    // T→Oのインスタンスを取得できない場合
                    if(SOLNORIAReturnCode.INVALID_ARGS == nRet)
                    {
                        // Left to CheckPathSupport, as in the other two instance rules.
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // ①設定値が即値の場合
                if (LogicalData.RefParamType.NonRef == cTo.RefType &&
                    LogicalData.LogicalTypes.Instance == cTo.LogicalType)
                {
                    // T→O limits differ from O→T. Both use the same message text, told apart by
                    // the direction.
                    if (MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN > cTo.Value ||
                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX < cTo.Value)
                    {
                        // 範囲外
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080013, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_T_O,
                                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);
                    }
                }
                else if (LogicalData.RefParamType.PrivateRef == cTo.RefType ||
                         LogicalData.RefParamType.ShareRef == cTo.RefType)
                {
                    // ②設定値がパラメータの場合 又は　パラメータ参照の場合

                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange((uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, (uint)MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX, string.Empty),
                                                                                    new MILALIARange(cTo.ParamEntry, string.Empty)
                                                                                };

                    SOLNORIARange cANDResult = null;
                    // Example: a T→O instance parameter whose range misses INSTANCE_ID_1_DEFAULT
                    // entirely yields an empty intersection and the message below.
                    nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cANDResult, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    if (true == cANDResult.IsEmptyRange())
                    {
                        // パラメータの範囲外（Empty)
                        string strOutMsg;
                        SOLNORIAOutputWindowMessageType eMsgType;
                        nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080013, out strOutMsg, out eMsgType);
                        if (SOLNORIAReturnCode.SUCCESS != nRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cResult = new SOLNORIAOutputWindowData(
                                        strOutMsg, eMsgType,
                                        null,
                                        Resources.CONNECTION_OUTPUT_T_O,
                                        MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MIN, MILALIAConnectionDetailRangeDefine.INSTANCE_ID_1_DEFAULT.MAX,
                                        cConnectionEntry.Keyword);
                    }
                }

            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 未サポートのPath設定
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private static uint CheckPathSupport(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult)
        {
            cResult = null;

            try
            {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // A tag path is not judged by this rule and passes.
                if (true == cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // Tagの場合
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // ① O→T, T→Oとconfigurationインスタンスは少なくても１つ実装されているかどうか。
                LogicalData cCfg = null;
                LogicalData cOt = null;
                LogicalData cTo = null;
                
                // The reverse of the instance rules above: here INVALID_ARGS is the failure to
                // report, namely that none of the three instances is set.
                uint nRet = MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry, out cCfg, out cOt, out cTo);
                if(SOLNORIAReturnCode.INVALID_ARGS == nRet)
                {
                    // O→T, T→Oとconfigurationインスタンス3つとも設定されていない場合
                    string strOutMsg;
                    SOLNORIAOutputWindowMessageType eMsgType;
                    // This message names only the entry's keyword, since there is no instance or
                    // limit value to show.
                    nRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00080025, out strOutMsg, out eMsgType);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    cResult = new SOLNORIAOutputWindowData(
                                    strOutMsg, eMsgType, 
                                    null, 
                                    cConnectionEntry.Keyword);
                }
                else if(SOLNORIAReturnCode.SUCCESS != nRet)
                {
                    // Any other failure code aborts Check, as in the three instance rules.
                    cResult = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                cResult = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // SUCCESS from the helper ends this rule without a message. The instance values
            // themselves are judged by the three instance rules, which run earlier in the array.
            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        /// <summary>
        /// 数値値判定
        /// </summary>
        /// <param name="cRPIField"></param>
        /// <param name="cDefault"></param>
        /// <param name="bIsCheckSupport"></param>
        /// <param name="bIsRangeOK"></param>
        /// <param name="cRange"></param>
        /// <returns></returns>
        private static uint CheckRPIRange(
                            RPIField cRPIField, MILALIAConnectionDetailRangeDefine.MILALIARangeDefine<uint> cDefault,
                            out bool bIsCheckSupport, out bool bIsRangeOK, out SOLNORIARange cRange)
        {
            // Outputs are reset first so every return, including failures, leaves defined values.
            bIsCheckSupport = false;
            bIsRangeOK = false;
            cRange = null;

            try
            {
                // The allowed range is required; a null one is an argument error, and callers turn
                // that into a system error.
                if (null == cDefault)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // ①Checkリスト指定判定
                if (null == cRPIField)
                {
                    // RPIは省略可能な場合
                    bIsRangeOK = false;
                    // An absent RPI counts as not checked rather than as failed, so every caller
                    // passes.
                    bIsCheckSupport = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                else if (RPIField.ValueType.NumberValue == cRPIField.eValueType)
                {
                    // ②数値判定

                    // ③範囲内判定
                    if (cDefault.MIN <= cRPIField.NumberValue && cDefault.MAX >= cRPIField.NumberValue)
                    {
                        // The bounds are inclusive: an RPI equal to MIN or MAX is in range.
                        bIsRangeOK = true;
                    }
                    else
                    {
                        bIsRangeOK = false;
                    }
                    // Set after the range test, so it reads true for every numeric RPI, whether in
                    // range or not.
                    bIsCheckSupport = true;
                }
                else if (RPIField.ValueType.ParamValue == cRPIField.eValueType)
                {
                    // ②パラメータの場合

                    // ③範囲内判定
                    List<MILALIARange> cRangeParam = new List<MILALIARange>()
                                                                                {
                                                                                    new MILALIARange(cDefault.MIN, cDefault.MAX, string.Empty),
                                                                                    new MILALIARange(cRPIField.ParamValue, string.Empty)
                                                                                };

                    // cRange receives the intersection itself, so parameter callers get the range
                    // clipped to the limits for their interval test.
                    uint nRet = SOLNORIARange.And(cRangeParam.ToArray(), out cRange, string.Empty);
                    if (SOLNORIAReturnCode.SUCCESS != nRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 範囲内判定
                    bIsRangeOK = !cRange.IsEmptyRange();
                                        
                    // For a parameter, only an intersection that is wholly empty counts as out of
                    // range.
                    bIsCheckSupport = true;
                }
                else
                {
                    // ①Checkリスト指定判定
                    bIsRangeOK = false;
                    // Value types other than number and parameter are neither judged nor reported,
                    // and every caller then passes.
                    bIsCheckSupport = false;
                }
            }
            catch
            {
                // On an exception the flags read as "not checked"; callers still see SYSTEM_ERROR
                // and abort.
                bIsRangeOK = false;
                bIsCheckSupport = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // On success the flags hold whatever the branch that ran set them to. cRange stays
            // null unless the parameter branch ran.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 判定関数
        /// </summary>
        /// <param name="cConnectionEntry"></param>
        /// <param name="cResult"></param>
        /// <returns></returns>
        private delegate uint CheckFunc(ConnectionEntry cConnectionEntry, out SOLNORIAOutputWindowData cResult);
    }
}
