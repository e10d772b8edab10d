/*
 * Builds an adventurer from the per-class HeroData table. The constructor picks a level, then
 * derives capped hit points, attack and two defence values as base plus per-level gain. It also
 * assigns a unique serial and composes a random name. Each frame, Update runs AgentControl on the
 * state, advances the state animation, then calls Agent.Update for animation and cursor
 * registration.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using System.Text;

namespace Maison {
    /// <summary>
    /// 冒険者クラス [Agent]
    /// </summary>
    public class HeroAgent : Agent {
        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="id">職業ID</param>
        /// <param name="setLevel">設定レベル</param>
        /// <param name="autoLevel">オートレベル(true:最高レベルに対する差/false:レベル指定)</param>
        public HeroAgent(byte id, int setLevel, bool autoLevel) {
            State = new AgentState();
            // With autoLevel, setLevel is an offset added to TempData.enemyLevel and a random 0 to
            // enemyRandLevel - 1 before rescaling.
            if (autoLevel) {
                //スタート時の最高レベルからランダムにレベルを測定
                State.level = TempData.enemyLevel + Setting.rand.Next(TempData.enemyRandLevel) + setLevel;

                //最高レベルが0になる場合
                if (State.level <= AgentDatas.HeroData[(int)id].VocMinRank) {
                    // Raw levels at or below VocMinRank all become 0; with VocMinRank 20, a raw 15
                    // gives 0.
                    State.level = 0;
                } else {
                    // The level above VocMinRank is rescaled to 0..100. For VocMinRank 20, level 60
                    // gives 40 * 100 / 80 = 50.
                    State.level = (State.level - AgentDatas.HeroData[(int)id].VocMinRank) * 100 / (100 - AgentDatas.HeroData[(int)id].VocMinRank);
                }
            } else {
                State.level = setLevel;
            }

            // Applies to both paths: setLevel is unbounded, and a raw 100 with VocMinRank 20
            // rescales to 80 * 100 / 80 = 100.
            if (State.level > 99) State.level = 99;

            State.type = (int)AgentType.Hero;
            State.id = id;
            // Base 50 with 10 per level at level 30 gives 350; the result is capped at 999 and the
            // hero starts at full health.
            State.hitpoint_max = AgentDatas.HeroData[(int)id].HitPoint + AgentDatas.HeroData[(int)id].Hero_HPAddPerLevel * State.level;
            if (State.hitpoint_max > 999) State.hitpoint_max = 999;
            State.hitpoint = State.hitpoint_max;
            State.serial = NewSerial();
            State.stateAnim = new Animation();
            State.attackpower = AgentDatas.HeroData[(int)id].AttackPower + AgentDatas.HeroData[(int)id].Hero_AttackAddPerLevel * State.level;
            if (State.attackpower > Setting.AttackPowerMax) State.attackpower = Setting.AttackPowerMax;
            State.defence = AgentDatas.HeroData[(int)id].Defence + AgentDatas.HeroData[(int)id].Hero_DefenceAddPerLevel * State.level;
            if (State.defence > 0.99f) State.defence = 0.99f;
            State.defenceFar = AgentDatas.HeroData[(int)id].DefenceFar + AgentDatas.HeroData[(int)id].Hero_DefenceFarAddPerLevel * State.level;
            if (State.defenceFar > 0.99f) State.defenceFar = 0.99f;

            // The name joins a random head and a random tail from the class's lists, so both lists
            // need at least one entry.
            StringBuilder SB = new StringBuilder(Language.HeroNameHead[(int)id][Setting.rand.Next(Language.HeroNameHead[(int)id].Count)]);
            SB.Append(Language.HeroNameLast[(int)id][Setting.rand.Next(Language.HeroNameLast[(int)id].Count)]);

            State.personalName = SB.ToString();
        }

        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        public HeroAgent() { }

        /// <summary>
        /// 冒険者の更新処理
        /// </summary>
        /// <param name="gameTime">ゲーム時間</param>
        /// <param name="cursorControl">カーソルコントローラ</param>
        public override void Update(double gameTime, ref CursorControl cursorControl) {
            // Control runs first, so base.Update sends the cursor list this frame's position.
            AgentControl.Update(ref State, ref gameTime);
            AnimationUpdate.StateAnimUpdate(gameTime, ref State.stateAnim);
            base.Update(gameTime, ref cursorControl);
        }
    }
}
