/*
 * Declares two delegate types for the diagram comparison code: Jump passes one integer index, and
 * ViewSettingChange passes nothing and returns nothing.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram;
using Mileria.GXW3.Controller.Action.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    public delegate void Jump(int index);
    public delegate void ViewSettingChange();
}
