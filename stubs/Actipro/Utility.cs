// Stands in for Actipro SyntaxEditor (ActiproSoftware.Text.Utility, ActiproSoftware.Compatibility):
// service lookup, orderings of taggers/layers, a weak event listener, double-tap detection.
using System;
using System.Drawing;

namespace ActiproSoftware.Text.Utility
{
    public interface IServiceLocator
    {
        T GetService<T>() where T : class;
        object GetService(Type serviceType);
    }

    public enum OrderPlacement { Before, After }

    public interface IOrderable { string Key { get; } System.Collections.Generic.IEnumerable<Ordering> Orderings { get; } }

    public class Ordering
    {
        public Ordering(string key, OrderPlacement placement) { Key = key; Placement = placement; }
        public string Key { get; }
        public OrderPlacement Placement { get; }
    }

    /// <summary>Forwards an event to an instance held weakly; once the instance is gone it detaches itself.</summary>
    public class WeakEventListener<TInstance, TEventArgs> where TInstance : class where TEventArgs : EventArgs
    {
        private readonly WeakReference instance;
        private readonly Action<TInstance, object, TEventArgs> onEvent;
        private Action<WeakEventListener<TInstance, TEventArgs>> onDetach;
        public WeakEventListener(TInstance instance, Action<TInstance, object, TEventArgs> onEvent, Action<WeakEventListener<TInstance, TEventArgs>> onDetach)
        { this.instance = new WeakReference(instance); this.onEvent = onEvent; this.onDetach = onDetach; }
        public void OnEvent(object source, TEventArgs e)
        {
            var target = instance.Target as TInstance;
            if (target != null) onEvent(target, source, e); else Detach();
        }
        public void Detach() { onDetach?.Invoke(this); onDetach = null; }
    }
}

namespace ActiproSoftware.Compatibility
{
    public static class CompatibilityHelper
    {
        /// <summary>Whether two presses are close enough in place and time to count as a double click.</summary>
        public static bool IsDoubleTap(Point first, Point second, DateTime firstTime, DateTime secondTime, bool isTouch)
        {
            var size = System.Windows.Forms.SystemInformation.DoubleClickSize;
            return Math.Abs(first.X - second.X) <= size.Width && Math.Abs(first.Y - second.Y) <= size.Height
                && (secondTime - firstTime).TotalMilliseconds <= System.Windows.Forms.SystemInformation.DoubleClickTime;
        }
    }
}
