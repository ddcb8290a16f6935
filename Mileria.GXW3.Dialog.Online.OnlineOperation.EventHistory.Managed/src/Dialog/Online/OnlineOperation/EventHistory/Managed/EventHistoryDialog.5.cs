/*
 * Supplies the event history grid's column order, a grid subclass that changes what is copied to
 * the clipboard, and a parameterless delegate type. When cells are copied, the grid's own HTML
 * export is turned into tab- and line-separated plain text, and the original HTML is kept
 * alongside it.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.EventHistory.Managed
{
    public partial class EventHistoryDialog : Form
    {
        #region Inner Class

        /// <summary>
        /// event history table grid column number enumeration.
        /// </summary>
        public enum EventHistTableGridColumnNumber
        {
            /// <summary>
            /// NO
            /// </summary>
            Number,

            /// <summary>
            /// Members take values 0 to 7 in declaration order, so reordering them changes every
            /// later value.
            /// </summary>
            Date,

            EventType,

            Status,

            EventCode,

            Summary,

            SourceUnit,

            TopOfIoNo
        }

        #endregion

        #region NewDataGridView
        private class NewDataGridView : DataGridView
        {
            public override DataObject GetClipboardContent()
            {
                DataObject clipboardObject = base.GetClipboardContent();
                if (clipboardObject == null)
                {
                    return null;
                }
                // Without an HTML export there is nothing to convert, so the copy yields nothing
                // at all.
                MemoryStream ms = clipboardObject.GetData(DataFormats.Html) as MemoryStream;
                if (ms == null)
                {
                    return null;
                }
                byte[] buff = ms.ToArray();
                if (buff.Length == 0)
                {
                    return null;
                }
                DataObject newClipboard = null;
                try
                {
                    string destString = Encoding.UTF8.GetString(buff);
                    // Drops the HTML clipboard header up to and including the BODY tag, keeping
                    // whatever whitespace follows it.
                    destString = Regex.Replace(destString, "Version[\\S\\s\\r\\n]+\\<BODY\\>(?<HTML_DESCRIPTION>\\s*)", "${HTML_DESCRIPTION}", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, @"\x00", "", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, "&nbsp;", "", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, "\r\n", "", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, "\\<br\\>", " ", RegexOptions.Singleline);
                    // Cells are replaced before rows so that row content no longer holds tags; for
                    // example "<TR><TD>1</TD><TD>A</TD></TR>" becomes "1\tA\t" and then
                    // "1\tA\t\r\n".
                    destString = Regex.Replace(destString, "\x3cTD\x3e(?<HTML_TD>[^\x3c]*)\x3c/TD\x3e", "${HTML_TD}\t", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, "\x3cTR\x3e(?<HTML_TR>[^\x3c]*)\x3c/TR\x3e", "${HTML_TR}\r\n", RegexOptions.Singleline);
                    destString = Regex.Replace(destString, @"\<[^>]+\>", "", RegexOptions.Singleline);
                    // Entities are decoded only after tags are stripped, so a decoded "<" survives
                    // as text.
                    destString = System.Net.WebUtility.HtmlDecode(destString);

                    newClipboard = new DataObject(DataFormats.Text, destString);
                    newClipboard.SetData(DataFormats.Html, ms);
                }
                catch
                {
                }
                // Any failure during conversion leaves this null.
                return newClipboard;
            }
        }
        #endregion


        #region delegate
        private delegate void SetFocusDelegate();
        #endregion
    }
}
