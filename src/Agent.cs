/*
 * Base class for game agents, each holding an AgentState. Update advances the agent's animation,
 * then sends the cursor list its position and serial if it is on the field, its type is 0 or 1,
 * and TempData.selType is below 2. NewSerial draws random serials until none of the agents in
 * MyGameData.agents holds one.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison {
    /// <summary>
    /// ゲーム内に存在するすべてのエージェントの親クラス
    /// </summary>
    public abstract class Agent {
        /// <summary>
        /// エージェントの状態構造体
        /// </summary>
        public AgentState State;

        /// <summary>
        /// キャラクターの更新処理
        /// </summary>
        /// <param name="gameTime">ゲーム時間</param>
        /// <param name="cursorControl">カーソルコントローラ</param>
        public virtual void Update(double gameTime, ref CursorControl cursorControl) {
            AnimationUpdate.Update(gameTime, ref State.anim);
            //カーソルに入れる座標リストにエージェントの情報を送る
            if (State.field == AgentField.Field && State.type <= 1 && TempData.selType < 2) cursorControl.pointList.Add(new PointList(State.position, State.serial));
        }

        /// <summary>
        /// エージェント用の通し番号を生成する
        /// </summary>
        /// <returns>n番目のエージェント</returns>
        protected int NewSerial() {
            bool taken;
            int serial;
            do {
                taken = false;
                // Each try adds a random 0 to int.MaxValue - 1 to the start value. Any match with
                // an existing agent forces another draw.
                serial = Setting.AgentSerialStart + Setting.rand.Next(int.MaxValue);
                foreach (Agent a in MyGameData.agents) {
                    if (a.State.serial == serial) taken = true;
                }
            } while (taken);
            return serial;
        }
    }
}
