/*
 * Builds monster agents for the simulation, either fresh from the per-id table in
 * AgentDatas.MonsterData or as the child of a monster and its lover, and advances them each frame.
 * Both building paths fill an AgentState with base stats, the *_par reference values, the *_smax
 * caps, personality attributes, a vocation and a generated name. Each then hands the state by ref
 * to AgentControl.addStatus and recomputes the caps from what that call leaves behind. Update
 * forwards per-frame work to AgentControl and AnimationUpdate before the base Agent update. Random
 * choices made here draw from the shared Setting.rand, so the order of the calls affects which
 * values come out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// Agent subclass that declares no fields of its own; everything it builds is written into the
    /// inherited State.
    /// </summary>
    public class MonsterAgent : Agent
    {
        /// <summary>
        /// Creates a wild monster of table entry id. The same id indexes MonsterData and the
        /// Language name tables, so it must be a valid index in all of them.
        /// </summary>
        public MonsterAgent(byte id, byte sex)
        {
            this.State = new AgentState();
            this.State.type = (int)AgentType.Monster;       // モンスター
            this.State.id = id;
            this.State.hitpoint_max = AgentDatas.MonsterData[id].HitPoint;
            this.State.serial = NewSerial();
            this.State.stateAnim = new Animation();
            this.State.attackpower = AgentDatas.MonsterData[id].AttackPower;
            this.State.defence = AgentDatas.MonsterData[id].Defence;
            this.State.defenceFar = AgentDatas.MonsterData[id].DefenceFar;
            // Each *_smax is the stat plus a fixed Setting margin: HP uses AddHitPointMax, attack
            // uses AddAttackMax, and both defences share AddDefenceMax.
            this.State.hitpoint_smax = this.State.hitpoint_max + Setting.AddHitPointMax;
            this.State.attackpower_smax = this.State.attackpower + Setting.AddAttackMax;
            this.State.defence_smax = this.State.defence + Setting.AddDefenceMax;
            this.State.defenceFar_smax = this.State.defenceFar + Setting.AddDefenceMax;
            //
            // モンスターたちは成績はボスが固定なのである。
            // ただし、初回はレベルアップを１回だけ行わせる。
            //
            AgentControl.addStatus(ref this.State, 5, 2.0f, true);
            // Recomputed because addStatus receives State by ref, so the base stats these caps
            // derive from can differ after the call.
            this.State.hitpoint_smax = this.State.hitpoint_max + Setting.AddHitPointMax;
            this.State.attackpower_smax = this.State.attackpower + Setting.AddAttackMax;
            this.State.defence_smax = this.State.defence + Setting.AddDefenceMax;
            this.State.defenceFar_smax = this.State.defenceFar + Setting.AddDefenceMax;
            // Current HP starts full, at whatever hitpoint_max is after addStatus.
            this.State.hitpoint = this.State.hitpoint_max;
            this.State.sex = sex;
            // The *_par fields keep the unmodified table stats; the breeding constructor reads
            // them from the parents to seed a child's starting stats.
            this.State.hitpoint_par = AgentDatas.MonsterData[id].HitPoint;
            this.State.attackpower_par = AgentDatas.MonsterData[id].AttackPower;
            this.State.defence_par = AgentDatas.MonsterData[id].Defence;
            this.State.defenceFar_par = AgentDatas.MonsterData[id].DefenceFar;
            // Each personality attribute is the table value passed through Setting.boxMuler with
            // 0.15f; the breeding constructor does the same with a parent's value.
            this.State.atr_active = Setting.boxMuler(AgentDatas.MonsterData[id].Atr_Active, 0.15f);
            this.State.atr_brave = Setting.boxMuler(AgentDatas.MonsterData[id].Atr_Brave, 0.15f);
            this.State.atr_playful = Setting.boxMuler(AgentDatas.MonsterData[id].Atr_Playful, 0.15f);
            this.State.atr_desire = Setting.boxMuler(AgentDatas.MonsterData[id].Atr_Desire, 0.15f);
            this.State.atr_clean = Setting.boxMuler(AgentDatas.MonsterData[id].Atr_Clean, 0.15f);
            this.State.isChild = false;
            // 職業の決定
            if (AgentDatas.MonsterData[id].Shuzoku == 10)
            {
                // Shuzoku 10 skips the candidate search and takes the last MonsterVocation entry.
                this.State.vocation = Language.MonsterVocation.Length - 1;
            }
            else
            {
                // Candidates are the indices of every entry of type None, plus entries whose type
                // is in this monster's VocationList and whose Rank lies within
                // VocMinRank..VocMaxRank inclusive. For example, with ranks 1..2, a listed type at
                // rank 3 is left out.
                List<int> vocations = new List<int>();
                for (int i = 0; i < Language.MonsterVocation.Length; i++)
                {
                    // 無職か、職があってたらOK
                    if (Language.MonsterVocation[i].Type == VocType.None ||
                        (AgentDatas.MonsterData[id].VocationList.Contains(Language.MonsterVocation[i].Type)
                            && AgentDatas.MonsterData[id].VocMinRank <= Language.MonsterVocation[i].Rank
                            && AgentDatas.MonsterData[id].VocMaxRank >= Language.MonsterVocation[i].Rank))
                    {
                        vocations.Add(i);
                    }
                }
                // ランダムで決めよう
                this.State.vocation = vocations[Setting.rand.Next(vocations.Count)];
            }
            // 魅力、突出していてもいいかな
            this.State.atr_charm = (float)Setting.rand.NextDouble() * 0.5f;
            // 名前
            StringBuilder tempStr = new StringBuilder(Language.MonsterNameHead[id][Setting.rand.Next(Language.MonsterNameHead[id].Count)]);
            // The name is a random head from MonsterNameHead[id] followed by a random ending: the
            // MonsterNameLast list for sex 0 and MonsterNameLastF for any other value.
            if (this.State.sex == 0)
            {
                tempStr.Append(Language.MonsterNameLast[id][Setting.rand.Next(Language.MonsterNameLast[id].Count)]);
            }
            else
            {
                tempStr.Append(Language.MonsterNameLastF[id][Setting.rand.Next(Language.MonsterNameLastF[id].Count)]);
            }
            this.State.personalName = tempStr.ToString();
        }

        /// <summary>
        /// Creates a child of tState and the agent whose serial is in tState.lover; tState is taken
        /// by ref but only read. The child gets tState's species id and location, a random sex, and
        /// stats seeded from whichever parent is stronger in each stat.
        /// </summary>
        public MonsterAgent(ref AgentState tState)
        {

           // 親２体のデータを取得する
           AgentState loverState = AgentControl.getStateFromSerial(tState.lover);
           // 子供を作る
           this.State = new AgentState();
           this.State.type = (int)AgentType.Monster;       // モンスター
           this.State.id = tState.id;
           // For each stat the parent with the higher current value is chosen, with ties going to
           // tState, and the child starts at half of that parent's *_par. Example: tState has
           // hitpoint_max 40 and par 30, the lover has 50 and par 36, so the child starts at 36 /
           // 2 = 18.
           this.State.hitpoint_max = ((loverState.hitpoint_max > tState.hitpoint_max ? loverState.hitpoint_par : tState.hitpoint_par) / 2f);
           this.State.serial = NewSerial();
           this.State.stateAnim = new Animation();
           this.State.attackpower = ((loverState.attackpower > tState.attackpower ? loverState.attackpower_par : tState.attackpower_par) / 2f);
           this.State.defence = ((loverState.defence > tState.defence ? loverState.defence_par : tState.defence_par) / 2f);
           this.State.defenceFar = ((loverState.defenceFar > tState.defenceFar ? loverState.defenceFar_par : tState.defenceFar_par) / 2f);
           // The child's *_par records the higher parent's current value, 50 in the example above,
           // so stats that parents have gained carry into later generations through this field.
           this.State.hitpoint_par = loverState.hitpoint_max > tState.hitpoint_max ? loverState.hitpoint_max : tState.hitpoint_max;
           this.State.attackpower_par = loverState.attackpower > tState.attackpower ? loverState.attackpower : tState.attackpower;
           this.State.defence_par = loverState.defence > tState.defence ? loverState.defence : tState.defence;
           this.State.defenceFar_par = loverState.defenceFar > tState.defenceFar ? loverState.defenceFar : tState.defenceFar;

           // レベルを調整しよう、種族平均の増え方と親２人の差の半分を足す
           var temp1 = this.State.hitpoint_par - this.State.hitpoint_max * 2;
           var temp2 = this.State.attackpower_par - this.State.attackpower * 2;
           var temp3 = this.State.defence_par - this.State.defence * 2;
           var temp4 = this.State.defenceFar_par - this.State.defenceFar * 2;
            // １％の確率で増え方が悪くなる
            if (Setting.rand.NextDouble() > 0.01)
            {
                // レベルの調整をしよう
                if (Setting.rand.NextDouble() < 0.01)
                {
                    // 最高ポイントアップ
                    this.State.hitpoint_add = this.State.hitpoint_max
                        + temp1 * 0.75f
                        + (temp1 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_HPAddPerLevel);
                    // In this rare branch the random factor used in the other branch is fixed at
                    // 1, giving the largest growth. For HP in the example this is 18 + 10.5 +
                    // (10.5 + Hero_HPAddPerLevel).
                    this.State.attackpower_add = this.State.attackpower
                        + temp2 * 0.75f
                        + (temp2 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_AttackAddPerLevel);
                    this.State.defence_add = this.State.defence
                        + temp3 * 0.75f
                        + (temp3 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_DefenceAddPerLevel);
                    this.State.defenceFar_add = this.State.defenceFar
                        + temp4 * 0.75f
                        + (temp4 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_DefenceFarAddPerLevel);
                }
                else
                {
                    // Growth per stat is start + 0.75 * temp + r * (0.75 * temp + the species
                    // Hero_*AddPerLevel), with r from NextDouble in [0, 1). With start 18, temp 14
                    // and r = 0.5, HP growth is 18 + 10.5 + 0.5 * (10.5 + Hero_HPAddPerLevel).
                    this.State.hitpoint_add = this.State.hitpoint_max
                        + temp1 * 0.75f
                        + (float)Setting.rand.NextDouble() * (temp1 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_HPAddPerLevel);
                    this.State.attackpower_add = this.State.attackpower
                        + temp2 * 0.75f
                        + (float)Setting.rand.NextDouble() * (temp2 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_AttackAddPerLevel);
                    this.State.defence_add = this.State.defence
                        + temp3 * 0.75f
                        + (float)Setting.rand.NextDouble() * (temp3 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_DefenceAddPerLevel);
                    this.State.defenceFar_add = this.State.defenceFar
                        + temp4 * 0.75f
                        + (float)Setting.rand.NextDouble() * (temp4 * 0.75f + AgentDatas.MonsterData[this.State.id].Hero_DefenceFarAddPerLevel);
                }
                // マイナスにしないように保険
                if (this.State.hitpoint_add < 0)
                {
                    // A negative temp can pull growth below zero, so each *_add is clamped on its
                    // own.
                    this.State.hitpoint_add = 0;
                }
                if (this.State.attackpower_add < 0)
                {
                    this.State.attackpower_add = 0;
                }
                if (this.State.defence_add < 0)
                {
                    this.State.defence_add = 0;
                }
                if (this.State.defenceFar_add < 0)
                {
                    this.State.defenceFar_add = 0;
                }
            }

            // When the outer roll skipped growth, the *_add fields are not assigned here and keep
            // what new AgentState() gave them.
            this.State.sex = (byte)Setting.rand.Next(2);
            // Unlike a wild monster's caps, a child's caps include its *_add growth on top of the
            // base stat and the Setting margin.
            this.State.hitpoint_smax = this.State.hitpoint_max + this.State.hitpoint_add + Setting.AddHitPointMax;
            this.State.attackpower_smax = this.State.attackpower + this.State.attackpower_add + Setting.AddAttackMax;
            this.State.defence_smax = this.State.defence + this.State.defence_add + Setting.AddDefenceMax;
            this.State.defenceFar_smax = this.State.defenceFar + this.State.defenceFar_add + Setting.AddDefenceMax;
            //
            // モンスターたちは成績はボスが固定なのである。
            //
            AgentControl.addStatus(ref this.State, 5, 1.0f, true);
            // Recomputed after addStatus, which here gets 1.0f where the wild constructor passes
            // 2.0f, because that call receives State by ref.
            this.State.hitpoint_smax = this.State.hitpoint_max + this.State.hitpoint_add + Setting.AddHitPointMax;
            this.State.attackpower_smax = this.State.attackpower + this.State.attackpower_add + Setting.AddAttackMax;
            this.State.defence_smax = this.State.defence + this.State.defence_add + Setting.AddDefenceMax;
            this.State.defenceFar_smax = this.State.defenceFar + this.State.defenceFar_add + Setting.AddDefenceMax;

            this.State.hitpoint = this.State.hitpoint_max;
            // 親から適当にもらう
            this.State.atr_active = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_active : loverState.atr_active, 0.15f);
            this.State.atr_brave = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_brave : loverState.atr_brave, 0.15f);
            this.State.atr_playful = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_playful : loverState.atr_playful, 0.15f);
            this.State.atr_desire = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_desire : loverState.atr_desire, 0.15f);
            this.State.atr_clean = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_clean : loverState.atr_clean, 0.15f);
            this.State.atr_charm = Setting.boxMuler(Setting.rand.Next(2) == 0 ? tState.atr_charm : loverState.atr_charm, 0.15f);
            this.State.isChild = true;
            this.State.vocation = 27;       // 子供は無職
            // The child appears where tState is, on its floor and in its room, and its target is
            // set to that same room.
            this.State.position = tState.position;
            this.State.floor = tState.floor;
            this.State.roomNum = tState.roomNum;
            this.State.roomTNum = tState.roomTNum;
            this.State.targetNum = tState.roomNum;
            this.State.finished = true;
            this.State.move = AgentMove.InDoorWait;
            this.State.field = AgentField.In;
            this.State.finished = true;
            // Both parent serials are kept, tState first and the lover second.
            this.State.parent[0] = tState.serial;
            this.State.parent[1] = tState.lover;
            this.State.doOut = AgentOutDoing.None;
            // 名前はどっちかの親の姓と、どっちかの名
            StringBuilder tempStr = new StringBuilder();
            // The lover's state is looked up again by serial to read its name.
            string parentName = Setting.rand.Next(2) == 0 ? tState.personalName : AgentControl.getStateFromSerial(tState.lover).personalName;
            // Takes the first entry of the species head list that occurs anywhere in the chosen
            // parent's name. List order decides the result when one head contains another, and if
            // none matches, the name is the ending alone.
            for (int i = 0; i < Language.MonsterNameHead[tState.id].Count; i++)
            {
                if (parentName.Contains(Language.MonsterNameHead[tState.id][i]))
                {
                    tempStr.Append(Language.MonsterNameHead[tState.id][i]);
                    break;
                }
            }
            // The ending is chosen at random by the child's sex, as in the wild constructor.
            if (this.State.sex == 0)
            {
                tempStr.Append(Language.MonsterNameLast[tState.id][Setting.rand.Next(Language.MonsterNameLast[tState.id].Count)]);
            }
            else
            {
                tempStr.Append(Language.MonsterNameLastF[tState.id][Setting.rand.Next(Language.MonsterNameLastF[tState.id].Count)]);
            }
            this.State.personalName = tempStr.ToString();
        }

        /// <summary>
        /// Assigns no state of its own.
        /// </summary>
        public MonsterAgent()
        {
        }

        /// <summary>
        /// Update関数
        /// </summary>
        /// <param name="gameTime">GameTime型の構造体。一フレームの遷移時間を持っている。</param>
        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            // ステート更新
            AgentControl.Update(ref State, ref gameTime);

            // ゲームタイムを渡してアニメーション更新
            AnimationUpdate.StateAnimUpdate(gameTime, ref this.State.stateAnim);

            // AgentControl.Update advances State first and gets gameTime by ref, so the animation
            // step and the base update see whatever value that call leaves.
            base.Update(gameTime, ref cursorControl);
        }
    }
}
