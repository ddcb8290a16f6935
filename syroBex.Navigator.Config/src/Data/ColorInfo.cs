/*
 * Holds a line color and dash style that can be copied; the copy constructor and Clone both go
 * through CopyTo, which assigns both fields to the target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace syroBex.Navigator.Config.Data
{
    [Serializable()]
    public class ColorInfo : ICloneable
    {
        private Color m_Color;
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        private DashStyle m_LineStyle;
        public DashStyle LineStyle
        {
            get { return m_LineStyle; }
            set { m_LineStyle = value; }
        }


        #region コンストラクタ
        public ColorInfo() { }
        public ColorInfo(ColorInfo src)
        {
            if (src == null)
                throw new ArgumentNullException();

            src.CopyTo(this);
        }

        /// <summary>
        /// Rejects an empty Color, or a number outside the defined DashStyle values, by throwing
        /// ArgumentNullException in both cases.
        /// </summary>
        public ColorInfo(Color lineColor, DashStyle lineStyle, float fLineSize)
        {
            if (lineColor.IsEmpty)
            {
                throw new ArgumentNullException();
            }

            if (!Enum.IsDefined(typeof(DashStyle), lineStyle))
            {
                throw new ArgumentNullException();
            }

            m_Color = lineColor;
            m_LineStyle = lineStyle;
        }
        #endregion

        private void CopyTo( ColorInfo target)
        {
            if (target == null)
                throw new ArgumentNullException();

            target.m_Color = this.m_Color;
            target.m_LineStyle = this.m_LineStyle;
        }

        /// <summary>  コピーを生成する </summary>
        public object Clone()
        {
            // Both fields are value types, so the clone shares nothing with the source.
            return new ColorInfo(this);
        }
    }
}
