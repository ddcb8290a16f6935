/*
 * Extends the shared error message manager with this configurator's connection, allocation and
 * unit management messages, plus a separate table of allocation texts keyed by small integers.
 * InitializeMessageDictionary first lets the base fill m_MessageDictionary, then adds its own
 * entries and rebuilds m_strMessageDictionary from scratch. Two methods then adapt the tables to
 * the application type: ChangeErrorMessageGXW3 sets the caption of every message entry, and
 * ReplacementMessageDictionaryGXW3 swaps five allocation texts for their GXW3 variants. Both work
 * on the tables built during initialization, so they have to run after it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.QnXUnitConfig.Utility {
    /// <summary>
    /// エラーメッセージを管理するクラス(共通部品)
    /// </summary>
    public class QnXUnitConfigErrorMessageManager : ErrorMessageManager {
        /// <summary>
        /// コンストラクタ(共通部品)
        /// </summary>
        /// <param name="iConfigErrorCd">アプリケーションのエラーコード(共通部品)</param>
        public QnXUnitConfigErrorMessageManager(int iConfigErrorCd) : base(iConfigErrorCd) { }
        /// <summary>
        /// GOT場合とCW場合、このクラスにより表示されているメッセージのキャプションを置き換える
        /// </summary>
        /// <param name="lAppType">アプリケーションタイプ</param>
        public void ChangeErrorMessageGXW3(long lAppType) {
            // The loop enumerates Keys and only changes a property on each stored value, so the
            // dictionary itself is not modified while it is being enumerated.
            foreach (int keyItem in m_MessageDictionary.Keys) {
                // The cast expects every stored value to be a MessageBoxData; an entry of another
                // type would throw InvalidCastException.
                MessageBoxData mmb = (ErrorMessageManager.MessageBoxData)(m_MessageDictionary[keyItem]);
                // Only APPTYPE_CWC gets the CWC caption; every other application type gets the
                // GXW3 caption.
                if (lAppType == MSFDefServiceMgr.APPTYPE_CWC) {
                    mmb.Caption = MSGResources.IDS_ERR_CAPTION_CWC;
                }
                else {
                    mmb.Caption = MSGResources.IDS_ERR_CAPTION_GXW3;
                }
            }
        }

        /// <summary>
        /// GOT場合の場合、このクラスにより表示されているメッセージを置き換える
        /// </summary>
        public void ReplacementMessageDictionaryGXW3() {
            // Indexer assignment overwrites the texts for keys 1, 4, 5, 6 and 13, adding them if
            // absent, and the other ten keys keep their default texts. A later
            // InitializeMessageDictionary replaces the whole table and drops these overrides.
            m_strMessageDictionary[1] = MSGResources.IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION_GXW3;
            m_strMessageDictionary[4]
                = MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT_GXW3;
            m_strMessageDictionary[5]
                = MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT_GXW3;
            m_strMessageDictionary[6]
                = MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT_GXW3;
            m_strMessageDictionary[13]
                = MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT_GXW3;
        }

        /// <summary>
        /// MessageDictionaryを初期化する(共通部品)
        /// </summary>
        protected override void InitializeMessageDictionary() {
            // The base entries go in first; Dictionary.Add throws ArgumentException on a duplicate
            // key, so no code added below may already be registered by the base.
            base.InitializeMessageDictionary();
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_COMBINATION
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_COMBINATION));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_IN_OUT
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_IN_OUT));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_SAMEGOT
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_SAMEGOT));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_COMBINATION_BASE
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_COMBINATION_BASE));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_EXBASE
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_EXBASE));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_GOT_NUM_OVER
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_GOT_NUM_OVER));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_GENERALGOT_IN
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_GENERALGOT_IN));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_CONNECT_GENERALGOT_OUT
                                   , new MessageBoxData(MSGResources.IDS_ERR_CONNECT_GENERALGOT_OUT));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_ALLOCATION_BASE
                                   , new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_BASE));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_ALLOCATION_MAXASLINK
                                   , new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_MAXASLINK));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_GENERAL_CPU_SET_MULTI_CPU_PARAMTER
                                   , new MessageBoxData(MSGResources.IDS_ERR_GENERAL_CPU_SET_MULTI_CPU_PARAMTER));
            m_MessageDictionary.Add(MSFDefConnection.IDS_ERR_MOVE_SELECTED_SLOT_IN_BASE_UNIT
                                   , new MessageBoxData(MSGResources.IDS_ERR_MOVE_SELECTED_SLOT_IN_BASE_UNIT));
            // A new dictionary replaces whatever the table held, so any earlier text, including a
            // GXW3 replacement, is lost.
            m_strMessageDictionary = new Dictionary<int, string>();
            // Keys run from 1 to 15 and each appears once; the Add order differs from the key
            // order but has no effect on lookup.
            m_strMessageDictionary.Add(2
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_QNX_SERIES);
            m_strMessageDictionary.Add(1
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_NOT_ALLOCATION);
            m_strMessageDictionary.Add(3
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_Q_SERIES);
            m_strMessageDictionary.Add(7
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR);
            m_strMessageDictionary.Add(8
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPUCOUNT);
            m_strMessageDictionary.Add(9
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_CPU);
            m_strMessageDictionary.Add(10
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_UNIT);
            m_strMessageDictionary.Add(11
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_RESERVED);
            m_strMessageDictionary.Add(12
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_SLOT_RESERVED);
            m_strMessageDictionary.Add(4
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_POWER_SLOT);
            m_strMessageDictionary.Add(5
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_CPU_SLOT);
            m_strMessageDictionary.Add(6
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_UNIT_SLOT);
            m_strMessageDictionary.Add(13
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_ALLOCATED_SLOT);
            m_strMessageDictionary.Add(15
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_COLLIDE);
            m_strMessageDictionary.Add(14
                                      , MSGResources.IDS_ERR_QNXCONFIGUREATOR_ALLOCATION_LOGICALERR_HEADUNIT_SLOT);

            // The explicit int casts convert these constants to the dictionary's key type; as
            // above, a key that is already present makes Add throw.
            m_MessageDictionary.Add((int)MSFDefServiceMgr.IDS_ERR_DOUBLECLICK_PJ_NOT_FOUND
                                   , new MessageBoxData(MSGResources.IDS_ERR_DOUBLECLICK_PJ_NOT_FOUND));
            m_MessageDictionary.Add((int)MSFDefServiceMgr.IDS_ERR_DOUBLECLICK_CPU_NOT_FOUND
                                   , new MessageBoxData(MSGResources.IDS_ERR_DOUBLECLICK_CPU_NOT_FOUND));
            m_MessageDictionary.Add((int)MSFDefUnitMgr.IDS_ERR_OPEN_PARAMETER
                                   , new MessageBoxData(MSGResources.IDS_ERR_OPEN_PARAMETER));
            m_MessageDictionary.Add((int)MSFDefUnitMgr.IDS_ERR_NOT_DELETED
                                   , new MessageBoxData(MSGResources.IDS_ERR_NOT_DELETED));
            m_MessageDictionary.Add((int)MSFDefUnitMgr.IDS_ERR_NOT_RESERVED
                                   , new MessageBoxData(MSGResources.IDS_ERR_NOT_RESERVED));
            m_MessageDictionary.Add((int)MSFDefConnection.IDS_ERR_ALLOCATION_COUNT
                                   , new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_COUNT));
            m_MessageDictionary.Add((int)MSFDefServiceMgr.IDS_ERR_QNX_UNIT_VERSION_CHANGE
                                   , new MessageBoxData(MSGResources.IDS_ERR_QNX_UNIT_VERSION_CHANGE));
            m_MessageDictionary.Add((int)MSFDefUnitMgr.IDS_ERR_NOT_DELETED_CWC
                                   , new MessageBoxData(MSGResources.IDS_ERR_NOT_DELETED_CWC));
        }
    }
}
