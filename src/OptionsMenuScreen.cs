/*
 * Options screen that toggles play settings held on Maison.MyProperty and adjusts music and
 * sound-effect volume. Toggle rows flip a flag in their Selected handler and then rebuild every
 * label through SetMenuEntryText. Volume rows have no handler; HandleInput changes volume through
 * Maison.Sound.ChangeVolume from left/right input, the mouse wheel, clicks on drawn minus and plus
 * buttons, or a press on a bar, and Draw paints those bars from the stored volumes. Both methods
 * treat entries 3 and 4 as the BGM and SE rows and place the bars three and four entry heights
 * below Position, so the order in which the constructor adds entries must be kept.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    class OptionsMenuScreen : MenuScreen
    {
        // メニューの項目
        MenuEntry stopAtAllEvent;
        MenuEntry stopAtEnemy;
        MenuEntry bgmVolume;
        MenuEntry seVolume;
        MenuEntry tutorial;
        MenuEntry screenType;
        MenuEntry fullScreen;
        MenuEntry freewill;
        /// <summary>
        /// A 1x1 white texture created in LoadContent and tinted to draw each bar's border,
        /// background and fill.
        /// </summary>
        Texture2D tempTex;
        Texture2D plusTex;
        Texture2D minusTex;
        /// <summary>
        /// Tracks which volume control the mouse is over: 1 and 2 are the BGM minus and plus
        /// buttons, 3 and 4 are the SE ones, 5 is the BGM bar, 6 is the SE bar, and 0 is none.
        /// Starting at -1 means that hovering any control on the first check counts as a change and
        /// plays the cursor sound.
        /// </summary>
        int selectBar = -1;

        /// <summary>
        /// オプション設定
        /// </summary>
        public OptionsMenuScreen() : base(Language.Sel_option)
        {

            // それぞれの設定衆目を作る
            stopAtAllEvent = new MenuEntry(string.Empty);
            stopAtEnemy = new MenuEntry(string.Empty);
            bgmVolume = new MenuEntry(string.Empty);
            seVolume = new MenuEntry(string.Empty);
            tutorial = new MenuEntry(string.Empty);
            screenType = new MenuEntry(string.Empty);
            fullScreen = new MenuEntry(string.Empty);
            freewill = new MenuEntry(string.Empty);

            // Label building touches every entry, so it runs only after all of them exist,
            // including screenType and freewill even when they are not added to the menu.
            SetMenuEntryText();

            MenuEntry back = new MenuEntry(Language.Mes_controlInRoomBack);


            // bgmVolume and seVolume get no Selected handler; their values change only through
            // HandleInput.
            stopAtAllEvent.Selected += StopAtAllEventMenuEntrySelected;
            stopAtEnemy.Selected += StopAtEnemyMenuEntrySelected;
            tutorial.Selected += TutorialMenuEntrySelected;
            screenType.Selected += ScreenModeMenuEntrySelected;
            fullScreen.Selected += FullScreenMenuEntrySelected;
            freewill.Selected += FreewillMenuEntrySelected;
            back.Selected += OnCancel;
            
            // 認知する
            MenuEntries.Add(stopAtEnemy);
            MenuEntries.Add(stopAtAllEvent);
            MenuEntries.Add(tutorial);
            // bgmVolume and seVolume must land at indices 3 and 4, which HandleInput and Draw
            // hard-code; adding or reordering rows above them would put the bars out of step with
            // their rows.
            MenuEntries.Add(bgmVolume);
            MenuEntries.Add(seVolume);
            // screenType appears only when MaxScreenMode is above 0, and freewill only when
            // FreeWillCanSelect is set. Either absence shifts the later rows, which Draw handles
            // by counting from MenuEntries.Count.
            if (Maison.MaxScreenMode > 0)
            {
                MenuEntries.Add(screenType);
            }
            MenuEntries.Add(fullScreen);
            if (Maison.MyProperty.FreeWillCanSelect)
            {
                MenuEntries.Add(freewill);
            }
            MenuEntries.Add(back);
        }

        public override void LoadContent(){
            base.LoadContent();

            // A one-pixel white texture lets any rectangle be filled in any color by tinting it.
            tempTex = new Texture2D(this.ScreenManager.GraphicsDevice, 1, 1);
            tempTex.SetData(new Color[] { Color.White });
            // Plus and minus images are drawn about the origin (12, 14), and HandleInput's hit box
            // for each button is 24 by 28 centred on the point where it is drawn.
            plusTex = Content.Load<Texture2D>("winmenu\\plus");
            minusTex = Content.Load<Texture2D>("winmenu\\minus");
        }

        // 最初と有効無効を切り替えたときに表示内容を更新する
        void SetMenuEntryText()
        {
            // Each toggle label is its caption plus the On or Off word for the current flag.
            // Volume labels are captions only, since Draw shows the level as a bar, and the
            // screen-mode label uses ScreenType as an index into Opt_screenType.
            stopAtAllEvent.Text = Language.Opt_stopAtAllEvent + (Maison.MyProperty.StopAtAllEvent ? Language.Opt_On : Language.Opt_Off);
            stopAtEnemy.Text = Language.Opt_stopAtEnemy + (Maison.MyProperty.StopAtEnemy ? Language.Opt_On : Language.Opt_Off);
            bgmVolume.Text = Language.Opt_bgmVolume;
            seVolume.Text = Language.Opt_seVolume;
            tutorial.Text = Language.Opt_tutorial + (Maison.MyProperty.TutorialPlay ? Language.Opt_On : Language.Opt_Off);
            screenType.Text = Language.Opt_screenMode + Language.Opt_screenType[Maison.MyProperty.ScreenType];
            fullScreen.Text = Language.Opt_fullScreen + (Maison.MyProperty.FullScreen ? Language.Opt_On : Language.Opt_Off);
            freewill.Text = Language.Opt_freewill + (Maison.MyProperty.FreeWill ? Language.Opt_On : Language.Opt_Off);
        }

        // イベントスキップの設定
        void StopAtAllEventMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // 設定 変更
            Maison.MyProperty.StopAtAllEvent = !Maison.MyProperty.StopAtAllEvent;

            // 表示内容を更新する
            SetMenuEntryText();
        }

        // エネミーだけスキップの設定
        void StopAtEnemyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // 設定 変更
            Maison.MyProperty.StopAtEnemy = !Maison.MyProperty.StopAtEnemy;

            // 表示内容を更新する
            SetMenuEntryText();
        }

        // チュートリアル
        void TutorialMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // 設定 変更
            Maison.MyProperty.TutorialPlay = !Maison.MyProperty.TutorialPlay;

            // 表示内容を更新する
            SetMenuEntryText();
        }

        // スクリーンタイプ
        void ScreenModeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // 設定 変更
            Maison.MyProperty.ScreenType++;

            // 外れた値をつかまないようにチェック
            if (Maison.MyProperty.ScreenType > Maison.MaxScreenMode)
            {
                // ScreenType cycles through 0..MaxScreenMode inclusive; with MaxScreenMode 2 it
                // goes 0, 1, 2, 0.
                Maison.MyProperty.ScreenType = 0;
            }

            // The back buffer size comes from the matching Setting.ScreenSetting row and takes
            // effect on ApplyChanges.
            Maison.graphics.PreferredBackBufferWidth = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
            Maison.graphics.PreferredBackBufferHeight = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Height;

            Maison.graphics.ApplyChanges();

            // 表示内容を更新する
            SetMenuEntryText();
        }

        // フルスクリーンかどうか
        void FullScreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The window is toggled first, then the stored flag is flipped to match.
            Maison.graphicsDeviceManager.ToggleFullScreen();
            
            Maison.MyProperty.FullScreen = !Maison.MyProperty.FullScreen;

            // 表示内容を更新する
            SetMenuEntryText();
        }

        // 自由意思を許可
        void FreewillMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Maison.MyProperty.FreeWill = !Maison.MyProperty.FreeWill;

            // 表示内容を更新する
            SetMenuEntryText();
        }

        public override void HandleInput(InputState input)
        {
            base.HandleInput(input);


            // Left and right act only on volume rows 3 and 4, moving the level by 0.005 per call
            // in which they report true; on other rows only the labels are rebuilt.
            if (input.IsMenuLeft(ControllingPlayer))
            {
                if (this.SelectedEntry == 3)
                {
                    Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume - 0.005f, true);
                }
                else if (this.SelectedEntry == 4)
                {
                    Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume - 0.005f, false);
                }
                SetMenuEntryText();
            }
            else if (input.IsMenuRight(ControllingPlayer))
            {
                if (this.SelectedEntry == 3)
                {
                    Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume + 0.005f, true);
                }
                else if (this.SelectedEntry == 4)
                {
                    Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume + 0.005f, false);
                }
                SetMenuEntryText();
            }

            // selectBar is worked out from scratch on each call and stays 0 unless mouseUse has
            // reached Setting.MouseUseDelay.
            int oldSelectBar = selectBar;
            selectBar = 0;
            if (Maison.TempData.mouseUse >= Setting.MouseUseDelay)
            {
                // Minus buttons span X from Position.X + 180 to Position.X + 204, to the left of
                // the bar that starts at Position.X + 210. Vertically each button spans from 6
                // above to 22 below its bar's top, where a bar's top is Position.Y plus three
                // (BGM) or four (SE) heights of entry 0, less 8.
                if (input.CurrentMouseState.X >= this.Position.X + 210f - 30f && input.CurrentMouseState.X <= this.Position.X + 210f - 6f)
                {
                    if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f - 6f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f + 22f)
                    {
                        selectBar = 1;
                    }
                    else if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f - 6f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f + 22f)
                    {
                        selectBar = 3;
                    }
                }
                else if (input.CurrentMouseState.X >= this.Position.X + 210f + 220f + 6f && input.CurrentMouseState.X <= this.Position.X + 210f + 220f + 30f)
                {
                    // Plus buttons span X from Position.X + 436 to Position.X + 460, which is 6 to
                    // 30 pixels past the bar's right end at Position.X + 430.
                    if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f - 6f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f + 22f)
                    {
                        selectBar = 2;
                    }
                    else if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f - 6f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f + 22f)
                    {
                        selectBar = 4;
                    }
                }
                else if (input.CurrentMouseState.X >= this.Position.X + 210f && input.CurrentMouseState.X <= this.Position.X + 210f + 220f)
                {
                    // The bars themselves span X from Position.X + 210 to Position.X + 430 and are
                    // 16 pixels tall from each bar's top, matching the rectangles that Draw fills.
                    if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 3 - 8f + 16)
                    {
                        selectBar = 5;
                    }
                    else if (input.CurrentMouseState.Y >= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f && input.CurrentMouseState.Y <= this.Position.Y + MenuEntries[0].GetHeight(this) * 4 - 8f + 16)
                    {
                        selectBar = 6;
                    }
                }
                // The cursor sound plays only when the pointer reaches a different control, not on
                // every call while it stays on one.
                if (selectBar != 0 && selectBar != oldSelectBar)
                {
                    Maison.Sound.PlaySE("CursorMagnet");
                }
                // Hovering any part of a volume control selects its row, so the keyboard and the
                // wheel then act on that row too.
                if (this.SelectedEntry != 3 && (selectBar == 1 || selectBar == 2 || selectBar == 5))
                {
                    this.SelectedEntry = 3;
                }
                else if (this.SelectedEntry != 4 && (selectBar == 3 || selectBar == 4 || selectBar == 6))
                {
                    this.SelectedEntry = 4;
                }
            }

            if (input.CurrentMouseState.ScrollWheelValue != input.LastMouseState.ScrollWheelValue)
            {
                // One wheel notch is 120 units. Scrolling down (value decreasing) gives a positive
                // notches count, which lowers the volume by 0.025 per notch. The integer division drops
                // partial notches, so a change of less than 120 between frames is lost.
                var notches = (input.LastMouseState.ScrollWheelValue - input.CurrentMouseState.ScrollWheelValue) / 120;
                if (notches != 0)
                {
                    // Like left and right, the wheel changes volume only while row 3 or 4 is
                    // selected.
                    if (this.SelectedEntry == 3)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume - 0.025f * notches, true);
                    }
                    else if (this.SelectedEntry == 4)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume - 0.025f * notches, false);
                    }

                }
            }
            if (selectBar > 0)
            {
                // A fresh click on a button steps its volume by 0.1. Presses on the bars fall
                // through to the branch below, because selectBar 5 and 6 fail the <= 4 check.
                if (input.IsNewLeftClick() && selectBar <= 4)
                {
                    if (selectBar == 1)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume - 0.1f, true);
                    }
                    else if (selectBar == 2)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume + 0.1f, true);

                    }
                    else if (selectBar == 3)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume - 0.1f, false);

                    }
                    else if (selectBar == 4)
                    {
                        Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume + 0.1f, false);
                    }
                }
                else if (input.CurrentMouseState.LeftButton == ButtonState.Pressed)
                {
                    // Holding the button on a bar, including the first press, sets the level from
                    // the pointer's X. Example: 110 pixels right of the bar's left edge gives (110
                    // + 2) / 220 ≈ 0.51, because the +2 shifts every value by 2/220 ≈ 0.009.
                    if (selectBar == 5)
                    {
                        Maison.Sound.ChangeVolume((input.CurrentMouseState.X + 2 - (this.Position.X + 210)) / 220f, true);
                    }
                    else if (selectBar == 6)
                    {
                        Maison.Sound.ChangeVolume((input.CurrentMouseState.X + 2 - (this.Position.X + 210)) / 220f, false);
                    }
                }
            }
        }

        #region Draw

        /// <summary>
        /// オプション画面を描き出す
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch sprite = ScreenManager.SpriteBatch;
            sprite.Begin();

            Rectangle rect;

            // 壁紙を表示する
            sprite.Draw(ScreenManager.PaperTexture, new Vector2(142, 24), Color.White * (1f - TransitionPosition));

            // 操作説明
            if ((SelectedEntry >= 0 && SelectedEntry <= 2) || (SelectedEntry >= 5 && SelectedEntry < MenuEntries.Count - 1))
            {
                // Toggle rows 0 to 2, and rows from 5 up to but not including the last entry
                // (back), show the A prompt.
                sprite.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White * (1f - TransitionPosition));
                sprite.DrawString(ScreenManager.Font, Language.Opt_Change,
                    new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X,
                    WindowDrawPos.controlInRoomCtextPos.Y + 3),
                    WindowDrawPos.fColor * (1f - TransitionPosition), 0, Vector2.Zero,
                    0.65f, SpriteEffects.None, 0);
            }
            else if (SelectedEntry == 3 || SelectedEntry == 4)
            {
                // Volume rows show the E prompt instead; the back row gets no prompt.
                sprite.DrawString(ScreenManager.ButtonFont, "E", WindowDrawPos.controlInRoomCtextPos, Color.White * (1f - TransitionPosition));
                sprite.DrawString(ScreenManager.Font, Language.Opt_Change,
                    new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("E").X,
                    WindowDrawPos.controlInRoomCtextPos.Y + 3),
                    WindowDrawPos.fColor * (1f - TransitionPosition), 0, Vector2.Zero,
                    0.65f, SpriteEffects.None, 0);
            }
            // バー
            rect = new Rectangle((int)(Position.X + 210), (int)(Position.Y + MenuEntries[0].GetHeight(this) * 3) - 8, 220, 16);

            // float型にいったんしないと2乗しても動かない
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // We transition from in to out.
            if (ScreenState == ScreenState.TransitionOn)
                rect.X -= (int)(transitionOffset * 256);
            else
                rect.X += (int)(transitionOffset * 512);

            // By this point rect has been slid by the squared transition position: with
            // TransitionPosition 0.5 the offset is 0.25, which moves the bars 64 pixels left while
            // transitioning on or 128 pixels right otherwise. Each bar is drawn as a 2-pixel
            // border in fColor with the light background over it.
            sprite.Draw(tempTex, new Rectangle(rect.X - 2, rect.Y - 2, rect.Width + 4, rect.Height + 4), WindowDrawPos.fColor * (1f - TransitionPosition));
            sprite.Draw(tempTex, rect, new Color(244, 243, 229) * (1f - TransitionPosition));
            // The fill width is the bar width times the volume, so BGMVolume 0.5 fills 110 of the
            // 220 pixels.
            sprite.Draw(tempTex, new Rectangle(rect.X, rect.Y, (int)(rect.Width * Maison.MyProperty.BGMVolume), rect.Height), new Color(100,192,171) * (1f - TransitionPosition));
            // Buttons sit 30 pixels left of the bar and 6 pixels right of it, drawn about their
            // (12, 14) origin and scaled to 1.2 while HandleInput reports the pointer over them.
            sprite.Draw(minusTex, new Vector2(rect.X - 30 + 12, rect.Y - 6 + 14), null, Color.White * (1f - TransitionPosition), 0f, new Vector2(12, 14), selectBar == 1 ? 1.2f : 1f, SpriteEffects.None, 0);
            sprite.Draw(plusTex, new Vector2(rect.X + rect.Width + 6 + 12, rect.Y - 6 + 14), null, Color.White * (1f - TransitionPosition), 0f, new Vector2(12, 14), selectBar == 2 ? 1.2f : 1f, SpriteEffects.None, 0);

            // The SE bar repeats the same layout one entry height lower, keyed to selectBar 3 and
            // 4.
            rect.Y += MenuEntries[0].GetHeight(this);
            sprite.Draw(tempTex, new Rectangle(rect.X - 2, rect.Y - 2, rect.Width + 4, rect.Height + 4), WindowDrawPos.fColor * (1f - TransitionPosition));
            sprite.Draw(tempTex, rect, new Color(244, 243, 229) * (1f - TransitionPosition));
            sprite.Draw(tempTex, new Rectangle(rect.X, rect.Y, (int)(rect.Width * Maison.MyProperty.SEVolume), rect.Height), new Color(100, 192, 171) * (1f - TransitionPosition));
            sprite.Draw(minusTex, new Vector2(rect.X - 30 + 12, rect.Y - 6 + 14), null, Color.White * (1f - TransitionPosition), 0f, new Vector2(12, 14), selectBar == 3 ? 1.2f : 1f, SpriteEffects.None, 0);
            sprite.Draw(plusTex, new Vector2(rect.X + rect.Width + 6 + 12, rect.Y - 6 + 14), null, Color.White * (1f - TransitionPosition), 0f, new Vector2(12, 14), selectBar == 4 ? 1.2f : 1f, SpriteEffects.None, 0);





            sprite.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
