using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    // The background screen sits behind all the other menu screens.
    // It displays a background image.

    class BackgroundScreen : GameScreen
    {
        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public BackgroundScreen()
        {
            // Only the time taken to transition off is set, so the fade-out below lasts half a
            // second.
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the background screen. Unlike most screens, this should not
        /// transition off even if it has been covered by another screen: it is
        /// supposed to be covered, after all! This overload forces the
        /// coveredByOtherScreen parameter to false in order to stop the base
        /// Update method wanting to transition off.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen keeps the base Update from fading this screen
            // out while menus sit on top of it.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive)
            {
                ExitScreen(true);
            }
        }


        /// <summary>
        /// Draws the background screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            spriteBatch.Begin();

            // The alpha falls as TransitionPosition goes from 0 to 1, so the image fades out while
            // the screen transitions off.
            spriteBatch.Draw(ScreenManager.BackTexture, fullscreen,
                             Color.White * (1.0f - TransitionPosition));

            spriteBatch.End();
        }


        #endregion
    }
}
