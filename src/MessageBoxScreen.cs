#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace Maison
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        Texture2D gradientTexture;

        bool showPrompts;
        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        public event EventHandler<EventArgs> Drawed;



        #endregion

        #region Initialization

        public MessageBoxScreen(string message)
            : this(message, true)
        { }

        /// <summary>
        /// When includeUsageText is false, no button prompts are drawn, whatever CancelEnable and
        /// AcceptEnable say.
        /// </summary>
        public MessageBoxScreen(string message, bool includeUsageText)
        {
            this.message = message;
            showPrompts = includeUsageText;

            IsPopup = true;

            // The fade takes 0.2 seconds both ways, and Draw ties the box's alpha to that fade.
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }



        /// <summary>
        /// Loads graphics content for this screen. This uses the shared ContentManager
        /// provided by the Game class, so the content will remain loaded forever.
        /// Whenever a subsequent MessageBoxScreen tries to load this same content,
        /// it will just get back another reference to the already loaded data.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
            gradientTexture = content.Load<Texture2D>("title\\exit_window");
        }


        #endregion

        #region Handle Input
        /// <summary>
        /// Callers can switch these off to ignore that button; they also pick which prompts Draw
        /// shows.
        /// </summary>
        public bool CancelEnable = true;
        public bool AcceptEnable = true;

        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Accepted and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex) && AcceptEnable)
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen(false);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex) && CancelEnable)
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen(true);
            }

            // This runs even after the box has begun exiting in the same call. The flag is cleared
            // before the handler runs, so each qualifying Draw gives one event.
            if (Drawed != null && drawed)
            {
                drawed = false;
                Drawed(this, new EventArgs());
            }

        }
        /// <summary>
        /// Set by Draw once the box is active and fully shown, and consumed by HandleInput.
        /// </summary>
        public bool drawed = false;


        #endregion

        #region Draw

        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Darken down any other screens that were drawn beneath the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center the message text in the viewport.
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

            //ゲートエリア

            Vector2 GatePos = new Vector2((viewport.Width - gradientTexture.Width) / 2, (viewport.Height - gradientTexture.Height) / 2);

            Vector2 textSize = font.MeasureString(message);
            // The 48 raises the text 24 px above true centre to leave room for the prompt row: a
            // 720-high viewport and 30-high text give Y = 321 rather than 345.
            Vector2 textPosition = new Vector2((viewportSize.X - textSize.X) / 2, (viewportSize.Y - textSize.Y - 48) / 2);

            // TransitionPosition goes from 1 to 0 as the box opens, so the box fades in from
            // transparent.
            Color gateColor = Color.White * (1.0f - TransitionPosition);

            spriteBatch.Begin();
            
            // Draw the background rectangle.
            spriteBatch.Draw(gradientTexture, GatePos, gateColor);

            // Draw the message box text.
            spriteBatch.DrawString(font, message, textPosition, gateColor);

            if (showPrompts)
            {
                // With cancel allowed, the OK and NG prompts sit 100 px apart. With only accept
                // allowed, a single "next" prompt is shown.
                if (CancelEnable)
                {
                    // Each label starts just after its button glyph's measured width and is drawn
                    // at 0.75 scale. The OK prompt is left out when accept is off.
                    if (AcceptEnable)
                    {
                        spriteBatch.DrawString(ScreenManager.ButtonFont, "A", new Vector2(GatePos.X + 64, GatePos.Y + 140), Color.White);
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlOK, new Vector2(GatePos.X + 64 + ScreenManager.ButtonFont.MeasureString("A").X, GatePos.Y + 140), gateColor, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 0);
                    }

                    spriteBatch.DrawString(ScreenManager.ButtonFont, "B", new Vector2(GatePos.X + 164, GatePos.Y + 140), Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlNG, new Vector2(GatePos.X + 164 + ScreenManager.ButtonFont.MeasureString("B").X, GatePos.Y + 140), gateColor, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 0);
                }
                else if (AcceptEnable)
                {
                    spriteBatch.DrawString(ScreenManager.ButtonFont, "A", new Vector2(GatePos.X + 64, GatePos.Y + 140), Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlNext, new Vector2(GatePos.X + 64 + ScreenManager.ButtonFont.MeasureString("A").X, GatePos.Y + 140), gateColor, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 0);
                }
            }
            spriteBatch.End();



            // Only a fully opened, active box marks itself drawn, so Drawed never fires mid-fade.
            if (IsActive && TransitionPosition == 0.0f)
            {
                drawed = true;

            }
        }


        #endregion
    }
}
