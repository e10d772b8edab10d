/*
 * Tints in half-transparent red the parts of the viewport outside its TitleSafeArea. DrawOrder
 * 1000 makes it draw after components with a lower order, so it lies over them. LoadContent makes
 * a 1x1 white texture, and Draw stretches it over each margin rectangle, coloured by the tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison {
    public class SafeAreaOverlay : DrawableGameComponent {
        SpriteBatch spriteBatch;
        Texture2D dummyTexture;

        public SafeAreaOverlay(Game game) : base(game) {
            DrawOrder = 1000;
        }

        protected override void LoadContent() {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            dummyTexture = new Texture2D(GraphicsDevice, 1, 1);
            dummyTexture.SetData(new[] { Color.White });
        }

        public override void Draw(GameTime gameTime) {
            Viewport vp = GraphicsDevice.Viewport;
            Rectangle safeArea = vp.TitleSafeArea;

            // 画面の余白部分の矩形を計算
            int screenRight = vp.X + vp.Width;
            // Side strips span the full height, while top and bottom strips span only the safe
            // width, so each corner is covered once. With a 1280x720 viewport at 0,0 and safe area
            // 64,36,1152,648: left is 64 wide, right starts at x 1216, top is 36 high, and bottom
            // starts at y 684.
            int screenBottom = vp.Y + vp.Height;

            // 左余白
            Rectangle paddingLeft = new Rectangle(vp.X, vp.Y, safeArea.X - vp.X, vp.Height);
            // 右余白
            Rectangle paddingRight = new Rectangle(safeArea.Right, vp.Y, screenRight - safeArea.Right, vp.Height);
            // 上余白
            Rectangle paddingTop = new Rectangle(safeArea.Left, vp.Y, safeArea.Width, safeArea.Top - vp.Y);
            // 下余白
            Rectangle paddingBottom = new Rectangle(safeArea.Left, safeArea.Bottom, safeArea.Width, screenBottom - safeArea.Bottom);

            // 余白部分を半透明の赤で塗りつぶす
            Color overlayColor = new Color(1f, 0f, 0f, 0.5f);

            spriteBatch.Begin();
            spriteBatch.Draw(dummyTexture, paddingLeft, overlayColor);
            spriteBatch.Draw(dummyTexture, paddingRight, overlayColor);
            spriteBatch.Draw(dummyTexture, paddingTop, overlayColor);
            spriteBatch.Draw(dummyTexture, paddingBottom, overlayColor);
            spriteBatch.End();
        }
    }
}
