using System;
using System.ComponentModel;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Binding list of the editor's station data that also tells its listeners through
    /// OnEIPListChanged each time the list changes.
    /// </summary>
    public class MILALIABindingList<T> : BindingList<T>, ITypedList
    {
        // The grid's columns read T's properties, as .NET takes them from the typed indexer
        // (Mono would take the first item's class, which the other stations' classes don't match).
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(T));
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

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
