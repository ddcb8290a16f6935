using System;
using System.ComponentModel;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Binding list of the editor's station data that also tells its listeners through
    /// OnEIPListChanged each time the list changes.
    /// </summary>
    public class MILALIABindingList<T> : BindingList<T>
    {
        public event Action<ListChangedEventArgs> OnEIPListChanged;

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            Action<ListChangedEventArgs> cHandler = OnEIPListChanged;
            if (cHandler != null && RaiseListChangedEvents)
            {
                cHandler(e);
            }
        }
    }
}
