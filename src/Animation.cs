/*
 * Holds the per-object drawing state for a sprite animation: which animation plays, its progress
 * counters, its state, flip, rotation, opacity, scale and position.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    public class Animation
    {
        public byte AnimationId;                    //アニメの種類
        public double Tick;                    //現在行っているアニメーションの進捗
        public double LongTick;                //現在行っているアニメーションの進捗(途切れが無い)
        public AnimationState State;           //現在のアニメーションの状態
        public SpriteEffects Effect;           //現在のアニメーションの向き
        public float Rotation;
        public float Alpha;
        public float Size;
        public Vector2 Position;
        /// <summary>
        /// Starts at the first animation with no state or flip, fully opaque (Alpha 1), unscaled
        /// (Size 1), and with both tick counters at zero.
        /// </summary>
        public Animation()
        {
            AnimationId = 0;
            Tick = 0;
            State = AnimationState.None;
            Effect = SpriteEffects.None;
            Rotation = 0;
            Alpha = 1;
            LongTick = 0;
            Size = 1;
            Position = Vector2.Zero;
        }
    }
}
