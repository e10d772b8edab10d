/*
 * Construction agent that, while TempData.koujiState is Kouji, acts each time its tick passes
 * 1000. Id 0 only plays one of three sounds; every other id plays a sound, picks a work animation
 * and jumps to a random spot on the building. Then the base Agent update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Maison
{    
    /// <summary>
    /// お屋敷工事用エージェント
    /// </summary>
    public class KoujiAgent : Agent
    {
        public KoujiAgent(byte id)
        {
            this.State = new AgentState();

            this.State.type = (int)AgentType.Kouji;     // 要素の区別
            this.State.id = id;                         // 種類IDを初期化
            this.State.serial = NewSerial();
            // Only id 0 starts in the forward wait animation.
            if (id == 0)
            {
                AnimationUpdate.ChangeState(ref this.State.anim, AnimationState.Wait_Forward);
            }
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="gameTime">ゲームの経過時間</param>
        /// <param name="cursorControl">カーソルクラスの参照</param>
        public override void Update(double gameTime, ref CursorControl cursorControl)
        {

            State.tick += gameTime;
            if (State.tick > 1000 && TempData.koujiState == KoujiState.Kouji)
            {
                // The tick is reset rather than reduced, so any time past 1000 is dropped.
                State.tick = 0;   
                if (State.id != 0)
                {
                    Sound.PlaySE("KoujiTuchi");
                    AnimationUpdate.ChangeState(ref this.State.anim, (Setting.rand.Next(100) < 50) ? AnimationState.WorkDown : AnimationState.WorkUp);
                    // X is FloorPosX+40 plus 85 times 1 to 7 (Next excludes its upper bound),
                    // which gives 125 to 635 past FloorPosX. The row runs from -1 to
                    // targetMansionType, for example -1 to 2 for type 2.
                    State.position = new Vector2(
                        Setting.FloorPosX + 40 + 85 * Setting.rand.Next(1, 8),
                         TempData.koujiPosY + 68 - Setting.FloorHeiY*Setting.rand.Next(-1,TempData.targetMansionType+1));
                }
                else
                {
                    Sound.PlaySE("KoujiK" + Setting.rand.Next(3));
                }
            }

            base.Update(gameTime, ref cursorControl);
        }
    }
}
