/*
 * Popup menu screen that shows tutorial pages. Built without arguments, it lists every entry of
 * Language.TutorialMenuMes plus a back entry. Choosing an entry clears the list, retitles the
 * screen and shows that page's image, and cancel returns to the list. Built with a page number, it
 * skips the list: LoadContent loads that page's image at once, and cancel goes straight to the
 * base handler.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    class TutorialScreen : MenuScreen
    {
        private int tutorialNum;                                // チュートリアルの番号
        private bool fromMenu;
        private MenuEntry[] entry = new MenuEntry[Language.TutorialMenuMes.Length];
        private bool onDetail = false;                          // 詳細が表示されているかどうか
        private Texture2D img;                                  // ポップアップメニューに表示する画像

        public TutorialScreen()
            : base(Language.Sel_control)
        {
            // fromMenu selects list mode; the page constructor leaves it false.
            this.fromMenu = true;
            IsPopup = true;
            
            MakeEntries();
        }

        /// <summary>
        /// メインメニューから参照しているメニュー
        /// </summary>
        /// <param name="page"></param>
        public TutorialScreen(int page)
            : base(Language.TutorialMenuMes[page])
        {
            this.tutorialNum = page;

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.1);
            TransitionOffTime = TimeSpan.FromSeconds(0.1);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            if (!fromMenu)
            {
                this.LoadTutorialImg();
            }
        }

        /// <summary>
        /// メインメニューから参照されている場合の画像読み込み
        /// </summary>
        public void LoadTutorialImg()
        {
            // Page n loads the asset tutorial\tn, for example tutorial\t3 for page 3.
            img = Content.Load<Texture2D>("tutorial\\t"+tutorialNum);
            onDetail = true;
        }

        private void MakeEntries()
        {
            MenuEntries.Clear();
            for (int i = 0; i < Language.TutorialMenuMes.Length; i++)
            {
                entry[i] = new MenuEntry(Language.TutorialMenuMes[i]);
                entry[i].Selected += SelectMenu;
                MenuEntries.Add(entry[i]);
            }
            // Highlights the last page viewed, or the first page on the initial build, since
            // tutorialNum starts at 0.
            this.SelectedEntry = this.tutorialNum;
            MenuEntry back = new MenuEntry(Language.Mes_controlInRoomBack);
            back.Selected += OnCancel;
            MenuEntries.Add(back);
        }

        /// <summary>
        /// 入力処理
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];

            base.HandleInput(input);
        }

        private void SelectMenu(object sender, PlayerIndexEventArgs e)
        {
            tutorialNum = SelectedEntry;
            // Entries are cleared so only the image and the drawn back hint remain.
            MenuEntries.Clear();
            
            MenuTitle = Language.TutorialMenuMes[tutorialNum];

            LoadTutorialImg();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Cancel from a page opened out of the list rebuilds the list and restores the title
            // instead of closing; init is raised for the base class.
            if (onDetail && fromMenu)
            {
                onDetail = false;
                MakeEntries();
                MenuTitle = Language.Sel_control;
                init = true;
            }
            else
            {
                base.OnCancel(playerIndex);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // The paper and image fade with TransitionPosition. base.Draw runs after End, so its
            // menu entries draw over them.
            spriteBatch.Draw(ScreenManager.PaperTexture,
                             new Vector2(142, 24),
                             Color.White * (1.0f - TransitionPosition));

            if (onDetail)
            {
                spriteBatch.Draw(img,
                             new Vector2(200, 110),
                             Color.White * (1.0f - TransitionPosition));

                Vector2 pos = new Vector2(936, 650);
                spriteBatch.DrawString(ScreenManager.ButtonFont, "B", pos, Color.White);
                // The back label is drawn at 0.65 scale, 3 px lower than the B glyph and beside
                // it.
                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(pos.X + this.ScreenManager.ButtonFont.MeasureString("A").X, pos.Y + 3), TitleColor, 0.0f, Vector2.Zero, 0.65f, SpriteEffects.None, 0.0f);
            }
            spriteBatch.End();
            
            base.Draw(gameTime);
        }
    }
}
