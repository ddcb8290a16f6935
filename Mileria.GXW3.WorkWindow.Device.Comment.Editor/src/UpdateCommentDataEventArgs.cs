/*
 * Event data carrying one settable devices string, which stays null when built with the
 * parameterless constructor and is otherwise stored exactly as passed.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    public class UpdateCommentDataEventArgs : EventArgs
    {
        public string Devices { get; set; }

        public UpdateCommentDataEventArgs()
        {
            Devices = null;
        }

        public UpdateCommentDataEventArgs(string devices)
        {
            Devices = devices;
        }
    }
}
