/*
 * Defines one menu item that shows either a line of text or a texture loaded by content name, and
 * a set of data classes that hold an agent's stats with default values. The screen drives a
 * MenuEntry: Update eases its selection fade and loads a missing texture, Draw uses that fade to
 * pulse the size, and the size queries serve layout. AgentData only stores values; its three
 * subclasses add nothing to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// The entry's kind is fixed by the constructor used; text entries never load a texture.
    /// </summary>
    class MenuEntry
    {
        #region Fields

        string text;
        /// <summary>
        /// When true, text is used as the content asset name of the texture, not as words to draw.
        /// </summary>
        bool imageMenu;
        /// <summary>
        /// For image entries this stays null until a load succeeds, which can be deferred to
        /// LoadContent or Update.
        /// </summary>
        Texture2D tex;
        /// <summary>
        /// Kept between 0 and 1 by Update; Draw multiplies the pulse by it.
        /// </summary>
        float selectionFade;
        /// <summary>
        /// Used only for unselected text entries, since unselected image entries draw in white.
        /// </summary>
        Color menuColor = new Color(96, 96, 96);
        #endregion
        #region Properties
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public bool ImgMenu
        {
            get { return imageMenu; }
        }
        public Color MenuColor
        {
            get { return menuColor; }
            set { menuColor = value; }
        }
        #endregion

        #region Events


        /// <summary>
        /// Raised through OnSelectEntry with the player index that made the choice.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Selected;

        #endregion

        #region Initialization 

        public MenuEntry(string text)
        {
            this.text = text;
            this.imageMenu = false;
        }

        /// <summary>
        /// When screen.Content is null, the load is left to LoadContent or to the first Update.
        /// </summary>
        public MenuEntry(string text, MenuScreen screen)
        {
            this.text = text;
            this.imageMenu = true;

            if (screen.Content != null)
            {
                tex = screen.Content.Load<Texture2D>(text);
            }
        }

        
        /// <summary>
        /// Loads again even if a texture is already present.
        /// </summary>
        public void LoadContent(MenuScreen screen)
        {
            tex = screen.Content.Load<Texture2D>(text);
        }

        public virtual void Update(MenuScreen screen, bool isSelected, GameTime gameTime)
        {
            // When the menu selection changes, entries gradually fade between
            // their selected and deselected appearance, rather than instantly
            // popping to the new state.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            // At 4 per second a full fade takes 0.25 s; at 60 frames per second each step is about
            // 0.067, so about 15 frames.
            if (isSelected)
            {
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            }
            else
            {
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
            }

            // Image entries built before content was ready get their texture here, before Draw
            // needs it.
            if (imageMenu && tex == null) tex = screen.Content.Load<Texture2D>(text);
        }

        public virtual void Draw(MenuScreen screen, Vector2 position,
                                    bool isSelected, GameTime gameTime)
        {
            
            // Selection takes precedence over entry kind, so a selected entry of either kind is
            // yellow.
            Color color =( (isSelected) ? new Color(255, 255, 100) : ImgMenu ? Color.White : MenuColor);

            // Pulsate the size of the selected menu entry.
            double time = gameTime.TotalGameTime.TotalSeconds;
            // Ranges from 0 to 2, so the extra scale of at most 0.05 × 2 = 0.1 is reached only at
            // full fade.
            float pulsate = (float)Math.Sin(time * 6) + 1;

            // The menu entry is drawn slightly larger if it is the selected entry.
            // Draw text, centered on the middle of each line.
            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.SpriteBatch;

            // Modify the alpha to fade text out during transitions.
            color *= 1f - screen.TransitionPosition;

            if (imageMenu)
            {
                // A fully selected image pulses between 1 and 1.1 of its size, and an unselected
                // one settles at exactly 1.
                float scale = 1 + (pulsate * 0.05f) * selectionFade;
                // The origin is the texture's centre, using integer division, so scaling grows the
                // image around its middle.
                Vector2 origin = new Vector2(tex.Width / 2, tex.Height / 2);
                // Adding origin.X makes position.X the left edge of the image at scale 1, while
                // position.Y is its vertical centre.
                spriteBatch.Draw(tex, new Vector2(position.X+origin.X, position.Y), null, color, 0,
                       origin, scale, SpriteEffects.None, 0);
            }
            else
            {
                // Text rests at 0.8 of the font size and pulses up to 0.9 when selected.
                float scale = 0.8f + (pulsate * 0.05f) * selectionFade;
                SpriteFont font = screenManager.Font;

                Vector2 origin = new Vector2(font.MeasureString(text).X / 2,
                                     font.LineSpacing / 2);
                // The half width is scaled by 0.8 to match the base scale, so the text's left edge
                // sits at position.X.
                spriteBatch.DrawString(font, text, new Vector2(position.X + origin.X * 0.8f, position.Y),
                          color, 0, origin, scale, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            // For image entries this needs the texture to be loaded, because tex is read without a
            // null check.
            if (imageMenu)
                return tex.Height;
                
            // Uses the font's line spacing, so every text entry reports the same height whatever
            // its text.
            return screen.ScreenManager.Font.LineSpacing;
        }
        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetRealHeight(MenuScreen screen)
        {
            if (imageMenu)
                return tex.Height;

            // Unlike GetHeight, this measures the actual string, so multi-line text reports a
            // larger height.
            return (int)screen.ScreenManager.Font.MeasureString(text).Y;
        }

        /// <summary>
        /// Queries how wide the entry is, used for centering on the screen.
        /// </summary>
        public virtual int GetWidth(MenuScreen screen)
        {
            if (imageMenu)
                return tex.Width;

            // Measured at the font's full size, although Draw shows text at 0.8 or more.
            return (int)screen.ScreenManager.Font.MeasureString(Text).X;
        }

        #endregion

        #region Handle Input
        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        protected internal virtual void OnSelectEntry(PlayerIndex playerIndex)
        {
            // With no subscribers the selection is ignored.
            if (this.Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }
        #endregion


    }

    /// <summary>
    /// Only public fields with defaults, so each derived instance starts with these values until
    /// code sets them.
    /// </summary>
    public abstract class AgentData
    {
        public string AgentTag;   //登録名

        public int Shuzoku = -1;

        public byte AnimationType = 0;

        public float ChildSize = 0.5f;

        public float HitPoint = 100; //HP

        public float AttackPower = 5; //攻撃力

        public float AttackRange = Setting.DefaultSize;     //当たり判定サイズ

        /// <summary>
        /// Computed once from the Setting defaults when the object is created, so later changes to
        /// AttackRange or AttackRangeAway do not change it.
        /// </summary>
        public float AttackRangeMax = Setting.DefaultSize + Setting.DefaultAwaySize;

        public float AttackRangeAway = Setting.DefaultAwaySize;     //当たり判定サイズ

        public float GrowAttack = 1; //成長攻撃力

        public float Defence =0; //防御力

        public float DefenceFar = 0; //遠距離防御力

        public bool AttackFar = false; //遠距離攻撃

        public bool AttackMagic = false; //魔法攻撃

        public bool AttackRound = false; //広域攻撃

        public float GrowDefence = 1; //成長防御力

        public float GrowDefenceFar = 1; //成長遠距離防御力

        public Vector2 Center = new Vector2(40, 78);  //画像中心

        public Vector2 Size = new Vector2(80, 80);  //画像の大きさ

        public Vector2 StateAnimCenter = new Vector2(0, -70); //画像中心

        /// <summary>
        /// Eight 80×80 frames in a two-column grid covering a 160×320 region of the sheet.
        /// </summary>
        public Rectangle[] AnimationPlace = new Rectangle[] 
        { new Rectangle(0, 0, 80, 80), new Rectangle(80, 0, 80, 80), 
          new Rectangle(0, 80, 80, 80), new Rectangle(80, 80, 80, 80),
          new Rectangle(0, 160, 80, 80), new Rectangle(80, 160, 80, 80),
          new Rectangle(0, 240, 80, 80), new Rectangle(80, 240, 80, 80),}; //リストのアニメーション場所

        public Rectangle FacePlace = new Rectangle(25, 25, 30, 30);  //顔のアニメーション場所

        public float HitSize = Setting.DefaultSize; //攻撃判定サイズ

        public float HitAwaySize = Setting.DefaultAwaySize; //攻撃判定サイズ

        public float FaceSize = 1; //顔大きさ

        public double AttackTick = 500;//攻撃間隔

        public byte AttackId = 1; //攻撃アニメーションID

        public float Speed = 1; //速度

        public string AttackSound = "Attack"; //攻撃音

        public float Hero_HPAddPerLevel; //hpの上がり方

        public float Hero_AttackAddPerLevel; //攻撃の上がり方

        public float Hero_DefenceAddPerLevel; //防御の上がり方

        public float Hero_DefenceFarAddPerLevel; //遠距離防御の上がり方

        public float Atr_Active = 0.5f;   //「最初の方針で出る」
        public float Atr_Playful = 0.5f;  //「遊んでばかり」
        public float Atr_Brave = 0.5f;    //「危険にウエルカム」
        public float Atr_Desire = 0.5f;   //「欲深い」
        /// <summary>
        /// Starts at 0, unlike the other Atr_ fields, which start at 0.5.
        /// </summary>
        public float Atr_Charm;           //「慎ましい」
        public float Atr_Clean = 0.5f;    //「ずぼら」
        public float Atr_Hot = 0.5f;      //「ブルジョア」


        public float Wea_Taiyo = 1;
        public float Wea_Yoru = 1;
        public float Wea_Rain = 1;

        public int minKati    = 0;        //順位
        public int VocMinRank = 0;        //職業可能順位
        public bool ExFlg  = false;        //特殊フラグ

        /// <summary>
        /// By default the condition always returns true.
        /// </summary>
        public Func<bool> Spawn = ()=> true; //登場条件

        public List<int> Needs = new List<int>(); //必要

        public List<int> Wants = new List<int>(); //欲しい

        public int moneyLine = 10;
        public float payLine = 1;
        public float manzokuLine = 1;
        public int kaguCenter = 100;
        public int kaguLength = 600;

        public List<VocType> VocationList = new List<VocType>();

        public int VocMaxRank = 1;

    }

    /// <summary>
    /// 敵データ
    /// </summary>
    public class MonsterData : AgentData 
    { 
        
    }

    /// <summary>
    /// Adds no members, so the type serves only to tell hero data from other agent data.
    /// </summary>
    public class HeroData : AgentData
    { 
        
    }

    public class EffectData : AgentData
    {
        
    }

}
