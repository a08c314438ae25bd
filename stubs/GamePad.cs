// Stand-in for the Xbox 360 gamepad: no pad is attached to these machines, so the pad of
// PlayerIndex.One is read from the keyboard (key map in README.md). The other pads report
// nothing pressed. Vibration has no device to drive and is dropped.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XBOX_Platforming_Test
{
    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            if (playerIndex != PlayerIndex.One)
                return new GamePadState();

            KeyboardState k = Keyboard.GetState();
            Vector2 leftStick = Stick(k, Keys.Left, Keys.Right, Keys.Up, Keys.Down);
            Vector2 rightStick = Stick(k, Keys.J, Keys.L, Keys.I, Keys.K);

            Buttons buttons = 0;
            if (k.IsKeyDown(Keys.Space) || k.IsKeyDown(Keys.V)) buttons |= Buttons.A;
            if (k.IsKeyDown(Keys.B) || k.IsKeyDown(Keys.Back)) buttons |= Buttons.B;
            if (k.IsKeyDown(Keys.Z)) buttons |= Buttons.X;
            if (k.IsKeyDown(Keys.Y)) buttons |= Buttons.Y;
            if (k.IsKeyDown(Keys.Q)) buttons |= Buttons.LeftShoulder;
            if (k.IsKeyDown(Keys.E)) buttons |= Buttons.RightShoulder;
            if (k.IsKeyDown(Keys.Enter)) buttons |= Buttons.Start;
            if (k.IsKeyDown(Keys.Escape)) buttons |= Buttons.Back;

            return new GamePadState(
                new GamePadThumbSticks(leftStick, rightStick),
                new GamePadTriggers(k.IsKeyDown(Keys.X) ? 1f : 0f, k.IsKeyDown(Keys.C) ? 1f : 0f),
                new GamePadButtons(buttons),
                new GamePadDPad(Pressed(k, Keys.Up), Pressed(k, Keys.Down), Pressed(k, Keys.Left), Pressed(k, Keys.Right)));
        }

        /// <summary>
        /// Ignores both motor speeds and always returns false; the XNA call returns false only when
        /// the motors could not be set, so every pad looks unable to vibrate.
        /// </summary>
        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            return false;
        }

        private static Vector2 Stick(KeyboardState k, Keys left, Keys right, Keys up, Keys down)
        {
            return new Vector2((k.IsKeyDown(right) ? 1f : 0f) - (k.IsKeyDown(left) ? 1f : 0f),
                               (k.IsKeyDown(up) ? 1f : 0f) - (k.IsKeyDown(down) ? 1f : 0f));
        }

        private static ButtonState Pressed(KeyboardState k, Keys key)
        {
            return k.IsKeyDown(key) ? ButtonState.Pressed : ButtonState.Released;
        }
    }
}
