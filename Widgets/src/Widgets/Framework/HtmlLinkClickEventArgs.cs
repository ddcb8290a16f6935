/*
 * Carries the data of a link click to event handlers: the mouse button pressed plus the href and
 * target strings, all fixed at construction and exposed only through read-only properties.
 */
using System;
using System.Windows.Forms;
namespace Widgets.Framework
{
    internal class HtmlLinkClickEventArgs : EventArgs
    {
        private MouseButtons button;
        private string href;
        private string target;
        /// <summary>
        /// Values are stored exactly as given, with no null check.
        /// </summary>
        public HtmlLinkClickEventArgs(MouseButtons button, string href, string target)
        {
            this.button = button;
            this.href = href;
            this.target = target;
        }
        public MouseButtons Button
        {
            get
            {
                return button;
            }
        }
        public string Href
        {
            get
            {
                return href;
            }
        }
        public string Target
        {
            get
            {
                return target;
            }
        }
    }
}
