/*
 * Wraps an internal preview form behind a smaller API and relays the form's events with this
 * wrapper as sender. The constructor reads optional settings from a string-keyed dictionary and
 * puts the font settings into Utility's static members. It then builds an Infragistics value list
 * of the printable items and creates the form. Most instance members forward to that form and fall
 * back to a default such as null, DialogResult.None or IntPtr.Zero once
 * AfterClosePrintPreviewDialog has disposed it and cleared the field. Callers construct the
 * wrapper, set Document and show the dialog, then call AfterClosePrintPreviewDialog once after it
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Mileria.PrintPreviewDialog
{
    public class PrintPreviewDialog
    {
        public event PreviewJumpEventHandler PreviewJump;
        public event PrintEventHandler Print;
        public event BeforeDynamicEventHandler BeforeDynamic;
        public event AfterDynamicEventHandler AfterDynamic;
        public event FormClosingEventHandler FormClosing;
        /// <summary>
        /// Set by the constructor and cleared only by AfterClosePrintPreviewDialog, which is why
        /// every forwarding member checks it for null.
        /// </summary>
        private PrintPreviewDialogImpl ppd = null;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Keys for the option dictionary; a value whose type does not match its key is ignored,
        /// which leaves that setting null.
        /// </summary>
        public const string OptionKey_NumberFormatInfo = "OptionKey_NumberFormatInfo";
        public const string OptionKey_DialogFontName = "OptionKey_DialogFontName";
        public const string OptionKey_ChangeFontName = "OptionKey_ChangeFontName";
        public const string OptionKey_GetFontSize = "OptionKey_GetFontSize";

        /// <summary>
        /// Passes an empty option dictionary, so every optional setting stays null.
        /// </summary>
        public PrintPreviewDialog(System.Collections.Generic.List<stPrintItemInfo> itemInfoList)
            : this(itemInfoList, new System.Collections.Generic.Dictionary<string, object> ())
        {
        }

        /// <summary>
        /// itemInfoList must not be null, since it is enumerated directly; an empty list gives an
        /// empty item list.
        /// </summary>
        public PrintPreviewDialog(System.Collections.Generic.List<stPrintItemInfo> itemInfoList, System.Collections.Generic.Dictionary<string, object> option)
        {
            Infragistics.Win.ValueList sourceItemList = new Infragistics.Win.ValueList(0);
            System.Globalization.NumberFormatInfo numberFormatInfo = null;
            string orgFontName = null;
            System.Action<Control, string> delegateChangeFontName = null;
            System.Func<Control, string, int> delegateGetFontSize = null;
            if (option != null)
            {
                object objValue = null;
                if (option.TryGetValue(OptionKey_NumberFormatInfo, out objValue) && objValue != null &&
                   objValue is System.Globalization.NumberFormatInfo)
                {
                    numberFormatInfo = objValue as System.Globalization.NumberFormatInfo;
                }

                objValue = null;
                if (option.TryGetValue(OptionKey_DialogFontName, out objValue) && objValue != null &&
                   objValue is string)
                {
                    orgFontName = objValue as string;
                }

                objValue = null;
                if (option.TryGetValue(OptionKey_ChangeFontName, out objValue) && objValue != null &&
                   objValue is System.Action<Control, string>)
                {
                    delegateChangeFontName = objValue as System.Action<Control, string>;
                }

                objValue = null;
                if (option.TryGetValue(OptionKey_GetFontSize, out objValue) && objValue != null &&
                   objValue is System.Func<Control, string, int>)
                {
                    delegateGetFontSize = objValue as System.Func<Control, string, int>;
                }
            }

            // These assignments happen even for absent options, so each new dialog overwrites the
            // static font settings of any earlier one, possibly with null.
            Utility.DialogFontName = orgFontName;
            Utility.delegateChangeFontName = delegateChangeFontName;
            Utility.delegateGetFontSize = delegateGetFontSize;
            foreach (var itemInfo in itemInfoList)
            {
                // Each item object is the list value and its itemName is the display text, so
                // items that share a name stay distinct.
                sourceItemList.ValueListItems.Add(itemInfo, itemInfo.itemName);
            }

            ppd = new PrintPreviewDialogImpl(sourceItemList, numberFormatInfo);
            // Each form event is routed through a virtual handler that re-raises it with this
            // wrapper as sender, so subscribers never see the internal form.
            ppd.PreviewJump += new PreviewJumpEventHandler(OnPreviewJump);
            ppd.Print += new PrintEventHandler(OnPrint);
            ppd.BeforeDynamic += new BeforeDynamicEventHandler(OnBeforeDynamic);
            ppd.AfterDynamic += new AfterDynamicEventHandler(OnAfterDynamic);
            ppd.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
        }

        /// <summary>
        /// Returns false once the form is gone, so a caller will then run its code directly on its
        /// own thread.
        /// </summary>
        public bool InvokeRequired
        {
            get
            {
                if( ppd != null )
                {
                    return ppd.InvokeRequired;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns null without running the delegate once the form is gone; otherwise it marshals
        /// the call to the form's thread as Control.Invoke does.
        /// </summary>
        public object Invoke(Delegate method, params object[] args)
        {
            if( ppd != null )
            {
                return ppd.Invoke( method, args );
            }

            return null;
        }

        /// <summary>
        /// Assignments after disposal are dropped, and reads then return null.
        /// </summary>
        public System.Drawing.Printing.PrintDocument Document
        {
            get
            {
                if (ppd != null)
                {
                    return ppd.Document;
                }
                else
                    return null;
            }
            set
            {
                if (ppd != null)
                {
                    ppd.Document = value;
                }
            }
        }

        public FormStartPosition StartPosition
        {
            get
            {
                if (ppd != null)
                {
                    return ppd.StartPosition;    
                }
                else
                    return FormStartPosition.Manual;
            }
            set
            {
                if (ppd != null)
                {
                    ppd.StartPosition = value;        
                }
            }
        }
        
        /// <summary>
        /// Reading gives None and writing is ignored once the form has been disposed.
        /// </summary>
        public new DialogResult DialogResult
        {
            get
            {
                if (ppd != null)
                {
                    return ppd.DialogResult;
                }
                else
                    return DialogResult.None;
            }

            set
            {
                if (ppd != null)
                {
                    ppd.DialogResult = value;    
                }       
            }
        }

        public void Close()
        {
            if (ppd != null)
            {
                ppd.Close();    
            }
        }

        public virtual void SetDesktopBounds(int x, int y, int width, int height)
        {
            if (ppd != null)
            {
                ppd.SetDesktopBounds(x, y, width, height);    
            }
        }

        public virtual void CloseWindow()
        {
            if (ppd != null)
            {
                // When called from another thread, the method re-enters itself on the form's
                // thread through Invoke and returns once that call finishes.
                if( ppd.InvokeRequired )
                {
                    System.Action _delegateFunc = new System.Action(CloseWindow);
                    ppd.Invoke( _delegateFunc );
                    return;
                }

                const int WM_SYSCOMMAND = 0x0112;
                const int SC_CLOSE = 0xF060;
                // WM_SYSCOMMAND with SC_CLOSE closes the window the same way as the title-bar
                // close button, so FormClosing still fires and can be cancelled; SendMessage waits
                // until the window has handled the message.
                SendMessage(ppd.Handle, WM_SYSCOMMAND, (int) SC_CLOSE, 0);
            }
        }

        /// <summary>
        /// The same arguments object is passed on, so setting e.Cancel in a subscriber reaches the
        /// form.
        /// </summary>
        protected virtual void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (FormClosing != null)
            {
                FormClosing(this, e);
            }
        }

        /// <summary>
        /// Returns DialogResult.None without showing anything after the form has been disposed.
        /// </summary>
        public virtual DialogResult ShowDialog()
        {
            if (ppd != null)
            {
                return ppd.ShowDialog();    
            }
            else
                return DialogResult.None;
        }

        public virtual DialogResult ShowDialog(IWin32Window owner)
        {
            if (ppd != null)
            {
                return ppd.ShowDialog(owner);    
            }
            else
                return DialogResult.None;
        }

        /// <summary>
        /// Subclasses can override these handlers to act before, or instead of, raising the public
        /// event.
        /// </summary>
        protected virtual void OnPreviewJump(object sender, PreviewJumpEventArgs e)
        {
            if (PreviewJump != null)
            {
                PreviewJump(this, e);
            }
        }

        protected virtual void OnPrint(object sender, System.EventArgs e)
        {
            if (Print != null)
            {
                Print(this, e);
            }
        }

        protected virtual void OnBeforeDynamic(object sender, System.EventArgs e)
        {
            if (BeforeDynamic != null)
            {
                BeforeDynamic(this, e);
            }
        }

        protected virtual void OnAfterDynamic(object sender, AfterDynamicEventArgs e)
        {
            if (AfterDynamic != null)
            {
                AfterDynamic(this, e);
            }
        }
    
        /// <summary>
        /// Reading Handle creates the form's window handle if it does not exist yet, as
        /// Control.Handle does; after disposal it returns IntPtr.Zero.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (ppd != null)
                {
                    return ppd.Handle;
                }
                else
                    return IntPtr.Zero;
            }
        }

        public System.Drawing.Icon Icon
        {
            get
            {
                if (ppd != null)
                {
                    return ppd.Icon;
                }
                else
                    return null;
            }
            set
            {
                if (ppd != null)
                {
                    ppd.Icon = value;
                }
            }
        }

        // パブリック API
        public static bool SetCustomizedString(CustomizedStringType customizedStringType, string customizedText)
        {
            // The enum value's name is used as the resource name. For example,
            // PrintPreview_Tool_Print sets the resource "PrintPreview_Tool_Print" on the
            // Infragistics printing customizer and returns true. The six preview-jump values use
            // this library's own customizer. Any value not listed leaves customizer null, so the
            // method returns false without changing anything. Both customizers are static, so a
            // change applies to the whole process.
            Infragistics.Shared.ResourceCustomizer customizer = null;
            string resourceName = "";
            switch (customizedStringType)
            {
                case CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetItem:
                case CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetData:
                case CustomizedStringType.PrintPreview_Tool_Caption_ShowPreviewJump:
                case CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetItem:
                case CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetData:
                case CustomizedStringType.PrintPreview_Tool_ToolTip_ShowPreviewJump:
                    customizer = ResourceCustomizerLocator.Customizer;
                    break;
                case CustomizedStringType.PrintPreview_DialogCaption:
                case CustomizedStringType.PrintPreview_Tool_Current_Page:
                case CustomizedStringType.PrintPreview_Tool_Enlarge_Page_Thumbnails:
                case CustomizedStringType.PrintPreview_Tool_First_Page:
                case CustomizedStringType.PrintPreview_Tool_Last_Page:
                case CustomizedStringType.PrintPreview_Tool_Next_Page:
                case CustomizedStringType.PrintPreview_Tool_Page_Width:
                case CustomizedStringType.PrintPreview_Tool_Previous_Page:
                case CustomizedStringType.PrintPreview_Tool_Print:
                case CustomizedStringType.PrintPreview_Tool_Reduce_Page_Thumbnails:
                case CustomizedStringType.PrintPreview_Tool_Show_Page_Numbers:
                case CustomizedStringType.PrintPreview_Tool_Whole_Page:
                case CustomizedStringType.PrintPreview_Tool_Zoom_In:
                case CustomizedStringType.PrintPreview_Tool_Zoom_Out:
                case CustomizedStringType.PrintPreview_ToolTip_Zoom:
                case CustomizedStringType.PrintPreview_ZoomListItem_PageWidth:
                case CustomizedStringType.PrintPreview_ZoomListItem_WholePage:
                case CustomizedStringType.StatusBar_Page_X_OF_X:
                    customizer = Infragistics.Win.Printing.Resources.Customizer;
                    break;
            }
            try
            {
                resourceName = customizedStringType.ToString();
            }
            catch
            {
                return false;
            }

            if( customizer != null )
            {
                customizer.SetCustomizedString(resourceName, customizedText);
                return true;
            }
        	return false;
        }

        /// <summary>
        /// Exposes the form itself as an IWin32Window, for example as the owner of message boxes
        /// shown over the preview.
        /// </summary>
        public System.Windows.Forms.IWin32Window Win32Window
        {
            get
            {
                if (ppd != null)
                {
                    return (System.Windows.Forms.IWin32Window)ppd;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// After this call every forwarding member returns its default, and a second call does
        /// nothing because the field is cleared.
        /// </summary>
        public void AfterClosePrintPreviewDialog()
        {
            // プレビュー画面が閉じた後一度だけ呼ぶ必要のあるメソッドを定義する。
            // 現在はDisposeのみ。
            if (ppd != null)
            {
                ppd.Dispose();
                ppd = null;
            }
        }

    }
}
