// Stand-in for WPF's keyboard state (System.Windows.Input.Keyboard of PresentationCore), which Mono
// does not ship: whether a key is held now, kept from the key-down and key-up messages of the
// Windows Forms message loop of the asking thread. Only the member called, for the keys called
// (space to arrow keys).
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        [ThreadStatic] private static KeyStateFilter s_keys;

        /// <summary>True while the key has gone down and not yet come up again.</summary>
        public static bool IsKeyDown(Key key)
        {
            if (key < Key.Space || key > Key.Down)
            {
                throw new NotSupportedException("No key state kept for " + key);
            }
            if (s_keys == null)
            {
                s_keys = new KeyStateFilter();
                Application.AddMessageFilter(s_keys);
            }
            // Space, page up/down, end, home and the arrows stand in the same order in both key sets.
            return s_keys.IsDown(Keys.Space + (key - Key.Space));
        }

        private sealed class KeyStateFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
            private readonly HashSet<Keys> m_down = new HashSet<Keys>();

            internal bool IsDown(Keys key) => m_down.Contains(key);

            public bool PreFilterMessage(ref Message m)
            {
                Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) m_down.Add(key);
                else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP) m_down.Remove(key);
                return false;
            }
        }
    }
}
