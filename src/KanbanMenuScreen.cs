/*
 * Shows a popup menu over the current screen with seven named entries and a back entry. The last
 * entry is left out when the boss of the current mansion type is already marked as killed.
 * Choosing any entry recalculates enemy spawning through TempData.CalkEnemySpawn and closes the
 * popup. Draw paints a window texture and fixed button hints, then lets the base menu draw its
 * entries on top.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    class KanbanMenuScreen : MenuScreen
    {
        Texture2D tex;
        /// <summary>
        /// Indices 0 to 6 are the named entries, and index 6, "Boss", is the one that can be
        /// hidden.
        /// </summary>
        MenuEntry[] Menus = new MenuEntry[7];
        
        public KanbanMenuScreen()
            : base("Kanban")
        {
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
            TitleColor = Color.White;
            Position = new Vector2(260f, 180f);

            // Create our menu entries.
            Menus[0] = new MenuEntry("Normal");
            Menus[1] = new MenuEntry("HighRate");
            Menus[2] = new MenuEntry("Strong");
            Menus[3] = new MenuEntry("HighRate-MoreStrong");
            Menus[4] = new MenuEntry("VeryStrong");
            Menus[5] = new MenuEntry("HighRate-VeryStrong");
            Menus[6] = new MenuEntry("Boss");

            MenuEntry backMenu = new MenuEntry(Language.Mes_controlInRoomBack);

            // Hook up menu event handlers.
            for (int i = 0; i < Menus.Length; ++i)
            {
                // Every named entry shares this handler, and the handler ignores sender, so
                // whichever entry is chosen runs the same spawn calculation.
                Menus[i].Selected += KanbanMenuEntrySelected;
                Menus[i].MenuColor = Color.White;
            }
            // The back entry uses the base class's OnCancel, so it closes the popup without
            // recalculating spawns.
            backMenu.Selected += OnCancel;
            backMenu.MenuColor = Color.White;

            for (int i = 0; i < Menus.Length; ++i)
            {
                // Every entry is added except the last one, which is added only while BossKilled
                // is false for the current mansionType. The back entry always goes at the end of
                // the list.
                if (i != Menus.Length-1 || !MyGameData.maouData.BossKilled[MyGameData.mansion.mansionType])
                    MenuEntries.Add(Menus[i]);
            }
            MenuEntries.Add(backMenu);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            tex = Content.Load<Texture2D>("title\\kanban_window");
        }
        void KanbanMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            TempData.CalkEnemySpawn();
            base.ExitScreen(false);
        }

        #region Rewrite
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch batch = this.ScreenManager.SpriteBatch;

            batch.Begin();
            // The window fades with the 0.2-second transition through 1 - TransitionPosition. The
            // button hints below use full white and do not fade.
            batch.Draw(tex, new Vector2(127, 22), Color.White * (1f - TransitionPosition));

            #region ControlButton
            Vector2 pos = new Vector2(788, 616);
            batch.DrawString(this.ScreenManager.ButtonFont, "A", pos, Color.White);
            batch.DrawString(this.ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("A").X, pos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            pos = new Vector2(936, 616);
            batch.DrawString(this.ScreenManager.ButtonFont, "B", pos, Color.White);
            batch.DrawString(this.ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(pos.X + ScreenManager.ButtonFont.MeasureString("B").X, pos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            #endregion
            
            // The batch is ended before base.Draw, so the menu entries are drawn in their own pass
            // on top of the window and hints.
            batch.End();
            base.Draw(gameTime);
        }
        #endregion
    }
}
