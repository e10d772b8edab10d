/*
 * Base for screens that a screen manager updates and draws, each driving its own fade between
 * shown and gone. Each frame Update records whether another screen has focus. It then moves
 * TransitionPosition toward 1 when exiting or covered and toward 0 otherwise, and sets ScreenState
 * from whether UpdateTransition reports the fade still moving. TransitionAlpha and IsActive are
 * derived from that state, so drawing and input gating follow the fade. ExitScreen either removes
 * the screen at once or sets IsExiting so a later Update removes it once fully faded.
 */
using System;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// 画面の基底クラス。ScreenManager に積まれ、表示の切り替え（トランジション）、
    /// 入力、描画を受け持つ
    /// </summary>
    public abstract class GameScreen
    {
        #region Properties

        /// <summary>
        /// ポップアップなら下の画面は隠れない（トランジションオフしない）
        /// </summary>
        public bool IsPopup { get; protected set; }

        public TimeSpan TransitionOnTime { get; protected set; }
        public TimeSpan TransitionOffTime { get; protected set; }

        /// <summary>
        /// 0 で完全に表示、1 で完全に消えている
        /// </summary>
        public float TransitionPosition
        {
            get { return transitionPosition; }
            protected set { transitionPosition = value; }
        }
        /// <summary>
        /// Starts at 1 (fully gone), so every new screen fades in over its first Updates.
        /// </summary>
        float transitionPosition = 1;

        /// <summary>
        /// 不透明度 0〜255（255 で完全に表示）
        /// </summary>
        public byte TransitionAlpha
        {
            // Linear inverse of the position: 0 gives 255, 1 gives 0, and 0.5 gives 127 because
            // the byte cast truncates 127.5.
            get { return (byte)(255 - TransitionPosition * 255); }
        }

        public ScreenState ScreenState { get; protected set; }

        /// <summary>
        /// トランジションオフが終わったら ScreenManager から外される
        /// </summary>
        public bool IsExiting { get; protected internal set; }

        /// <summary>
        /// 他の画面に入力を取られておらず、表示中（または表示途中）のとき真
        /// </summary>
        public bool IsActive
        {
            get
            {
                return !otherScreenHasFocus &&
                       (ScreenState == ScreenState.TransitionOn ||
                        ScreenState == ScreenState.Active);
            }
        }
        bool otherScreenHasFocus;

        public ScreenManager ScreenManager { get; internal set; }

        public PlayerIndex? ControllingPlayer { get; internal set; }

        #endregion

        #region Initialization

        public virtual void LoadContent() { }

        public virtual void UnloadContent() { }

        #endregion

        #region Update and Draw

        /// <summary>
        /// トランジションの更新。HandleInput と違い、画面が非アクティブでも毎フレーム呼ばれる
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Stored so IsActive reflects the focus reported for this frame.
            this.otherScreenHasFocus = otherScreenHasFocus;

            if (IsExiting)
            {
                // 終了中：消え終わったら外す
                ScreenState = ScreenState.TransitionOff;

                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                {
                    // Removal waits until the position has reached 1, so the screen is drawn
                    // through its whole fade-out.
                    ScreenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                // 他の画面に覆われている：消していく
                if (UpdateTransition(gameTime, TransitionOffTime, 1))
                    ScreenState = ScreenState.TransitionOff;
                else
                    ScreenState = ScreenState.Hidden;
            }
            else
            {
                // 表示していく
                if (UpdateTransition(gameTime, TransitionOnTime, -1))
                    ScreenState = ScreenState.TransitionOn;
                else
                    ScreenState = ScreenState.Active;
            }
        }

        /// <summary>
        /// TransitionPosition を進める。まだ途中なら true
        /// </summary>
        bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float transitionDelta;

            // A zero duration covers the whole range in a single frame.
            if (time == TimeSpan.Zero)
                transitionDelta = 1;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);

            // direction is +1 toward hidden and -1 toward shown.
            transitionPosition += transitionDelta * direction;

            // 端まで行ったら 0 か 1 にそろえる（== 0f で判定している画面がある）
            if (((direction < 0) && (transitionPosition <= 0)) ||
                ((direction > 0) && (transitionPosition >= 1)))
            {
                transitionPosition = MathHelper.Clamp(transitionPosition, 0, 1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 一番上のアクティブな画面だけに呼ばれる
        /// </summary>
        public virtual void HandleInput(InputState input) { }

        public abstract void Draw(GameTime gameTime);

        #endregion

        #region Public Methods

        /// <summary>
        /// 画面を閉じる。immediately が true ならトランジションなしでその場で外す
        /// </summary>
        public void ExitScreen(bool immediately)
        {
            // With no fade-out time there is nothing to animate, so removal is immediate even when
            // immediately is false.
            if (immediately || TransitionOffTime == TimeSpan.Zero)
            {
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                IsExiting = true;
            }
        }

        #endregion
    }
}
