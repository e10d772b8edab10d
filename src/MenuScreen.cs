using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
	abstract class  MenuScreen : GameScreen
	{
		List<MenuEntry> menuEntries = new List<MenuEntry>();
		int selectedEntry = 0;
		string menuTitle;
		ContentManager content;
		protected IList<MenuEntry> MenuEntries { get { return menuEntries; } }
		protected int SelectedEntry { get { return selectedEntry; } set { selectedEntry = value; } }
		protected string MenuTitle { get { return menuTitle; } set { menuTitle = value; } }
		public new ContentManager Content { get { return content; } set { content = value; } }
		Vector2 defposition = new Vector2(200, 150);
		protected Vector2 Position { get { return defposition; } set { defposition = value; } }

		Color titleColor = new Color(96, 96, 96);
		public Color TitleColor { get { return titleColor; } set { titleColor = value; } }
		protected bool init = true;

		public MenuScreen(string menuTitle)
		{
			this.menuTitle = menuTitle;

			TransitionOnTime = TimeSpan.FromSeconds(0.5);
			TransitionOffTime = TimeSpan.FromSeconds(0.5);
			selectedEntry = 0;
		}

		public override void LoadContent()
		{
			// Create our own content manager
			if (content == null)
			{
				// Image entries load only when this screen creates its own manager. If Content was
				// assigned beforehand, they are skipped.
				content = new ContentManager(ScreenManager.Game.Services, "Content");
				for (int i = 0; i < menuEntries.Count; i++)
				{
					if (menuEntries[i].ImgMenu)
					{
						menuEntries[i].LoadContent(this);
					}
				}
			}
		}
		public override void UnloadContent()
		{
			// Assumes LoadContent has run; content is null until then.
			content.Unload();
		}

		public override void HandleInput(InputState input)
		{
			// Move to the previous menu entry?
			if (input.IsMenuUp(ControllingPlayer))
			{
				selectedEntry--;
				Sound.PlaySE("CursorMagnet");

				if (selectedEntry < 0)
					selectedEntry = menuEntries.Count - 1;

				//マウスをタイトルメニュー用の位置に置き換えてタイトルに使用収のマウスの位置を更新する
				if (MyProperty.MouseTuibi)
				{
					// Puts the cursor at the entry's horizontal middle and at its row line. With
					// Position (200,150), width 100, height 40 and index 2, that is (250,230).
					// Entry heights are assumed to be equal, as Draw stacks rows by each entry's
					// height.
					Setting.SetMousePosition(
						(int)defposition.X + menuEntries[selectedEntry].GetWidth(this) / 2,
						(int)defposition.Y + menuEntries[selectedEntry].GetHeight(this) * selectedEntry);
				}
			}

			// Move to the next menu entry?
			if (input.IsMenuDown(ControllingPlayer))
			{
				selectedEntry++;
				Sound.PlaySE("CursorMagnet");

				if (selectedEntry >= menuEntries.Count)
					selectedEntry = 0;

				//マウスをタイトルメニュー用の位置に置き換えてタイトルに使用収のマウスの位置を更新する
				if (MyProperty.MouseTuibi)
				{
					Setting.SetMousePosition(
						(int)defposition.X + menuEntries[selectedEntry].GetWidth(this) / 2,
						(int)defposition.Y + menuEntries[selectedEntry].GetHeight(this) * selectedEntry);
				}
			}

			// Accept or cancel the menu? We pass in our ControllingPlayer, which may
			// either be null (to accept input from any player) or a specific index.
			// If we pass a null controlling player, the InputState helper returns to
			// us which player actually provided the input. We pass that through to
			// OnSelectEntry and OnCancel, so they can tell which player triggered them.
			PlayerIndex playerIndex;

			// Select and cancel are exclusive within one frame. Select needs at least one entry.
			if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
			{
				if (menuEntries.Count > 0)
				{
					// The base handler uses selectedEntry, not entryIndex. At -1 nothing fires,
					// but the sound still plays.
					OnSelectEntry(selectedEntry, playerIndex);
					Sound.PlaySE("Select");
				}
			}
			else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
			{
				OnCancel(playerIndex);
				Sound.PlaySE("Cancel");
			}


			// Hover selection only runs while the mouse is moving and TempData.mouseUse has
			// reached Setting.MouseUseDelay.
			if (input.IsMouseMoving() && TempData.mouseUse >= Setting.MouseUseDelay)
			{
				bool onMouse = false;

				// The hit box runs from the left edge across the entry width, vertically centred
				// on the row line. With Y 150, height 40, real height 30 and i 1, it spans Y 175
				// to 205, exclusive. The first match wins.
				for (int i = 0; i < menuEntries.Count; i++)
				{
					// セレクト座標上にマウスカーソルがあるかどうか
					if (input.CurrentMouseState.X > defposition.X &&
						input.CurrentMouseState.X < defposition.X + menuEntries[i].GetWidth(this) &&
						input.CurrentMouseState.Y > defposition.Y + menuEntries[i].GetHeight(this) * i - menuEntries[i].GetRealHeight(this) / 2 &&
						input.CurrentMouseState.Y < defposition.Y + menuEntries[i].GetHeight(this) * i + menuEntries[i].GetRealHeight(this) / 2)
					{
						onMouse = true;

						// セレクトの座標にマウスカーソルがあり、かつselectが違うのならselectを移動
						if (i != selectedEntry)
						{
							selectedEntry = i;
							Sound.PlaySE("CursorMagnet");
						}
						else
						{
							// セレクトと選択中の項目と同じだったら何もしない
						}
						break;
					}
				}

				// Leaving every entry clears the selection, so nothing is highlighted and Enter
				// selects nothing. The next up or down press wraps back into range.
				if (!onMouse) selectedEntry = -1;
			}
		}

		protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
		{
			if (selectedEntry >= 0)
				menuEntries[selectedEntry].OnSelectEntry(playerIndex);
		}

		protected virtual void OnCancel(PlayerIndex playerIndex)
		{
			ExitScreen(false);
		}

		protected void OnCancel(object sender, PlayerIndexEventArgs e)
		{
			OnCancel(e.PlayerIndex);
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			for (int i = 0; i < menuEntries.Count; i++)
			{
				bool isSelected = IsActive && (i == selectedEntry);

				menuEntries[i].Update(this, isSelected, gameTime);
			}

			// Snaps the cursor once each time the screen regains focus. init is re-armed whenever
			// another screen has focus, and it stays set while nothing is selected.
			if (init && menuEntries.Count > 0 && selectedEntry >= 0 && !otherScreenHasFocus)
			{
				init = false;
				if (MyProperty.MouseTuibi)
				{
					Setting.SetMousePosition(
						(int)defposition.X + menuEntries[selectedEntry].GetWidth(this) / 2,
						(int)defposition.Y + menuEntries[selectedEntry].GetHeight(this) * selectedEntry);
				}
			}
			else if (otherScreenHasFocus)
			{
				init = true;
			}
		}
		public override void Draw(GameTime gameTime)
		{
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
			SpriteFont font = ScreenManager.Font;


			//メニューの座標を取得
			Vector2 position = defposition;


			// At TransitionPosition 0.5 the offset is 0.25. The menu then sits 64 px left while
			// entering, or 128 px right while leaving.
			float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

			//画面がActiveになるにつれメニューの座標座標を移動させる
			//transitionOffset値は0〜1の範囲でしか変化しない
			if (ScreenState == ScreenState.TransitionOn)
				position.X = position.X - transitionOffset * 256;
			else
				position.X = position.X + transitionOffset * 512;
			// Make the menu slide into place during transitions, using a
			// power curve to make things look more interesting (this makes
			// the movement slow down as it nears the end).
			spriteBatch.Begin();

			//メニューの選択項目を表示
			for (int i = 0; i < menuEntries.Count; i++)
			{
				MenuEntry menuEntry = menuEntries[i];
				bool isSelected = IsActive && (i == selectedEntry);

				//各エントリで描画する(基本SpriteBatchのすべて引数の描画です)
				menuEntry.Draw(this, position, isSelected, gameTime);
				position.Y += menuEntry.GetHeight(this);
			}
			// Draw the menu title down the center of the screen
			//メニューのタイトルの描画
			Vector2 titlePosition = new Vector2(640, 90);
			//中央ぞろえ
			Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;
			float titleScale = 1.25f;

			// The title fades out as TransitionPosition rises toward 1.
			spriteBatch.DrawString(font, menuTitle, titlePosition, titleColor * (1f - TransitionPosition), 0, titleOrigin, titleScale, SpriteEffects.None, 0);

			spriteBatch.End();
		}
	}
}
