/*
 * Supplies the condition-device-test dialogs with localized strings and fonts through one shared
 * instance. Instance creates that instance on first access and returns the same object after that.
 * GetString loads the string table on its first call. SetFont reads the font name from that same
 * table, so it changes nothing until GetString has run at least once. The constructor fills a list
 * that pairs an exception type with a string ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// һĹϢࡣ
    /// </summary>
    class CondDeviceTestMsg
    {
        #region ߣ̶Ľӿڵģ̬ľ̬ԱϢ

        private static CondDeviceTestMsg m_me;
        /// <summary>
        /// The instance is created on the first read of Instance and the same object is returned on
        /// every later read.
        /// </summary>
        public static CondDeviceTestMsg Instance
        {
            get
            {
                if(m_me == null)
                {
                    m_me = new CondDeviceTestMsg();
                }
                return m_me;
            }
        }

        #endregion

        #region ߣĬϹ캯Ϣյעᵽ
        /// <summary>
        /// ޲Ĺ캯
        /// </summary>
        private CondDeviceTestMsg()
        {
            m_listMessage = new List<MessageMap>() 
            {
                new MessageMap(typeof(OutOfMemoryException), (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH),
            };
        }
        #endregion

        #region 
        /// <summary>
        /// ӳ
        /// </summary>
        private readonly List<MessageMap> m_listMessage;
        #endregion

        #region 
        /// <summary>
        /// ͨID еĻȡַָ
        /// </summary>
        /// <param name="id">Դַ</param>
        /// <returns>ezڻַָ</returns>
        public string GetString(GXW3StringID id)
        {
            // The table is built once, with this instance as the argument, and is then kept for
            // every later lookup.
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable<CondDeviceTestMsg>(this);
            }
            return m_stringTable.GetString(id);
        }
        #endregion

        #region 
        // ַ
        private StringTable m_stringTable;
        #endregion


        /// <summary>
        /// зؼ壬ӦֵͨŶ
        /// </summary>
        /// <param name="cFormControl"></param>
        public void SetFont(Form cFormControl)
        {
            // m_stringTable is only assigned inside GetString, so a form passed in before any
            // GetString call keeps its current font.
            if (this.m_stringTable != null)
            {
                FontSizeAdjustment.ChangeFontInControl(cFormControl, this.m_stringTable.GetFontName());
            }
        }

        #region 
        /// <summary>
        /// Ϣӳ䣬ڼ¼ϢĴͺԶҪʾַͨIDжϢ
        /// </summary>
        private struct MessageMap
        {
            /// <summary>
            /// Each entry holds an exception Type and the GXW3StringID to show for it.
            /// </summary>
            public Type exception;
            public GXW3StringID id;

            public MessageMap(Type type, GXW3StringID id)
            {
                this.exception = type;
                this.id = id;
            }
        }
        #endregion

    }
}
