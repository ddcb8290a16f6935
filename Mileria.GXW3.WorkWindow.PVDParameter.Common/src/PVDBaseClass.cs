/*
 * Event argument classes: a context menu display point, a general parameter bag, an apply result,
 * and an item-change notice. The parameter bag holds four UInt32 values, one bool, two ints, an
 * intermediate-code parameter, a string, an object, a jump type and a cancel flag. Nearly all
 * members are plain get/set holders whose defaults come from field initial values or enum zero
 * members. The only logic is in ItemChangeEventArgs, which copies its byte payload both on the way
 * in and on the way out, so the setter's array, the stored array and any array handed back are
 * always distinct.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// Contextメニューのイベント引数
    /// </summary>
    public class ContextMenuEventArgs : EventArgs
    {
        private Point m_Point;
        /// <summary>
        /// 表示位置
        /// </summary>
        public Point Point
        {
            get { return m_Point; }
            set { m_Point = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ContextMenuEventArgs()
        {
            // Point is a struct, so this only makes the default explicit: a fresh instance reports
            // (0,0) until the display position is assigned.
            m_Point = new Point(0, 0);
        }
    }

    /// <summary>
    /// パラメータのイベント引数
    /// </summary>
    public class ParamEventArgs : EventArgs
    {
        #region 変数定義

        /// <summary>
        /// UInt32型パラメータ１
        /// </summary>
        private UInt32 m_dwParam1;
        /// <summary>
        /// UInt32型パラメータ２
        /// </summary>
        private UInt32 m_dwParam2;
        /// <summary>
        /// UInt32型パラメータ３
        /// </summary>
        private UInt32 m_dwParam3;
        /// <summary>
        /// UInt32型パラメータ４
        /// </summary>
        private UInt32 m_dwParam4;
        /// <summary>
        /// bool型パラメータ１
        /// </summary>
        private bool m_bParam1;
        /// <summary>
        /// int型パラメータ１
        /// </summary>
        private int m_iParam1;
        /// <summary>
        /// int型パラメータ２
        /// </summary>
        private int m_iParam2;
        /// <summary>
        /// 中間コードパラメータ
        /// </summary>
        private Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam m_IntParam;
        /// <summary>
        /// String型パラメータ
        /// </summary>
        private string m_szString;
        /// <summary>
        /// object型パラメータ
        /// </summary>
        private object m_Object;
        /// <summary>
        /// 各ページ遷移タイプ
        /// </summary>
        public enum JumpTypes
        {
            /// <summary>
            /// Nothing is the first member, so it is the value m_JumpType holds until JumpType is
            /// assigned.
            /// </summary>
            Nothing,
            Error,
            Warning,
            Search,
            Reference,
        };

        private JumpTypes m_JumpType;

        #endregion

        #region プロパティ

        /// <summary>
        /// UInt32型パラメータ１
        /// </summary>
        public UInt32 dwParam1
        {
            get { return m_dwParam1; }
            set { m_dwParam1 = value; }
        }

        /// <summary>
        /// UInt32型パラメータ２
        /// </summary>
        public UInt32 dwParam2
        {
            get { return m_dwParam2; }
            set { m_dwParam2 = value; }
        }

        /// <summary>
        /// UInt32型パラメータ
        /// </summary>
        public UInt32 dwParam3
        {
            get { return m_dwParam3; }
            set { m_dwParam3 = value; }
        }

        /// <summary>
        /// UInt32型パラメータ４
        /// </summary>
        public UInt32 dwParam4
        {
            get { return m_dwParam4; }
            set { m_dwParam4 = value; }
        }

        /// <summary>
        /// bool型パラメータ
        /// </summary>
        public bool bParam1
        {
            get { return m_bParam1; }
            set { m_bParam1 = value; }
        }

        /// <summary>
        /// int型パラメータ１
        /// </summary>
        public int iParam1
        {
            get { return m_iParam1; }
            set { m_iParam1 = value; }
        }

        /// <summary>
        /// int型パラメータ２
        /// </summary>
        public int iParam2
        {
            get { return m_iParam2; }
            set { m_iParam2 = value; }
        }

        /// <summary>
        /// 中間コードパラメータ
        /// </summary>
        public Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam IntParam
        {
            get { return m_IntParam; }
            set { m_IntParam = value; }
        }

        /// <summary>
        /// 各ページ遷移タイプ
        /// </summary>
        public JumpTypes JumpType
        {
            get { return m_JumpType; }
            set { m_JumpType = value; }
        }
        /// <summary>
        /// String型パラメータ
        /// </summary>
        public string String
        {
            get { return m_szString; }
            set { m_szString = value; }
        }
        /// <summary>
        /// Object型パラメータ
        /// </summary>
        public Object Object
        {
            get { return m_Object; }
            set { m_Object = value; }
        }
        /// <summary>
        /// 処理キャンセルフラグ
        /// </summary>
        public bool Cancel { get; set; }

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamEventArgs()
        {
            // Cancel starts false, so a cancel request exists only if something sets it to true
            // after construction.
            Cancel = false;
        }

        #endregion
    }

    /// <summary>
    /// Applyイベント引数
    /// </summary>
    public class ApplyEventArgs : EventArgs
    {
        #region 変数定義

        /// <summary>
        /// Applyの結果
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// Success is the first member, so Result reads Success unless it is assigned.
            /// </summary>
            Success,    // 成功
            Cancel,     // キャンセル
        };

        /// <summary>
        /// Applyの結果
        /// </summary>
        private Results m_result;

        #endregion

        #region プロパティ

        /// <summary>
        /// 結果プロパティ
        /// </summary>
        public Results Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        #endregion
    }

    /// <summary>
    /// パラメータ変更通知イベント処理引数
    /// </summary>
    public class ItemChangeEventArgs : EventArgs
    {
        #region 変数定義

        /// <summary>
        /// ItemChange変更内容
        /// </summary>
        public enum ItemChangeTypes
        {
            /// <summary>
            /// NoChange is zero, so it is the default of ItemChangeType. Each other member names
            /// one kind of settings change.
            /// </summary>
            NoChange = 0x0000,              // 変更なし
            CCLinkMode = 0x0001,            // CCLinkモード変更
            CCLinkModeProgram = 0x0002,     // CCLinkモードプログラム変更
            CCLinkCircuitTestLeave = 0x0003,    // CCLink回線テスト解除
            CCLinkRemoteVer2Leave = 0x0004,     // CCLinkリモートVer2引渡し
            CCLnk_CCLinkSetting = 0x0005,    // CCLinkシステム設定 CCLinkⅡ有効時設定情報変更
            CCLnk_StationKind = 0x0006,    // CCLinkシステム設定 局番種別設定情報変更
            CCIEF_Basic_NetBSetting = 0x0007,   // CCIEF Basic ネットワークB設定変更
        };

        /// <summary>
        /// ItemChange変更内容
        /// </summary>
        private ItemChangeTypes m_dwItemChangeType;
        /// <summary>
        /// バイナリデータ
        /// </summary>
        private byte[] m_ucbinary;
        /// <summary>
        /// バイナリデータサイズ
        /// </summary>
        private uint m_dwBinarySize;

        #endregion

        #region プロパティ

        /// <summary>
        /// ItemChange変更内容を取得設定
        /// </summary>
        public ItemChangeTypes ItemChangeType
        {
            get { return m_dwItemChangeType; }
            set { m_dwItemChangeType = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// バイナリデータを設定
        /// </summary>
        /// <param name="ucbinary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータサイズ</param>
        public void SetBinaryData(ref byte[] ucbinary, uint dwBinarySize)
        {
            // A null source leaves any earlier payload and size untouched rather than clearing
            // them.
            if (ucbinary == null)
            {
                return;
            }

            // The new array is sized from dwBinarySize, not from ucbinary.Length. The caller must
            // pass at least dwBinarySize bytes or the loop throws IndexOutOfRangeException, and
            // any extra bytes are ignored. Example: a 10-byte array with size 4 stores only bytes
            // 0 to 3.
            m_ucbinary = new byte[(int)dwBinarySize];
            m_dwBinarySize = dwBinarySize;
            for (uint i = 0; i < dwBinarySize; i++)
            {
                m_ucbinary[i] = ucbinary[i];
            }
        }

        /// <summary>
        /// バイナリデータを取得
        /// </summary>
        /// <param name="ucbinary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータサイズ</param>
        public void GetBinaryData(ref byte[] ucbinary, ref uint dwBinarySize)
        {
            // With no payload stored, the output array becomes null and dwBinarySize keeps
            // whatever the caller passed in, so callers should test the array rather than the
            // size.
            if (m_ucbinary == null)
            {
                ucbinary = null;
                return;
            }

            // Each call hands back a new copy, so changes to the returned array never reach the
            // stored payload. A stored size of zero yields an empty array.
            ucbinary = new byte[(int)m_dwBinarySize];
            dwBinarySize = m_dwBinarySize;
            for (uint i = 0; i < m_dwBinarySize; i++)
            {
                ucbinary[i] = m_ucbinary[i];
            }
        }

        #endregion
    }

}
