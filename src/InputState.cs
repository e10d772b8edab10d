using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// Helper for reading input from keyboard and mouse. This class tracks both
    /// the current and previous state of the input devices, and implements query
    /// properties for high level input actions such as "move up through the menu"
    /// or "pause the game".
    /// </summary>
    public class InputState
    {
        #region Fields
        /// <summary>
        /// The arrays are sized by this, so only PlayerIndex.One (index 0) is valid. Any other
        /// controlling player would index past the end.
        /// </summary>
        public const int MaxInputs = 1;

        public readonly KeyboardState[] CurrentKeyboardStates;
        public readonly KeyboardState[] LastKeyboardStates;

        public CMouseState CurrentMouseState;
        public CMouseState LastMouseState;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructs a new input state.
        /// </summary>
        public InputState()
        {
            CurrentKeyboardStates = new KeyboardState[MaxInputs];
            LastKeyboardStates = new KeyboardState[MaxInputs];

            CurrentMouseState = new CMouseState();
            LastMouseState = new CMouseState();
            
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Reads the latest state of the keyboard and mouse.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                // The old state must be saved before reading the new one. Otherwise current and
                // last are equal and no new press is ever seen.
                LastKeyboardStates[i] = CurrentKeyboardStates[i];

                CurrentKeyboardStates[i] = Keyboard.GetState((PlayerIndex)i);
            }

            // マウスの入力を取る
            LastMouseState = CurrentMouseState;
            CurrentMouseState = Setting.GetMouseState();

            // mouseUse counts consecutive frames with mouse movement and drops to 0 on a still
            // frame. Once it reaches MouseUseDelay it is no longer touched here and stays latched.
            // For example, with a delay of 3, three moving frames in a row latch it.
            if (TempData.mouseUse < Setting.MouseUseDelay)
            {
                if (IsMouseMoving())
                    TempData.mouseUse++;
                else TempData.mouseUse = 0;
            }
        }

        /// <summary>
        /// Helper for checking if a key was newly pressed during this update. The
        /// controllingPlayer parameter specifies which player to read input for.
        /// If this is null, input from the first player is read. When a keypress
        /// is detected, the output playerIndex reports which player
        /// pressed it.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // A null controllingPlayer falls back to PlayerIndex.One through the recursive call.
            if (controllingPlayer.HasValue)
            {
                // Read input from the specified player.
                playerIndex = controllingPlayer.Value;

                int i = (int)playerIndex;

                // True only on the frame the key goes down. A held key returns false after that.
                return (CurrentKeyboardStates[i].IsKeyDown(key) &&
                        LastKeyboardStates[i].IsKeyUp(key));
            }

            // Read input from the first player.
            return (IsNewKeyPress(key, PlayerIndex.One, out playerIndex));
        }

        public bool IsKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                // Read input from the specified player.
                playerIndex = controllingPlayer.Value;

                int i = (int)playerIndex;

                // True on every frame the key is held, not just the first.
                return (CurrentKeyboardStates[i].IsKeyDown(key));
            }

            // Read input from the first player.
            return (IsKeyPress(key, PlayerIndex.One, out playerIndex));
        }

        /// <summary>
        /// Pressed now and released on the previous frame, so a held button counts once.
        /// </summary>
        public bool IsNewLeftClick()
        {
            return CurrentMouseState.LeftButton == ButtonState.Pressed
                && LastMouseState.LeftButton == ButtonState.Released;
        }
        public bool IsNewRightClick()
        {
            return CurrentMouseState.RightButton == ButtonState.Pressed
                && LastMouseState.RightButton == ButtonState.Released;
        }
        public bool IsNewMiddleClick()
        {
            return CurrentMouseState.MiddleButton == ButtonState.Pressed
                && LastMouseState.MiddleButton == ButtonState.Released;
        }

        /// <summary>
        /// Only the position is compared. Wheel and button changes do not count as movement.
        /// </summary>
        public bool IsMouseMoving()
        {
            return CurrentMouseState.X != LastMouseState.X
                || CurrentMouseState.Y != LastMouseState.Y;
        }

        /// <summary>
        /// Checks for a "menu select" input action from the specified player.
        /// </summary>
        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // A left click is not tied to any player. playerIndex holds whatever the last
            // evaluated key check wrote.
            return IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewLeftClick();
        }


        /// <summary>
        /// Checks for a "menu cancel" input action from the specified player.
        /// </summary>
        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            // Escape also satisfies IsPauseGame, so a single press can answer both checks.
            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex)
                || IsNewKeyPress(Keys.A, controllingPlayer, out playerIndex)
                || IsNewRightClick();
        }
        /// <summary>
        /// Checks for a "menu up" input action from the specified player.
        /// </summary>
        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex);
        }

        /// <summary>
        /// Checks for a "menu down" input action from the specified player.
        /// </summary>
        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex);
        }
        /// <summary>
        /// Checks for a "menu left" input action from the specified player.
        /// </summary>
        public bool IsMenuLeft(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            // Left and right use held state, so they fire every frame while held, unlike up and
            // down.
            return IsKeyPress(Keys.Left, controllingPlayer, out playerIndex);
        }
        /// <summary>
        /// Checks for a "menu right" input action from the specified player.
        /// </summary>
        public bool IsMenuRight(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsKeyPress(Keys.Right, controllingPlayer, out playerIndex);
        }


        /// <summary>
        /// Checks for a "pause the game" input action from the specified player.
        /// </summary>
        public bool IsPauseGame(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;

            return IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.P, controllingPlayer, out playerIndex);
        }
        #endregion
    }
}
