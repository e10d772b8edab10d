/*
 * Builds and shows a credits page: while loading, it copies the pixels of one image into a copy of
 * the shared paper texture to make a single combined texture. Each frame it draws that texture and
 * the credit text, both fading with the screen transition, and then lets the base menu draw its
 * single back entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
	class CreditMenuScreen : MenuScreen
	{
		Texture2D img;
		Texture2D creditPage;
		public CreditMenuScreen()
			: base("")
		{
			// The base menu draws its entries from this point, which replaces the default position
			// of (200, 150).
			this.Position = new Vector2(1000, 620);

			MenuEntry back = new MenuEntry(Language.Mes_controlInRoomBack);
			// Choosing the back entry goes through the base OnCancel, which exits this screen.
			back.Selected += OnCancel;
			MenuEntries.Add(back);
		}
		public override void LoadContent()
		{
			base.LoadContent();
			img = Content.Load<Texture2D>("title\\credit_bomb");
			creditPage = new Texture2D(ScreenManager.GraphicsDevice, ScreenManager.PaperTexture.Width, ScreenManager.PaperTexture.Height);

			Color[] pagePixels = new Color[ScreenManager.PaperTexture.Width * ScreenManager.PaperTexture.Height];
			ScreenManager.PaperTexture.GetData(pagePixels); //盤面データを作る

			Color[] imgPixels = new Color[img.Width * img.Height];
			img.GetData(imgPixels);
			//画像データと合成
			for (int r = 0; r < ScreenManager.PaperTexture.Height; r++)
			{
				for (int c = 0; c < ScreenManager.PaperTexture.Width; c++)
				{
					// Only paper pixels that fall under the image are overwritten, and anything
					// outside the paper's bounds is clipped. For example, paper pixel (c=60, r=70)
					// takes image pixel (2, 4).
					if (c >= 58 && c < 58 + img.Width && r >= 66 && r < 66 + img.Height)
					{
						pagePixels[ScreenManager.PaperTexture.Width * r + c] = imgPixels[img.Width * (r - 66) + (c - 58)];
					}
				}
			}


			creditPage.SetData(pagePixels);
			// Resetting the game clock keeps the slow pixel copy above from being treated as lag
			// that the game must catch up on.
			ScreenManager.Game.ResetElapsedTime();
		}
		public override void Draw(GameTime gameTime)
		{
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);


			spriteBatch.Draw(creditPage, new Vector2(142, 24), Color.White * (1f - TransitionPosition));
			spriteBatch.DrawString(ScreenManager.Font, Language.CreditMes, new Vector2(720, 130), WindowDrawPos.fColor * (1f - TransitionPosition), 0, Vector2.Zero, 0.9f, SpriteEffects.None, 0);
			spriteBatch.End();
			base.Draw(gameTime);
		}
	}
}
