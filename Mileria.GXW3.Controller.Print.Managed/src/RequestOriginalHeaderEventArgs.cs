/*
 * Carries the header list that header-request handlers read, fill or replace.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public class RequestOriginalHeaderEventArgs : EventArgs
    {
        public List<string> szOriginalHeader = new List<string>();
    }
}
