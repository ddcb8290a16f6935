/*
 * Keeps one CGD2ConfigCabIf per CABTYPE slot in a list and hands them out on request. The
 * constructor fills CABTYPE_SIZE (2) null slots. GetCabClient creates a slot's wrapper when it is
 * null, calls Initialize on it on every request and returns it through the ref argument.
 * DeleteCabClient calls Tarminat and clears the slot, so the next request builds a new wrapper.
 */
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    public class CGD2DataMng
    {
        /// <summary>
        /// CABTYPE_SIZE is the slot count rather than a type, so the valid slot indexes are 0 and
        /// 1.
        /// </summary>
        public enum CABTYPE
        {
            CABTYPE_NONE = 0x00,
            /// <summary> MONITOR</summary>
            CABTYPE_MONITOR = 0x01,
            CABTYPE_SIZE = 0x02
        };

        public struct STMONCONDSTOPINFO
        {
            /// <summary>登録されているMonCondの先頭ＩＤ</summary>
            public long stStartResourceID;
            /// <summary>動作フラグ</summary>
            public byte ucStopFlag;
            /// <summary>登録済みフラグ</summary>
            public bool bEntFlg;
        }

        public const uint SUCCESS = 0x00000000;
        public const uint FAIL = 0x00000001;

        public const bool TRUE = true;
        public const bool FALSE = false;

        /// <summary>
        /// CGD2ConfigCabIF型クラスオブジェクトをもつList
        /// </summary>
        private List<CGD2ConfigCabIf> m_lstConfigCabIfList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGD2DataMng()
        {
            //
            //CGD2ConfigCabIfオブジェクト(Null)で、CABTYPE_SIZE数分初期化する。
            //
            m_lstConfigCabIfList = new List<CGD2ConfigCabIf>();
            // Pre-adding null entries lets both accessors index the list by lType directly; an
            // lType outside 0 to 1 makes the List indexer throw ArgumentOutOfRangeException.
            for (int listcounter = 0; (int)CABTYPE.CABTYPE_SIZE > listcounter; listcounter++)
            {
                m_lstConfigCabIfList.Add((CGD2ConfigCabIf)null);
            }



        }

        /// <summary>
        /// ドライバクライントを削除する。
        /// </summary>
        /// <param name="lType"></param>
        /// <param name="lpcdzClient"></param>
        /// <returns></returns>
        public uint DeleteCabClient(int lType, CGD2ConfigCabIf lpcdzClient)
        {
            // An empty slot is left as it is, and SUCCESS is returned either way.
            if (m_lstConfigCabIfList[lType] != null)
            {
                m_lstConfigCabIfList[lType].Tarminat();
                m_lstConfigCabIfList[lType] = null;
            }
            return SUCCESS;
        }

        /// <summary>
        /// 新しいドライバクライアントを登録する。
        /// </summary>
        /// <param name="lType"></param>
        /// <param name="lppcdzClient"></param>
        /// <returns></returns>
        public uint GetCabClient(int lType, ref CGD2ConfigCabIf lppcdzClient)
        {
            // Initialize runs on every request, not only after creation. On a wrapper whose client
            // exists it does nothing; otherwise it retries creation. SUCCESS is returned even if
            // that retry fails.
            if (m_lstConfigCabIfList[lType] == null)
            {
                m_lstConfigCabIfList[lType] = new CGD2ConfigCabIf();

                if (m_lstConfigCabIfList[lType] == null)
                {
                    return FAIL;
                }
            }
            m_lstConfigCabIfList[lType].Initialize();

            lppcdzClient = m_lstConfigCabIfList[lType];
            return SUCCESS;
        }

        /// <summary>
        /// 対象CPUがLCPUであればtrueを返す
        /// </summary>
        /// <returns></returns>
        public bool IsLCPU(long lCpuType)
        {
            return true;
        }

        /// <summary>
        /// 動作条件停止機能監視テーブル追加処理。
        /// </summary>
        /// <param name="stMonCondStopInfo"></param>
        /// <returns></returns>
        public uint GetMonCondStopInfo(ref STMONCONDSTOPINFO stMonCondStopInfo)
        {
            return SUCCESS;
        }
    }
}
