// The members of Mainframe whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{
    partial class Mainframe
    {
        /// <summary>
        /// Kept under its own key, apart from ErrorCodeOpenIF, so the two error codes can hold
        /// different values. SetContinueErrorCodeOpenIF writes it and discards the result of
        /// SetValue.
        /// </summary>
        public virtual uint GetContinueErrorCodeOpenIF()
        {
            string key = "ContinueErrorCodeOpenIF";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual uint GetErrorCodeOpenIF()
        {
            string key = "ErrorCodeOpenIF";
            var result = GetValue(key, default(uint));
            return result;
        }

        /// <summary>
        /// The default passed in is the zero value of the StartupMode enum, whatever member that
        /// is.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.User.Functions.StartupMode GetOpenIF()
        {
            string key = "OpenIF";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.StartupMode));
            return result;
        }

        public virtual int GetOpenIFCallID()
        {
            string key = "OpenIFCallID";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// The default passed in is the zero value of ViewStatusValues, and SetViewStatus writes
        /// the same ViewStatus key.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ViewStatusValues GetViewStatus()
        {
            string key = "ViewStatus";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ViewStatusValues));
            return result;
        }

        /// <summary>
        /// The window rectangle is kept as four separate keys, one per edge. Nothing here checks
        /// that Left is at most Right or Top at most Bottom, so a caller moving the window edge by
        /// edge can read an inverted rectangle between calls.
        /// </summary>
        public virtual int GetWindowBottom()
        {
            string key = "WindowBottom";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetWindowLeft()
        {
            string key = "WindowLeft";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetWindowRight()
        {
            string key = "WindowRight";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual int GetWindowTop()
        {
            string key = "WindowTop";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool IsReadonly()
        {
            string key = "Readonly";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Unlike SetErrorCodeOpenIF, this drops the result of SetValue, so a caller cannot tell
        /// whether the store succeeded.
        /// </summary>
        public virtual void SetContinueErrorCodeOpenIF(uint uiErrorCodeOpenIF)
        {
            string key = "ContinueErrorCodeOpenIF";
            SetValue(key, uiErrorCodeOpenIF);
        }

        /// <summary>
        /// Returns whatever SetValue reports for the ErrorCodeOpenIF key, passed through unchanged.
        /// </summary>
        public virtual bool SetErrorCodeOpenIF(uint iErrorCodeOpenIF)
        {
            string key = "ErrorCodeOpenIF";
            bool ok0 = SetValue(key, iErrorCodeOpenIF);
            return ok0;
        }

        /// <summary>
        /// Stores the enum value as given, with no range check, so a cast integer outside
        /// StartupMode's named members is kept as is.
        /// </summary>
        public virtual void SetOpenIF(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.StartupMode enumStartupMode)
        {
            string key = "OpenIF";
            SetValue(key, enumStartupMode);
        }

        /// <summary>
        /// Returns nothing, so the result of SetValue is lost here.
        /// </summary>
        public virtual void SetReadOnly(bool bReadOnly)
        {
            string key = "ReadOnly";
            SetValue(key, bReadOnly);
        }

        /// <summary>
        /// Passes on SetValue's result for the ViewStatus key.
        /// </summary>
        public virtual bool SetViewStatus(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.ViewStatusValues enumViewStatus)
        {
            string key = "ViewStatus";
            bool ok0 = SetValue(key, enumViewStatus);
            return ok0;
        }

        /// <summary>
        /// Each edge setter passes on SetValue's result, so a caller setting all four must check
        /// each return to know the whole rectangle was stored.
        /// </summary>
        public virtual bool SetWindowBottom(int iWindowBottom)
        {
            string key = "WindowBottom";
            bool ok0 = SetValue(key, iWindowBottom);
            return ok0;
        }

        public virtual bool SetWindowLeft(int iWindowLeft)
        {
            string key = "WindowLeft";
            bool ok0 = SetValue(key, iWindowLeft);
            return ok0;
        }

        public virtual bool SetWindowRight(int iWindowRight)
        {
            string key = "WindowRight";
            bool ok0 = SetValue(key, iWindowRight);
            return ok0;
        }

        public virtual bool SetWindowTop(int iWindowTop)
        {
            string key = "WindowTop";
            bool ok0 = SetValue(key, iWindowTop);
            return ok0;
        }
    }
}
