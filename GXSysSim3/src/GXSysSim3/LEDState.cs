/*
 * Holds one LED's setting as a mutable pair: an on, off or flicker mode and a colour, each a
 * byte-sized enum.
 */
namespace GXSysSim3
{
    public class LEDState
    {
        private LEDOnOff _onoff;
        private LEDColor _color;



        /// <summary>
        /// A new LED starts off and green, both the zero value of their enum.
        /// </summary>
        public LEDState()
        {
            _onoff = LEDOnOff.Off;
            _color = LEDColor.Green;
        }



        public LEDOnOff OnOff
        {
            get { return _onoff; }
            set { _onoff = value; }
        }

        public LEDColor Color
        {
            get { return _color; }
            set { _color = value; }
        }



        public enum LEDColor : byte
        {
            Green = 0,
            Red = 1,
            Orange = 2,
        }
        public enum LEDOnOff : byte
        {
            Off = 0,
            On = 1,
            /// <summary>
            /// Values 2 to 4 only name a blink period.
            /// </summary>
            Flicker_200ms = 2,
            Flicker_500ms = 3,
            Flicker_1s = 4,
        }

    }
}
