namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Column indexes of the user connection dialog. Column 0 holds the row number.
    /// </summary>
    internal static class UserConnectionDialogColNo {
        
        /// <summary>
        /// ROW ('No.' column) col No.
        /// </summary>
        public const int NoCol = 0;
        
        /// <summary>
        /// Switching request col No.
        /// </summary>
        public const int SwitchingRequest = 1;
        
        /// <summary>
        /// Communicate step col No.
        /// </summary>
        public const int CommunicateStep = 2;
        
        /// <summary>
        /// Protocol type col No.
        /// </summary>
        public const int ProtocolType = 3;
        
        /// <summary>
        /// Fixed buff send receive col No.
        /// </summary>
        public const int FixedBuffSendReceive = 4;
        
        /// <summary>
        /// Confirm exist data in Other SlotNo col No.
        /// </summary>
        public const int ConfirmExist = 5;
        
        /// <summary>
        /// Comment col No.
        /// </summary>
        public const int Comment = 6;
    }
}
