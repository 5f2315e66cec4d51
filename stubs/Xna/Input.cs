// Stand-in for the Microsoft XNA Framework 3.1: the Xbox 360 pads, read from standard input. A
// line is words separated by spaces: One..Four selects the pad for the words after it (One at
// first), and every other word is a button held on that pad for the tick.
using System;
using System.Globalization;

namespace Microsoft.Xna.Framework.Input
{
    [Flags]
    public enum Buttons { Start = 1, A = 2, B = 4, DPadUp = 8, DPadDown = 16, LeftTrigger = 32, RightTrigger = 64 }

    public enum ButtonState { Released, Pressed }

    public static class GamePad
    {
        static Buttons[] held = new Buttons[4];
        static readonly Vector2[] vibration = new Vector2[4];

        internal static void Read(string line)
        {
            held = new Buttons[4];
            PlayerIndex pad = PlayerIndex.One;
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                if (Enum.IsDefined(typeof(PlayerIndex), word)) pad = Enum.Parse<PlayerIndex>(word);
                else if (Enum.IsDefined(typeof(Buttons), word)) held[(int)pad] |= Enum.Parse<Buttons>(word);
                else throw new FormatException("Unknown pad word: " + word);
            }
        }

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState(held[(int)playerIndex]);
        }

        /// <summary>
        /// Prints "rumble LEFT RIGHT" when the pad's motor values change.
        /// </summary>
        public static void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            Vector2 motors = new Vector2(leftMotor, rightMotor);
            if (!motors.Equals(vibration[(int)playerIndex]))
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "rumble {0} {1}", leftMotor, rightMotor));
            vibration[(int)playerIndex] = motors;
        }
    }

    public struct GamePadState
    {
        readonly Buttons held;

        internal GamePadState(Buttons held) { this.held = held; }

        public GamePadButtons Buttons { get { return new GamePadButtons(held); } }

        public bool IsButtonDown(Buttons button) { return (held & button) != 0; }
        public bool IsButtonUp(Buttons button) { return !IsButtonDown(button); }
    }

    public struct GamePadButtons
    {
        readonly Buttons held;

        internal GamePadButtons(Buttons held) { this.held = held; }

        public ButtonState Start { get { return (held & Buttons.Start) != 0 ? ButtonState.Pressed : ButtonState.Released; } }
    }
}
