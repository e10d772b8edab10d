/*
 * Turns elapsed time into per-frame drawing values for sprites. Each of the four update methods
 * adds the frame's time to an Animation's Tick and LongTick clocks, then uses its State to pick a
 * sprite index, a horizontal flip, an alpha, a rotation and, in all but Update, a size. Tick is
 * folded back into a short repeating cycle of two or four Setting.DefaultTick to alternate frames
 * or drive swings and pulses. LongTick keeps growing to time fades and the end of timed states.
 * Some states end themselves through ChangeState, which sets the new State and zeroes both clocks,
 * so the new look appears on the following update call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    /// <summary>
    /// Holds no state of its own; every value lives in the Animation the caller passes by
    /// reference, so the caller must hand in the same variable each frame for the clocks to
    /// advance.
    /// </summary>
    public static class AnimationUpdate
    {
        /// <summary>
        /// Meant to run once per frame with the time elapsed since the last call; the ref parameter
        /// writes results back into the caller's variable. Size is never set here, and states
        /// absent from the switch leave every drawing field as it was while only the clocks
        /// advance.
        /// </summary>
        public static void Update(double gameTime, ref Animation animation)
        {
            // Tick tracks the phase within a short cycle and is wrapped below; LongTick is the
            // total time since the last ChangeState and is never wrapped, so fades and time limits
            // read it.
            animation.Tick += gameTime;
            animation.LongTick += gameTime;

            switch (animation.State)
            {
                // Resets to sprite 0, unflipped, upright and fully opaque, whatever the clocks
                // read.
                case AnimationState.None:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // The wrap keeps Tick within 0 to twice DefaultTick, upper bound included because
                // the test is strict. It loops, so a long frame spanning several cycles still
                // lands in range, and it ends only while DefaultTick is positive. Tick below one
                // DefaultTick shows sprite 2, the rest sprite 3: with DefaultTick 0.5 and Tick
                // 0.7, the frame is 3.
                case AnimationState.Move_Left:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 2;
                    else animation.AnimationId = 3;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Same two frames as Move_Left, mirrored with FlipHorizontally, so one set of
                // side-facing sprites serves both directions.
                case AnimationState.Move_Right:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 2;
                    else animation.AnimationId = 3;
                    animation.Effect = SpriteEffects.FlipHorizontally;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Alternates sprites 0 and 1 by the same half-cycle rule.
                case AnimationState.Move_Forward:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 0;
                    else animation.AnimationId = 1;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Alternates sprites 4 and 5 by the same half-cycle rule.
                case AnimationState.Move_Back:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 4;
                    else animation.AnimationId = 5;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Climbing runs in two phases timed by LongTick against Setting.StairUpTick,
                // called S here. Up to 0.66 S it walks with sprites 4 and 5 while fading out;
                // after that it walks with sprites 0 and 1 while fading in. Flip and rotation are
                // fixed for both phases.
                case AnimationState.Move_StairUp:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    if (animation.LongTick <= Setting.StairUpTick * 0.66)
                    {
                        if (animation.Tick < Setting.DefaultTick)
                            animation.AnimationId = 4;
                        else animation.AnimationId = 5;
                        // Alpha falls three times faster than S: 1 at LongTick 0, 0.5 at S/6, 0 at
                        // S/3, and below zero from there to 0.66 S; no clamp is applied here.
                        animation.Alpha = (float)((Setting.StairUpTick - animation.LongTick * 3) / Setting.StairUpTick);
                    }
                    else
                    {
                        if (animation.Tick < Setting.DefaultTick)
                            animation.AnimationId = 0;
                        else animation.AnimationId = 1;
                        // Alpha rises from 0 at 0.8 S to 1 at S, so between 0.66 S and 0.8 S it is
                        // still negative. Past S it exceeds 1, since nothing in this case ends the
                        // state.
                        animation.Alpha = (float)((animation.LongTick - Setting.StairUpTick * 0.8) / (Setting.StairUpTick * 0.2));
                    }
                    break;

                // Descending reuses StairUpTick with a shorter first phase: sprites 4 and 5 up to
                // 0.2 S, then sprites 0 and 1.
                case AnimationState.Move_StairDown:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    if (animation.LongTick <= Setting.StairUpTick * 0.2)
                    {
                        if (animation.Tick < Setting.DefaultTick)
                            animation.AnimationId = 4;
                        else animation.AnimationId = 5;
                        // Fades five times faster: 1 at LongTick 0, 0.5 at 0.1 S, 0 at 0.2 S,
                        // where this phase ends.
                        animation.Alpha = (float)((Setting.StairUpTick - animation.LongTick * 5) / Setting.StairUpTick);
                    }
                    else
                    {
                        if (animation.Tick < Setting.DefaultTick)
                            animation.AnimationId = 0;
                        else animation.AnimationId = 1;
                        // Fades back in from 0 at 0.66 S to 1 at 0.99 S; between 0.2 S and 0.66 S
                        // the value is negative.
                        animation.Alpha = (float)((animation.LongTick - Setting.StairUpTick * 0.66) / (Setting.StairUpTick * 0.33));
                    }
                    break;

                // Attack poses alternate sprites 6 and 7; Attack_Right below is the mirrored copy.
                case AnimationState.Attack_Left:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 6;
                    else animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                case AnimationState.Attack_Right:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 6;
                    else animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.FlipHorizontally;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Walks with sprites 4 and 5 while alpha falls linearly over Setting.DoorTick.
                // With DoorTick 2 and LongTick 0.5, alpha is 0.75; past DoorTick it turns
                // negative.
                case AnimationState.DoorIn:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 4;
                    else animation.AnimationId = 5;
                    animation.Alpha = (float)((Setting.DoorTick - animation.LongTick) / Setting.DoorTick);
                    break;

                // The reverse of DoorIn: sprites 0 and 1, with alpha rising from 0 to 1 over
                // DoorTick and above 1 after it.
                case AnimationState.DoorOut:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    if (animation.Tick < Setting.DefaultTick)
                        animation.AnimationId = 0;
                    else animation.AnimationId = 1;
                    animation.Alpha = (float)(animation.LongTick / Setting.DoorTick);
                    break;

                // Waiting states hold one still frame and never read Tick, so no wrap is needed.
                // Left and right share sprite 2, and only the flip tells them apart.
                case AnimationState.Wait_Left:
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                case AnimationState.Wait_Right:
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.FlipHorizontally;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Still frames for the other directions: 1 for forward and 5 for back, each the
                // second frame of its walk pair.
                case AnimationState.Wait_Forward:
                    animation.AnimationId = 1;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                case AnimationState.Wait_Back:
                    animation.AnimationId = 5;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                // Bed reuses sprite 6, the first attack frame, as a still pose.
                case AnimationState.Bed:
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.AnimationId = 6;
                    animation.Alpha = 1f;
                    break;

                // Dead keeps sprite 0, drawn at 40 percent opacity.
                case AnimationState.Dead:
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.AnimationId = 0;
                    animation.Alpha = 0.4f;
                    break;

                // Stop and Finished change nothing, so the sprite keeps whatever frame, flip and
                // alpha the previous state left, while the clocks keep counting.
                case AnimationState.Stop:
                    break;

                case AnimationState.Finished:
                    break;

                // 工事人：ハンマーを振り下ろした形と振り上げた形
                case AnimationState.WorkDown:
                    // Each pose is a fixed sprite, and neither case reads Tick, so alternating
                    // between WorkDown and WorkUp depends entirely on whoever sets the State.
                    animation.AnimationId = 6;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

                case AnimationState.WorkUp:
                    animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Alpha = 1f;
                    break;

            }
        }

        /// <summary>
        /// Same clock handling as Update, but with its own sprite numbering plus a Size. Good,
        /// Play, Shopping, Work and Attack_Right time out on LongTick and return to None; the other
        /// states run until the caller changes them.
        /// </summary>
        public static void StateAnimUpdate(double gameTime, ref Animation animation)
        {
            animation.Tick += gameTime;
            animation.LongTick += gameTime;

            switch (animation.State)
            {
                // None here hides the sprite with alpha 0 instead of showing frame 0.
                case AnimationState.None:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 0;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    break;

                // Pulses in size instead of switching frames: Size grows from 0.75 to 1 across
                // each cycle of twice DefaultTick and snaps back on the wrap. At Tick equal to
                // DefaultTick it is 0.875.
                case AnimationState.Attack_Left:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 0.75f + (float)(animation.Tick / (Setting.DefaultTick * 2)) / 4;
                    break;

                case AnimationState.SearchRoom:
                    animation.AnimationId = 1;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    break;

                // The sound plays once per completed cycle, inside the wrap loop, so a frame time
                // covering two cycles plays it twice. Size jumps to 1.2 for the second half of
                // each cycle.
                case AnimationState.Find:
                    while (animation.Tick > Setting.DefaultTick * 2)
                    {
                        animation.Tick -= Setting.DefaultTick * 2;
                        Sound.PlaySE("FindDenkyu");
                    }
                    animation.AnimationId = 3;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    if (animation.Tick > Setting.DefaultTick)
                        animation.Size = 1.2f;
                    else
                        animation.Size = 1;
                    break;

                // Uses a longer cycle of four DefaultTick. Rotation sweeps from -pi/4 to pi/4 over
                // the first half and back over the second. At Tick = DefaultTick it is 0, and at 2
                // DefaultTick it is pi/4 in both formulas, so the halves meet without a jump.
                case AnimationState.Good:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 4 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 2));
                    else
                        animation.Rotation = (float)(Math.PI / 4 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 2));
                    animation.Size = 1;
                    // After twelve DefaultTick in the state it switches to None. This frame still
                    // uses the values just set; the next call draws None, which is hidden here.
                    if (animation.LongTick > Setting.DefaultTick * 12)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // Rocks the same way with half the swing, plus or minus pi/8, and never times out
                // in this method.
                case AnimationState.Sad:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 4;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 8 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 4));
                    else
                        animation.Rotation = (float)(Math.PI / 8 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 4));
                    animation.Size = 1;
                    break;

                // Plays its sound on every cycle wrap like Find, while Size grows from 0.8 to 1.5
                // across the cycle.
                case AnimationState.Love:
                    while (animation.Tick > Setting.DefaultTick * 2)
                    {
                        animation.Tick -= Setting.DefaultTick * 2;
                        Sound.PlaySE("FindHeart");
                    }
                    animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Size = 0.8f + 0.7f * (float)(animation.Tick / (Setting.DefaultTick * 2));
                    animation.Alpha = 1f;
                    // Alpha stays 1 for the first half of the cycle, then drops linearly: 0.5 at
                    // 1.5 DefaultTick and 0 at 2 DefaultTick, just before the wrap restores it.
                    if (animation.Tick > Setting.DefaultTick)
                        animation.Alpha -= (float)((animation.Tick / Setting.DefaultTick) - 1);
                    break;

                // Same size blink as Find on sprite 4, without a sound.
                case AnimationState.Escape:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 4;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    if (animation.Tick > Setting.DefaultTick)
                        animation.Size = 1.2f;
                    else
                        animation.Size = 1;
                    break;

                case AnimationState.Dead:
                    animation.AnimationId = 5;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 0.7f;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    break;

                // Copies Good's rocking on sprite 6 but lasts twice as long, 24 DefaultTick.
                case AnimationState.Play:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 6;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 4 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 2));
                    else
                        animation.Rotation = (float)(Math.PI / 4 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 2));
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 24)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // Shopping and Work are still sprites that only wait out 24 DefaultTick of
                // LongTick before returning to None.
                case AnimationState.Shopping:
                    animation.AnimationId = 9;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 24)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                case AnimationState.Work:
                    animation.AnimationId = 10;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 24)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // In this method Attack_Right does not mirror Attack_Left: it is a still sprite 11
                // shown for four DefaultTick.
                case AnimationState.Attack_Right:
                    animation.AnimationId = 11;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 4)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // Rocks plus or minus pi/8 on sprite 12 with no time limit.
                case AnimationState.Taino:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 12;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Size = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 8 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 4));
                    else
                        animation.Rotation = (float)(Math.PI / 8 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 4));
                    break;

                // Repeats Love's grow-and-fade on the same sprite 7, but plays no sound.
                case AnimationState.Burn:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Size = 0.8f + 0.7f * (float)(animation.Tick / (Setting.DefaultTick * 2));
                    animation.Alpha = 1f;
                    if (animation.Tick > Setting.DefaultTick)
                        animation.Alpha -= (float)((animation.Tick / Setting.DefaultTick) - 1);
                    break;

                // Repeats Good's rocking of plus or minus pi/4 on sprite 2, without the time
                // limit.
                case AnimationState.BigBurn:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 4 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 2));
                    else
                        animation.Rotation = (float)(Math.PI / 4 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 2));
                    animation.Size = 1;
                    break;
            }
        }

        /// <summary>
        /// Covers a smaller set of states with its own sprite numbers. Apart from None, every state
        /// here ends itself, either after 48 DefaultTick or after a quarter of Setting.TimeHour.
        /// </summary>
        public static void RoomAnimUpdate(double gameTime, ref Animation animation)
        {
            animation.Tick += gameTime;
            animation.LongTick += gameTime;

            switch (animation.State)
            {
                // None again hides the sprite with alpha 0.
                case AnimationState.None:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 0;
                    animation.Rotation = 0;
                    animation.Size = 1;
                    break;

                // Pulses Size from 0.75 to 1 each cycle on sprite 8, in the same way as
                // Attack_Left in StateAnimUpdate.
                case AnimationState.Taino:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 8;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 0.75f + (float)(animation.Tick / (Setting.DefaultTick * 2)) / 4;
                    if (animation.LongTick > Setting.DefaultTick * 48)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                case AnimationState.Good:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 4 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 2));
                    else
                        animation.Rotation = (float)(Math.PI / 4 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 2));
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 48)
                        ChangeState(ref animation, AnimationState.None);
                    break;


                // Pulses on sprite 2 and ends after a quarter of Setting.TimeHour instead of a
                // DefaultTick multiple.
                case AnimationState.Play:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 2;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 0.75f + (float)(animation.Tick / (Setting.DefaultTick * 2)) / 4;
                    if (animation.LongTick > Setting.TimeHour / 4)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                case AnimationState.Sad:
                    while (animation.Tick > Setting.DefaultTick * 4) animation.Tick -= Setting.DefaultTick * 4;
                    animation.AnimationId = 4;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    if (animation.Tick < Setting.DefaultTick * 2)
                        animation.Rotation = (float)(-Math.PI / 8 + (animation.Tick / (Setting.DefaultTick * 2) * Math.PI / 4));
                    else
                        animation.Rotation = (float)(Math.PI / 8 - ((animation.Tick - Setting.DefaultTick * 2) / (Setting.DefaultTick * 2) * Math.PI / 4));
                    animation.Size = 1;
                    if (animation.LongTick > Setting.DefaultTick * 48)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // Matches the StateAnimUpdate form of Love, sound on each wrap included, but
                // returns to None after 48 DefaultTick.
                case AnimationState.Love:
                    while (animation.Tick > Setting.DefaultTick * 2)
                    {
                        animation.Tick -= Setting.DefaultTick * 2;
                        Sound.PlaySE("FindHeart");
                    }
                    animation.AnimationId = 7;
                    animation.Effect = SpriteEffects.None;
                    animation.Rotation = 0;
                    animation.Size = 0.8f + 0.7f * (float)(animation.Tick / (Setting.DefaultTick * 2));
                    animation.Alpha = 1f;
                    if (animation.Tick > Setting.DefaultTick)
                        animation.Alpha -= (float)((animation.Tick / Setting.DefaultTick) - 1);
                    if (animation.LongTick > Setting.DefaultTick * 48)
                        ChangeState(ref animation, AnimationState.None);
                    break;

                // Pulses on sprite 13 and, like Play, ends after a quarter of Setting.TimeHour.
                case AnimationState.Bed:
                    while (animation.Tick > Setting.DefaultTick * 2) animation.Tick -= Setting.DefaultTick * 2;
                    animation.AnimationId = 13;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Rotation = 0;
                    animation.Size = 0.75f + (float)(animation.Tick / (Setting.DefaultTick * 2)) / 4;
                    if (animation.LongTick > Setting.TimeHour / 4)
                        ChangeState(ref animation, AnimationState.None);
                    break;

            }
        }

        /// <summary>
        /// Never wraps Tick, so every formula runs on the time since the last ChangeState. None of
        /// these states ends itself, so the caller must restart or retire the effect; with no
        /// clamp, alpha goes negative and Size keeps growing after the fade.
        /// </summary>
        public static void EffectAnimUpdate(double gameTime, ref Animation animation)
        {
            animation.Tick += gameTime;
            animation.LongTick += gameTime;

            switch (animation.State)
            {
                // Grows while fading: alpha stays above 1 until half a DefaultTick and reaches 0
                // at 1.5 DefaultTick, while Size is 3 at one DefaultTick and 4 at 1.5.
                case AnimationState.None:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1.5f - (float)(animation.Tick / Setting.DefaultTick);
                    animation.Rotation = 0;
                    animation.Size = 1 + (float)(animation.Tick / Setting.DefaultTick) * 2;
                    break;

                // The two Move states only choose the flip, with Move_Left mirrored here, the
                // opposite of Update. Rotation is not set, so it keeps the value left by the
                // previous state.
                case AnimationState.Move_Left:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.FlipHorizontally;
                    animation.Alpha = 1;
                    animation.Size = 1;
                    break;

                case AnimationState.Move_Right:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1;
                    animation.Size = 1;
                    break;

                // Turns the sprite a quarter turn (pi/2) and scales from 1.5 upward by one per
                // DefaultTick, fading out by 1.5 DefaultTick.
                case AnimationState.Burn:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1.5f - (float)(animation.Tick / Setting.DefaultTick);
                    animation.Rotation = (float)Math.PI / 2;
                    animation.Size = 1.5f + (float)(animation.Tick / Setting.DefaultTick);
                    break;

                // Fades faster, reaching alpha 0 at one DefaultTick, with Size growing from 1.5 as
                // in Burn.
                case AnimationState.Love:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1 - (float)(animation.Tick / Setting.DefaultTick);
                    animation.Rotation = 0;
                    animation.Size = 1.5f + (float)(animation.Tick / Setting.DefaultTick);
                    break;

                // Fades like None but grows by five per DefaultTick: Size 3.5 at half a
                // DefaultTick and 6 at one.
                case AnimationState.BigBurn:
                    animation.AnimationId = 0;
                    animation.Effect = SpriteEffects.None;
                    animation.Alpha = 1.5f - (float)(animation.Tick / Setting.DefaultTick);
                    animation.Rotation = 0;
                    animation.Size = 1 + (float)(animation.Tick / Setting.DefaultTick) * 5;
                    break;

            }
        }

        /// <summary>
        /// Switches State and zeroes both clocks, so the new state's cycles start at their first
        /// frame and its fades and LongTick limits count from the switch. Calling it with the
        /// current state restarts that state. Drawing fields are left alone and catch up on the
        /// next update call.
        /// </summary>
        public static void ChangeState(ref Animation animation, AnimationState newState)
        {
            animation.State = newState;
            animation.Tick = 0;
            animation.LongTick = 0;
        }
    }
}
