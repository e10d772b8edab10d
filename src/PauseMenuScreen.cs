using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// The pause menu comes up over the top of the game,
    /// giving the player options to resume or quit.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        #region Initialization

        private Texture2D tex;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PauseMenuScreen() : 
            base((Maison.MyGameData.mansion.day + 1) + Language.TimeHyouji.Replace("#", TimeData.Hour.ToString()).Replace("%", TimeData.Minute.ToString()))
        {
            IsPopup = true;
            TitleColor = new Color(192, 192, 192);
            Position = new Vector2(200, 135);

            // Create our menu entries.
            MenuEntry resumeGameMenuEntry = new MenuEntry(Language.Sel_return);
            MenuEntry loadGameMenuEntry = new MenuEntry(Language.Sel_load);
            MenuEntry saveGameMenuEntry = new MenuEntry(Language.Sel_save);
            MenuEntry optionsGameMenuEntry = new MenuEntry(Language.Sel_option);
            MenuEntry controlGameMenuEntry = new MenuEntry(Language.Sel_control);
            MenuEntry quitGameMenuEntry = new MenuEntry(Language.Sel_quit);

            // Hook up menu event handlers.
            resumeGameMenuEntry.Selected += OnCancel;
            loadGameMenuEntry.Selected += LoadGameMenuEntrySelected;
            saveGameMenuEntry.Selected += SaveGameMenuEntrySelected;
            optionsGameMenuEntry.Selected += OptionsMenuEntrySelected;
            controlGameMenuEntry.Selected += ControlMenuEntrySelected;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            resumeGameMenuEntry.MenuColor = Color.White;
            loadGameMenuEntry.MenuColor = Color.White;
            saveGameMenuEntry.MenuColor = Color.White;
            optionsGameMenuEntry.MenuColor = Color.White;
            controlGameMenuEntry.MenuColor = Color.White;
            quitGameMenuEntry.MenuColor = Color.White;

            // Add entries to the menu.
            MenuEntries.Add(resumeGameMenuEntry);
            // Save is offered only while the mansion is Normal. Otherwise the menu has one entry
            // fewer and the later entries move up one index.
            if (Maison.MyGameData.mansion.mansionState == MansionState.Normal)
            {
                MenuEntries.Add(saveGameMenuEntry);
            }
            MenuEntries.Add(loadGameMenuEntry);
            MenuEntries.Add(optionsGameMenuEntry);
            MenuEntries.Add(controlGameMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            tex = Content.Load<Texture2D>("title\\pause_message");
        }

        #endregion

        #region Update


        /// <summary>
        /// Lets the P key close the pause menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;
            // P closes the menu, the same as Resume. The base input handling still runs
            // afterwards.
            if (input.IsNewKeyPress(Keys.P, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
                Maison.Sound.PlaySE("Cancel");
            }
            base.HandleInput(input);
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(Language.TitleDialogue);
            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;
            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        /// <summary>
        /// Event handler for when the Load Game menu entry is selected.
        /// </summary>
        void LoadGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new BackgroundScreen(), e.PlayerIndex);
            ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_load), e.PlayerIndex);
            // Zero transition time makes the pause menu reappear instantly when the sub screen
            // closes. The same applies in the handlers below.
            TransitionOnTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Event handler for when the Save Game menu entry is selected.
        /// </summary>
        void SaveGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The capture flags are set before the save screen opens. SaveLoadMenuScreen later
            // passes ScreenManager.RenderTarget as the slot screenshot.
            ScreenManager.IsCapture = false;
            ScreenManager.ShouldCapture = true;
            
            ScreenManager.AddScreen(new BackgroundScreen(), e.PlayerIndex);
            ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_save), e.PlayerIndex);

            TransitionOnTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Event handler for when the Options menu entry is selected.
        /// </summary>
        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new BackgroundScreen(), e.PlayerIndex);
            ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);

            TransitionOnTime = TimeSpan.Zero;
        }

        /// <summary>
        /// Event handler for when the Controls menu entry is selected.
        /// </summary>
        void ControlMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new BackgroundScreen(), e.PlayerIndex);
            ScreenManager.AddScreen(new TutorialScreen(), e.PlayerIndex);

            TransitionOnTime = TimeSpan.Zero;
        }

        #endregion

        #region Confirm

        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to quit" message box. This uses the loading screen to
        /// transition from the game back to the main menu screen.
        /// </summary>
        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            Maison.Sound.StopBGM();
            LoadingScreen.Load(ScreenManager, false, ControllingPlayer,
                               new BackgroundScreen(),
                               new MainMenuScreen(true));
        }

        #endregion

        /// <summary>
        /// Draws the pause menu screen. This darkens down the gameplay screen
        /// that is underneath us, and then chains to the base MenuScreen.Draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Dims the game beneath to two thirds of the transition alpha.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // EventLog
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // NonPremultiplied is used because the colours below carry TransitionAlpha in their
            // alpha byte rather than being scaled.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);

            spriteBatch.Draw(tex, new Vector2(155,296), new Color(255, 255, 255, (int)TransitionAlpha));

            // Each log entry is one row, at 0.8 of the font's line spacing.
            for (int i = 0; i < Maison.MyGameData.eventLog.Count; i++)
            {
                float add = 0;
                string text = Maison.MyGameData.eventLog[i].msg;

                // '#' marks the next character as a button glyph in ButtonFont. The glyph is drawn
                // at full scale, 2 px higher than the 0.8-scale text, and add moves the x position
                // past both.
                while (text.Contains("#"))
                {

                    spriteBatch.DrawString(ScreenManager.Font, text.Substring(0, text.IndexOf("#")), new Vector2(190 + (add), 349 + i * font.LineSpacing * 8F/ 10F),
                        new Color(255, 255, 255, (int)TransitionAlpha), 0, Vector2.Zero, .8f,
                        SpriteEffects.None, 0);
                    spriteBatch.DrawString(ScreenManager.ButtonFont, text.Substring(text.IndexOf("#") + 1, 1),
                        new Vector2(190 + (add) + ScreenManager.Font.MeasureString(text.Substring(0, text.IndexOf("#"))).X * 8F/ 10F, 347 + i * font.LineSpacing * 8F/ 10F),
                        new Color(255, 255, 255, (int)TransitionAlpha), 0, Vector2.Zero, 1f,
                        SpriteEffects.None, 0);
                    add += ScreenManager.Font.MeasureString(text.Substring(0, text.IndexOf("#"))).X * 8F/ 10F + ScreenManager.ButtonFont.MeasureString(text.Substring(text.IndexOf("#") + 1, 1)).X;

                    // Skips both the '#' and the glyph character.
                    text = text.Substring(text.IndexOf("#") + 2);
                }

                spriteBatch.DrawString(ScreenManager.Font, text, new Vector2(190 + (add), 349 + i * font.LineSpacing * 8F/ 10F),
                    new Color(255, 255, 255, (int)TransitionAlpha), 0, Vector2.Zero, .8f,
                    SpriteEffects.None, 0);
                
            }

            spriteBatch.End();


            base.Draw(gameTime);
        }
    }
}
