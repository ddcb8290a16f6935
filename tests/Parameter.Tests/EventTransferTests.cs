/*
 * Exercises the shared EventTransfer hub. Each test registers one element in all its libraries,
 * sets a handler, fires events and checks which calls reach it, then clears the element. The hub
 * is a single instance, so each test uses its own element id and ends with ClearEvent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The parameter window's event hub (EventTransfer) as the editors use it.</summary>
    public class EventTransferTests
    {
        /// <summary>Registers an element in every library, as EditorControl does before ClearEvent.</summary>
        private static EventTransfer Register(ulong element)
        {
            // This is the same instance the editors get, so state set here lasts until ClearEvent.
            var hub = EventTransfer.Instance;
            hub.AddEventLibrary(element);
            hub.AddNotifyBeforeNode(element);
            hub.AddNotifyNode(element);
            hub.AddMenuHandler(element);
            return hub;
        }

        [Fact]
        public void FireEvent_reaches_the_handler_set_for_the_element_and_type_only()
        {
            const ulong element = 0x7001;
            var hub = Register(element);
            var seen = new List<uint>();
            // Only UpdateGuidance on this element is handled; the asserts rely on the other fires
            // finding nothing.
            hub.SetEvent(element, EventType.UpdateGuidance, new EventFuncUInt32(v => seen.Add(v)));

            hub.FireEvent(element, EventType.UpdateGuidance, 42u);
            hub.FireEvent(element, EventType.UpdateData, 7u);      // no handler for this type
            hub.FireEvent(element + 1, EventType.UpdateGuidance, 9u); // unknown element

            Assert.Equal(new List<uint> { 42u }, seen);
            hub.ClearEvent(element);
        }

        [Fact]
        public void Menu_update_handler_runs_only_for_the_control_it_was_registered_with()
        {
            const ulong element = 0x7002;
            var hub = Register(element);
            var grid = new Control();
            var other = new Control();
            ParamEventArgs received = null;
            // The control is set before the handler, and IsRegistHandler checks element, menu type
            // and control together.
            hub.SetControl(element, MenuType.IpAddress_InputHexType16, grid);
            hub.SetHandlerOnUpdate(element, MenuType.IpAddress_InputHexType16, new EventFuncParamArgs(a => received = a));

            Assert.True(hub.IsRegistHandler(element, MenuType.IpAddress_InputHexType16, grid));
            // A different control, or the Hex10 menu type on the same control, does not count as
            // registered.
            Assert.False(hub.IsRegistHandler(element, MenuType.IpAddress_InputHexType16, other));
            Assert.False(hub.IsRegistHandler(element, MenuType.IpAddress_InputHexType10, grid));

            var args = new ParamEventArgs();
            hub.FireHandlerOnUpdate(element, MenuType.IpAddress_InputHexType16, args);
            Assert.Same(args, received);

            // ResetControl drops the control, so the handler no longer counts as registered for
            // the grid.
            hub.ResetControl(element, MenuType.IpAddress_InputHexType16);
            Assert.False(hub.IsRegistHandler(element, MenuType.IpAddress_InputHexType16, grid));
            hub.ClearEvent(element);
        }
    }
}
