using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace Maison
{
    // The loading screen coordinates transitions between the menu system and the
    // game itself. Normally one screen will transition off at the same time as
    // the next is transitioning on, but for larger transitions that can take a
    // longer time to load their data, we want the menu system to be entirely
    // gone before we start loading the game. This is done as follows:
    //
    // - Tell all the existing screens to transition off.
    // - Activate a loading screen, which will transition on at the same time.
    // - The loading screen watches the state of the previous screens.
    // - When it sees they have finished transitioning off, it activates the real
    //   next screen, which may take a long time to load its data. The loading
    //   screen will be the only thing displayed while this load is taking place.
    class LoadingScreen : GameScreen
    {
        /// <summary>
        /// Set only at construction; it decides whether Draw paints the background and the
        /// "Loading..." text.
        /// </summary>
        bool loadingIsSlow;
        /// <summary>
        /// Set in Draw, not Update, so the load starts only after at least one frame has been drawn
        /// without the old screens.
        /// </summary>
        bool otherScreensAreGone;

        /// <summary>
        /// Entries may be null; they are skipped when the load runs.
        /// </summary>
        GameScreen[] screensToLoad;

        #region Initialization

        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead.
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                                         GameScreen[] screensToLoad)
        {
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;
        }


        /// <summary>
        /// Activates the loading screen.
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                PlayerIndex? controllingPlayer,
                                params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen(true);

            // Create and activate the loading screen.
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow,
                                                            screensToLoad);

            // The loading screen is added after every existing screen has been told to exit, so it
            // ends up as the only screen once their transitions finish.
            screenManager.AddScreen(loadingScreen, controllingPlayer);
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the loading screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // If all the previous screens have finished transitioning
            // off, it is time to actually perform the load.
            if (otherScreensAreGone)
            {
                // The loading screen removes itself before adding the targets, so it is gone by
                // the time they start to draw.
                ScreenManager.RemoveScreen(this);

                foreach (GameScreen screen in screensToLoad)
                {
                    // Null entries are allowed, so a caller can pass an optional screen without
                    // building a new array.
                    if (screen != null)
                    {
                        // The targets take the loading screen's controlling player, which is the
                        // one passed to Load.
                        ScreenManager.AddScreen(screen, ControllingPlayer);
                    }
                }

                // Once the load has finished, we use ResetElapsedTime to tell
                // the game timing
                // mechanism that we have just finished a very long frame, and that
                // it should not try
                // to catch up.
                ScreenManager.Game.ResetElapsedTime();
            }
        }


        /// <summary>
        /// Draws the loading screen
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off. We check for this in the Draw
            // method, rather than in Update, because it isn't enough just for the
            // screens to be gone: in order for the transition to look good we must have
            // actually drawn a frame without them before we perform the load.
            if ((ScreenState == ScreenState.Active) &&
                (ScreenManager.GetScreens().Length == 1))
            {
                // This check only passes while this screen is fully transitioned on and nothing
                // else is left in the manager.
                otherScreensAreGone = true;
            }


            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;

                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

                spriteBatch.Begin();
                spriteBatch.Draw(ScreenManager.BackTexture, fullscreen, Color.White);

                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
                Vector2 textSize = font.MeasureString("Loading...");
                // Centres the text. For example, an 800x600 viewport and a 120x30 text size put it
                // at (340, 285).
                Vector2 textPosition = (viewportSize - textSize) / 2;

                Color color = Color.White;

                spriteBatch.DrawString(font, "Loading...", textPosition, color);

                spriteBatch.End();
            }
        }


        #endregion
    }
}
