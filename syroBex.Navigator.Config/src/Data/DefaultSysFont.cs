/*
 * Lazily creates one shared instance whose font is built from a family name and size held in
 * MSGResources; LoadDefaultFontFromSystem can be called again to replace that font.
 */
using System;

namespace syroBex.Navigator.Config.Data
{
    [Serializable]
    public class DefaultSysFont
    {
        public const int DEFAULT_GUI_FONT = 17;//LOGFONTASのシステムフォント
        public const int SYSTEM_FONT = 19;

        static private DefaultSysFont m_DefaultFont;

        private System.Drawing.Font m_Font;
        public System.Drawing.Font Font { get { return m_Font; } }

        private DefaultSysFont()
        {
            LoadDefaultFontFromSystem();
        }

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards.
        /// </summary>
        static public DefaultSysFont GetInstance()
        {
            if (m_DefaultFont == null)
            {
                m_DefaultFont = new DefaultSysFont();
            }
            return m_DefaultFont;
        }

        public void LoadDefaultFontFromSystem()
        {
            m_Font = new System.Drawing.Font(MSGResources.REDUNDANT_LABEL_FONT_TYPE, Convert.ToSingle(MSGResources.REDUNDANT_LABEL_FONT_SIZE));
        }
    }
}
