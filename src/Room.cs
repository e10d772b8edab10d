/*
 * Holds one room's state: the serials of the families and members living in it, an array of
 * furniture codes, and values derived from them such as worth, rent ratio, nature, distraction and
 * a mood kept between 0 and 1. The constructor fills the furniture slots with default codes and
 * then calls calkKati, so the derived totals start out matching the furniture. calkKati sums
 * furniture stats looked up through TempData.furnitureDict and Language.furniture. calkKaguManzoku
 * may shrink a mood gain by furniture price before handing it to calkManzoku, which splits the
 * change across families, clamps mood and passes a share to the species total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maison
{
    public class Room
    {
        /// <summary>
        /// 出入り口
        /// </summary>
        public DoorState doorState;

        /// <summary>
        /// 名前
        /// </summary>
        public string roomName;

        /// <summary>
        /// 部屋状態
        /// 個人・家族共通
        /// </summary>
        public float mood;

        /// <summary>
        /// 家具（平均化）の最大値が1となる設定
        /// </summary>
        public float yatin;

        /// <summary>
        /// 部屋の価値
        /// </summary>
        public float kati;

        /// <summary>
        /// 所持金
        /// </summary>
        public int money;

        /// <summary>
        /// 借金
        /// </summary>
        public int money_tainou;

        /// <summary>
        /// 倒産までの時間
        /// </summary>
        public int tainouTime;

        /// <summary>
        /// 家芸アニメーション、家族共通
        /// </summary>
        public Animation roomAnim;

        /// <summary>
        /// 家具の自然度
        /// </summary>
        public double nature;

        /// <summary>
        /// 気晴らし度
        /// </summary>
        public float harePower;

        /// <summary>
        /// 緊縛家具の有無
        /// </summary>
        public bool kinbaku;

        /// <summary>
        /// 家族の番号
        /// </summary>
        public List<int> families;

        /// <summary>
        /// 個人の番号
        /// </summary>
        public List<int> members;

        /// <summary>
        /// 家具の番号
        /// </summary>
        public int[] furnitures;

        /// <summary>
        /// 初期化する
        /// </summary>
        public Room()
        {
            roomAnim = new Animation();

            doorState = DoorState.Close;

            families = new List<int>();
            families.Clear();
            members = new List<int>();
            members.Clear();
            // The array has FurnitureCanBuy + 1 slots, but calkKati's loop only reaches index
            // FurnitureCanBuy - 1, so the extra last slot set below never counts toward worth.
            furnitures = new int[Setting.FurnitureCanBuy + 1];
            // Each code here is a multiple of 100, for example 100 for slot 0, so code % 100 is 0
            // and calkKati treats the slot as empty.
            for (int f = 0; f < Setting.FurnitureChoiceNum; f++)
            {
                furnitures[f] = (f + 1) * 100;
            }
            // The remaining purchasable slots also get a multiple of 100, so they count as empty
            // as well.
            for (int f = Setting.FurnitureChoiceNum; f < Setting.FurnitureCanBuy; f++)
            {
                furnitures[f] = Setting.FurnitureShurui * 100;
            }
            furnitures[Setting.FurnitureCanBuy] = 3001;
            // Overwriting the first four slots with codes whose remainder mod 100 is 1 makes them
            // count as furnished; this requires the array to have at least four slots.
            furnitures[0] = 101;
            furnitures[1] = 201;
            furnitures[2] = 301;
            furnitures[3] = 401;
            // kati and yatin must be set before calkKati, which reads their product: 30 × 0.5
            // gives 15, so if the recomputed worth were 60 the rent ratio would become 0.25.
            kati = 0 + 30;
            mood = 0 + 0.5f;
            yatin = 0 + 0.5f;
            money = 0;
            money_tainou = 0;
            tainouTime = 0;
            nature = 0;
            harePower = 0;
            kinbaku = false;
            // Every furnished code must already be a key in TempData.furnitureDict when a Room is
            // built, or the lookup in calkKati throws.
            calkKati();
        }

        /// <summary>
        /// ルーム名を付ける
        /// </summary>
        public void SetName(int tNum)
        {
            // Numbers 99 and above get the special name; otherwise, with MaxRoomPerFloor of 5,
            // tNum 7 gives floor 2 and room 3, which reads "203" followed by Language.Heya.
            if (tNum < 99) // 99は魔王の間の番号
            {
                roomName = "" + (tNum / Setting.MaxRoomPerFloor + 1)
                    + "0" + (tNum % Setting.MaxRoomPerFloor + 1) + Language.Heya;
            }
            else
            {
                roomName = Language.MaouBeya;
            }
        }

        /// <summary>
        /// 家族、もしくは個人の番号を登録する
        /// </summary>
        public void SetSerial(int tSerial, bool family)
        {
            if (family == true)
            {
                // Add does not check for duplicates, so one serial can be registered twice.
                families.Add(tSerial);
            }
            else
            {
                members.Add(tSerial);
            }
        }

        /// <summary>
        /// 家族、もしくは個人の番号を削除する
        /// </summary>
        public void RemoveSerial(int tSerial, bool family)
        {
            if (family == true)
            {
                // List.Remove drops only the first matching serial and does nothing if it is
                // absent.
                families.Remove(tSerial);
            }
            else
            {
                members.Remove(tSerial);
            }
        }

        /// <summary>
        /// 家賃、価値、自然度、気晴らし度の計算
        /// </summary>
        public void calkKati()
        {
            // The old kati × yatin product is captured before kati is replaced, so the rent ratio
            // is rescaled to keep that product until the clamp below applies.
            float tMain = kati * yatin;
            float tKati = Setting.RoomKatiDef;
            // These totals are reset on each call so they reflect only the furniture present now.
            nature = 0;
            harePower = 0;
            kinbaku = false;
            for (int e = 0; e < Setting.FurnitureCanBuy; e++)
            {
                // 家具がなくても、その部分をカウントしてしまうので%100の処理を台数分除く
                if (furnitures[e] % 100 > 0)
                {
                    tKati += Language.furniture[TempData.furnitureDict[furnitures[e]]].Nedan * Setting.FurnitureNedantoKati;
                    nature += Language.furniture[TempData.furnitureDict[furnitures[e]]].naturePower;
                    harePower += Language.furniture[TempData.furnitureDict[furnitures[e]]].harePower;
                    if (Language.furniture[TempData.furnitureDict[furnitures[e]]].kinbakuFlag == true)
                    {
                        kinbaku = true;
                    }
                }
            }
            kati = tKati;
            yatin = tMain / tKati;
            if (yatin > 1)
            {
                yatin = 1;
            }
            else if (yatin < 0)
            {
                yatin = 0;
            }
            return;
        }

        /// <summary>
        /// 場所の満足度計算（モンスター別）
        /// </summary>
        public void calkKaguManzoku(float addMood, ref AgentState state)
        {
            // Only positive changes from furniture priced below the monster's kaguCenter are
            // scaled by Setting.getSigned; losses and gains from pricier furniture pass through
            // unchanged.
            if (Language.furniture[state.inRoomDoing.id].Nedan < AgentDatas.MonsterData[(int)state.id].kaguCenter && addMood > 0)
            {
                // 家具が平均点以下で、加算する場合、加算値が減る
                calkManzoku(
                    addMood * Setting.getSigned(Language.furniture[state.inRoomDoing.id].Nedan
                        , AgentDatas.MonsterData[(int)state.id].kaguCenter
                        , AgentDatas.MonsterData[(int)state.id].kaguLength));
            }
            else
            {
                calkManzoku(addMood);
            }
            return;
        }

        /// <summary>
        /// 部屋満足度を計算し、反映する
        /// </summary>
        public void calkManzoku(float addMood)
        {
            // A room with no families ignores every change, and the first family's serial decides
            // the monster type for the whole room.
            if (families.Count > 0)
            {
                // 家族の空き時間に応じて増減する満足度
                // まずMonsterDataから
                int monsterId = AgentControl.getStateFromSerial(families[0]).id;
                if (addMood > 0)
                {
                    // Only gains are scaled by manzokuLine; losses are applied as given.
                    addMood *= AgentDatas.MonsterData[monsterId].manzokuLine;
                    // The change is split by family count; mood 0.8 with addMood 0.6 and two
                    // families gives 1.1, which clamps to 1.
                    float tMood = mood + addMood / families.Count;
                    if (tMood > 1)
                    {
                        // A species share is forwarded only when that species' MonsterMoodPlus
                        // entry is zero.
                        if (Language.MonsterMoodPlus[AgentDatas.MonsterData[monsterId].Shuzoku] == 0)
                        {
                            // Because mood has not been updated yet, tMood - mood equals addMood
                            // divided by the family count, so the species receives the same
                            // unclamped share as in the else branch.
                            AgentControl.calcShuzokuManzoku(AgentDatas.MonsterData[monsterId].Shuzoku, Setting.ShuzokuMoodRate * (tMood - mood));
                        }
                        mood = 1;
                    }
                    else
                    {
                        mood = tMood;
                        if (Language.MonsterMoodPlus[AgentDatas.MonsterData[monsterId].Shuzoku] == 0)
                        {
                            AgentControl.calcShuzokuManzoku(AgentDatas.MonsterData[monsterId].Shuzoku, addMood * Setting.ShuzokuMoodRate / families.Count);
                        }
                    }
                }
                else if (addMood < 0)
                {
                    float tMood = mood + addMood / families.Count;
                    if (tMood < 0)
                    {
                        // For losses, the same check is made against MonsterMoodMinus, and the
                        // amount forwarded is negative.
                        if (Language.MonsterMoodMinus[AgentDatas.MonsterData[monsterId].Shuzoku] == 0)
                        {
                            AgentControl.calcShuzokuManzoku(AgentDatas.MonsterData[monsterId].Shuzoku, Setting.ShuzokuMoodRate * (tMood - mood));
                        }
                        mood = 0;
                    }
                    else
                    {
                        mood = tMood;
                        if (Language.MonsterMoodMinus[AgentDatas.MonsterData[monsterId].Shuzoku] == 0)
                        {
                            AgentControl.calcShuzokuManzoku(AgentDatas.MonsterData[monsterId].Shuzoku, addMood * Setting.ShuzokuMoodRate / families.Count);
                        }
                    }
                }
            }
            return;
        }
    }
}
