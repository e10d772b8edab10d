/*
 * Holds static hooks for numbered board events, plus the small classes that describe an event and
 * its enemy parties. Each event has a _1 setup that queues enemies in TempData through SetHero,
 * and _2 and _3 handlers for a win and a loss. Most events also have a _time method built on
 * Setting.spawnTime, and some have a _condition method that returns 1 or 0. These hooks match the
 * delegate shapes of KanbanEvent.Condition and of EnemyParty's SelectMember, AfterWin, AfterLose
 * and SpawnTime. Setups that copy GetMoney into TempData.enemyMoney pair with a win handler
 * calling eventComplete, the others with eventCountUp, and every defeat handler calls eventMiss.
 * Vocation is a plain record with a finish callback, and DebugManager is an XNA component that
 * loads a font and a one-pixel texture.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{   
    /// <summary>
    /// 伝言先
    /// </summary>
    public static partial class Language
    {
//＜＜ ＃定義：処理の基本部 ＞＞--------------------------------------------------------

        /// <summary>
        /// 侍たち3名加入
        /// </summary>
        static void kanban2_1()
        {
            // Four enemies are queued in call order. Each second argument is a base plus a random
            // offset, so a draw of 4 from Next(10) on the first call gives 64. Nothing is written
            // to enemyMoney here.
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(4, 70 + Setting.rand.Next(10));
            TempData.SetHero(2, 70 + Setting.rand.Next(10));
        }
        /// <summary>
        /// 侍たちとの戦闘報酬
        /// </summary>
        static void kanban2_2()
        {
            eventCountUp();
        }

        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban2_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 姉妹加入までの時間
        /// </summary>
        static double kanban3_time()
        {
            // spawnTime takes two integers. An EnemyParty whose SpawnTime is not replaced falls
            // back to spawnTime(12, 24) instead, so these hooks only matter where they are
            // assigned.
            return Setting.spawnTime(3, 4);
        }

        /// <summary>
        /// 馬モウ加入
        /// </summary>
        static void kanban3_1()
        {
            // All four calls use hero index 7 and the fixed value 60. Only the third, label
            // argument tells the four enemies apart.
            TempData.SetHero(7, 60, "モウ・宗田");
            TempData.SetHero(7, 60, "クウ・宗田");
            TempData.SetHero(7, 60, "ゲン・角田");
            TempData.SetHero(7, 60, "カレオ・花田");

            // Reads the GetMoney field of the kanbanEvent entry at kanbanTarget. The reward
            // therefore follows whichever target is selected when this setup runs, not when the
            // event was created.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        /// <summary>
        /// 馬モウ戦闘報酬
        /// </summary>
        static void kanban3_2()
        {
            eventComplete(-1);

        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban3_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 柳生クナイ加入までの時間
        /// </summary>
        static double kanban4_time()
        {
            return Setting.spawnTime(4, 4);
        }

        /// <summary>
        /// 柳生クナイ加入条件
        /// </summary>
        static int kanban4_condition(int num)
        {
            // Returns 1 only when three tests pass in this order: mood slot 2 at least 0.7,
            // mansionType at least 1, then eventConditionCheck(num). Because && short-circuits, a
            // mood of 0.65 returns 0 without ever calling eventConditionCheck.
            if (MyGameData.mansion.shuzokuMood[2] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 柳生クナイ加入
        /// </summary>
        static void kanban4_1()
        {
            // A single enemy with hero index 6 and the fixed value 99, with no random offset
            // added.
            TempData.SetHero(6, 99, "ナナ・ヤオ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 柳生クナイ戦闘報酬
        /// </summary>
        static void kanban4_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban4_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 朱ヴァリエ加入までの時間
        /// </summary>
        static double kanban5_time()
        {
            // The (1, 1) pair is shared by events 5, 6, 8, 9, 14, 17, 24 and 25 and by
            // kanban27_meirei.
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 朱ヴァリエ加入条件
        /// </summary>
        static int kanban5_condition(int num)
        {
            // Stricter than kanban4_condition: mood slot 3 must reach 0.9 and mansionType must be
            // at least 3. A mansionType of 2 returns 0 whatever the mood is.
            if (MyGameData.mansion.shuzokuMood[3] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 朱ヴァリエ
        /// </summary>
        static void kanban5_1()
        {
            // These counters live outside the fifteen passes and count the heroes drawn so far.
            int ironCount = 0;
            int type11Count = 0;
            int type10Count = 0;
            int rangedCount = 0;
            // Runs fifteen separate draws. The candidate list is rebuilt from scratch on each
            // pass, so the counters updated at the end of one pass filter the next.
            for (int m = 0; m < 15; m++)
            {
                List<int> HeroIdKouho = new List<int>();
                for (int i = 0; i < AgentDatas.HeroData.Length; i++)
                {
                    // An index qualifies only when its own Spawn() returns true and the HeroSpawn
                    // flag at the same index i is also true.
                    if (AgentDatas.HeroData[i].Spawn() == true && MyGameData.maouData.HeroSpawn[i] == true)
                    {
                        // Once 7 heroes with AttackFar set are drawn, they are left out of the
                        // candidate list.
                        if (rangedCount < 7 || AgentDatas.HeroData[i].AttackFar == false)//遠隔魔物７以上だったら、遠隔攻撃魔物以外から抽出
                        {
                            // Index 12 is never added to the candidate list, so the i == 12 branch
                            // below never runs and ironCount stays 0.
                            if (i != 12)//鉄の塊でないなら
                            {
                                // Index 11 can enter the candidate list only while type11Count is 0.
                                // Once it has been drawn, it is excluded from every later pass.
                                if (type11Count < 1 || i != 11)//悪魔が既に１以上なら、次に悪魔を呼び込まない可能性あり
                                {
                                    // Index 10 follows the same rule as index 11, using type10Count.
                                    if (type10Count < 1 || i != 10)//１０才未満児が既に１以上なら、次に１０才未満児を呼び込まない可能性あり
                                    {
                                        HeroIdKouho.Add(i);//抽選候補に入れる
                                    }
                                }
                            }
                        }
                    }
                }
                // When no index passes the filters, index 0 becomes the only candidate, skipping
                // the Spawn, HeroSpawn and ranged checks. This also keeps the list non-empty, so
                // the random index below always points at an element.
                if (HeroIdKouho.Count == 0)
                {
                    HeroIdKouho.Add(0);
                }
                // Picks one candidate by position. For example, with candidates {1, 4, 11} a
                // result of 2 selects hero 11, type11Count becomes 1, and 11 then drops out of
                // every later pass.
                int kouhoIndex = Setting.rand.Next(HeroIdKouho.Count);
                // The drawn hero is counted, so the limits above apply to intruders drawn.
                // Only one of 12, 11 or 10 can match, so the else-if chain counts each at most once.
                if (AgentDatas.HeroData[HeroIdKouho[kouhoIndex]].AttackFar == true)
                {
                    rangedCount++;
                }
                if (HeroIdKouho[kouhoIndex] == 12)
                {
                    ironCount++;
                }
                else if (HeroIdKouho[kouhoIndex] == 11)
                {
                    type11Count++;
                }
                else if (HeroIdKouho[kouhoIndex] == 10)
                {
                    type10Count++;
                }
                // Each chosen hero is queued with a value from rand.Next(20) and true as the third
                // argument, where the fixed-party setups pass a label string instead.
                TempData.SetHero((byte)HeroIdKouho[kouhoIndex], Setting.rand.Next(20), true);
            }
        }

        /// <summary>
        /// 朱ヴァリエ戦闘報酬
        /// </summary>
        static void kanban5_2()
        {
            eventCountUp();
        }

        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban5_3()
        {
            eventMiss();
        }

        /// <summary>
        /// C.T.R.地下支部加入までの時間
        /// </summary>
        static double kanban6_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 化物加入
        /// </summary>
        static void kanban6_1()
        {
            // Hero index 12 is the one kanban5_1 never lets into its random draw. Here it is
            // placed directly with the value 99.
            TempData.SetHero(12, 99, "汚れた肉の塊");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 化物戦闘報酬
        /// </summary>
        static void kanban6_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban6_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 怪物の手掛かり加入までの時間
        /// </summary>
        static double kanban7_time()
        {
            return Setting.spawnTime(4, 8);
        }

        /// <summary>
        /// 怪物の手掛かり加入条件
        /// </summary>
        static int kanban7_condition(int num)
        {
            // Reads mood slot 4 with a 0.75 threshold. kanban8_condition needs the same slot at
            // 0.9 and mansionType at least 3, so passing that test implies the mood and
            // mansionType parts of this one pass too.
            if (MyGameData.mansion.shuzokuMood[4] >= 0.75f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 怪物の手がかり加入
        /// 道化師のアルと、道化師のカン
        /// </summary>
        static void kanban7_1()
        {
            // Five enemies. The second call differs from the first only by its base, 30 instead of
            // 60, its label and, through the random draw, its offset.
            TempData.SetHero(4, 60 + Setting.rand.Next(5), "道化師のアル");
            TempData.SetHero(4, 30 + Setting.rand.Next(5), "道化師のカン");
            TempData.SetHero(5, 30 + Setting.rand.Next(10), "軟体娘のルカ");
            TempData.SetHero(6, 40 + Setting.rand.Next(10), "火吹女のルル");
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "ゲドー団長");

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 怪物の手掛かり戦闘報酬
        /// </summary>
        static void kanban7_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban7_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 天使悪魔の手掛かりまでの時間
        /// </summary>
        static double kanban8_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 怪物の手掛かり加入条件
        /// </summary>
        static int kanban8_condition(int num)
        {
            // EventFlag[86] is tested first and must equal -1 exactly. Any other value, including
            // 0, returns 0 before the mood, mansionType or eventConditionCheck tests run.
            if (MyGameData.maouData.EventFlag[86] == -1 && MyGameData.mansion.shuzokuMood[4] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 怪物の手がかり加入
        /// 研究紳士ｘ８
        /// </summary>
        static void kanban8_1()
        {
            // Eight enemies, all with hero index 7, each with its own random range. The fourth
            // call, Next(80) with no base, allows the widest spread, while the second adds a base
            // of 20 to Next(40).
            TempData.SetHero(7, Setting.rand.Next(20));
            TempData.SetHero(7, 20 + Setting.rand.Next(40));
            TempData.SetHero(7, 20 + Setting.rand.Next(20));
            TempData.SetHero(7, Setting.rand.Next(80));
            TempData.SetHero(7, Setting.rand.Next(40));
            TempData.SetHero(7, 20 + Setting.rand.Next(20));
            TempData.SetHero(7, 20 + Setting.rand.Next(60));
            TempData.SetHero(7, Setting.rand.Next(40));
        }
        /// <summary>
        /// 怪物の手掛かり戦闘報酬
        /// </summary>
        static void kanban8_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban8_3()
        {
            eventMiss();
        }



        /// <summary>
        /// アジサイ工業の工場加入までの時間
        /// </summary>
        static double kanban9_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// アジサイ工業の工場
        /// </summary>
        static void kanban9_1()
        {
            // One enemy with hero index 19 and the fixed value 75.
            TempData.SetHero(19, 75, "研究所長＝Ｇ");

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// アジサイ工業の工場戦闘報酬
        /// </summary>
        static void kanban9_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban9_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 壊れた姫予想図加入までの時間
        /// </summary>
        static double kanban10_time()
        {
            return Setting.spawnTime(6, 4);
        }

        /// <summary>
        /// 壊れた姫予想図加入条件
        /// </summary>
        static int kanban10_condition(int num)
        {
            // The highest mood threshold in this class: slot 5 must reach 0.95, and mansionType
            // must be at least 3.
            if (MyGameData.mansion.shuzokuMood[5] >= 0.95f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 壊れた姫予想図ドクトルＫ
        /// </summary>
        static void kanban10_1()
        {
            // Unlike most single-enemy setups here, this one assigns no enemyMoney, and its win
            // handler calls eventCountUp.
            TempData.SetHero(7, 99, "ドクトルＫ");
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban10_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban10_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 研究所、天使・悪魔害獣予想図加入までの時間
        /// </summary>
        static double kanban11_time()
        {
            return Setting.spawnTime(4, 4);
        }

        /// <summary>
        /// 研究所、天使・悪魔害獣予想図加入
        /// 研究紳士３
        /// きりんっこ１
        /// 機械人形２
        /// </summary>
        static void kanban11_1()
        {
            // Five enemies whose hero indices run 3, 5, 14, 5, 3 in call order. kanban17_1 builds
            // the mirrored order 3, 14, 5, 14, 3.
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
        }

        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban11_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban11_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 神の像予想図加入までの時間
        /// </summary>
        static double kanban12_time()
        {
            return Setting.spawnTime(4, 5); 
        }

        /// <summary>
        /// 神の像予想図加入
        /// </summary>
        static void kanban12_1()
        {
            // The third call uses a fixed 79. The other five combine a base with Next(10) or
            // Next(5).
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "敬虔なる良男");
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "敬虔なる孝次");
            TempData.SetHero(0, 79, "敬虔なる忠三");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "審問官アン");
            TempData.SetHero(10, 60 + Setting.rand.Next(5), "審問官サラ");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "審問官メアリ");

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban12_2()
        {
            eventComplete(-1); 
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban12_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 破船予想図加入までの時間
        /// </summary>
        static double kanban13_time()
        {
            return Setting.spawnTime(7, 5);
        }

        /// <summary>
        /// 破船予想図加入条件
        /// </summary>
        static int kanban13_condition(int num)
        {
            // Mood slot 6 is also read by kanban16_condition, which needs 0.9 and mansionType 3
            // against 0.75 and 2 here.
            if (MyGameData.mansion.shuzokuMood[6] >= 0.75f && MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 破船予想図加入
        /// </summary>
        static void kanban13_1()
        {
            TempData.SetHero(4, 20 + Setting.rand.Next(5), "水夫メカブ");
            TempData.SetHero(4, 20 + Setting.rand.Next(5), "水夫モズク");
            TempData.SetHero(2, 60 + Setting.rand.Next(10), "航海士ワカメ");
            // The fourth enemy, hero index 12, gets only rand.Next(5) with no base, so its value
            // stays below the others' bases.
            TempData.SetHero(12, Setting.rand.Next(5), "フコース船長");
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban13_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban13_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 幽霊船予想図加入までの時間
        /// </summary>
        static double kanban14_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 幽霊船予想図加入
        /// </summary>
        static void kanban14_1()
        {
            TempData.SetHero(5, 40 + Setting.rand.Next(5), "ミス・オソデ");
            TempData.SetHero(12, 20 + Setting.rand.Next(5), "イエモン船長");
            TempData.SetHero(5, 40 + Setting.rand.Next(5), "ミセス・イワ");
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban14_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban14_3()
        {
            eventMiss();
        }


        /// <summary>
        ///　教会からの依頼までの時間
        /// </summary>
        static double kanban15_time()
        {
            return Setting.spawnTime(6, 2);
        }

        /// <summary>
        /// 教会からの依頼加入
        /// </summary>
        static void kanban15_1()
        {
            // Seven enemies are queued before enemyMoney is assigned from the selected board
            // entry.
            TempData.SetHero(0, 60 + Setting.rand.Next(10), "男子・栄吉");
            TempData.SetHero(2, 40 + Setting.rand.Next(5), "女子・詠子");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "男子・ビリー");
            TempData.SetHero(5, 20 + Setting.rand.Next(5), "女子・敏子");
            TempData.SetHero(9, Setting.rand.Next(5), "男子・伸一");
            TempData.SetHero(6, 20 + Setting.rand.Next(5), "女子・シータ");
            TempData.SetHero(12, 40 + Setting.rand.Next(5), "ドンネルトン");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban15_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban15_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 合戦からの依頼までの時間
        /// </summary>
        static double kanban16_time()
        {
            return Setting.spawnTime(5, 4);
        }

        /// <summary>
        /// 合戦からの依頼条件
        /// </summary>
        static int kanban16_condition(int num)
        {
            // Same shape as kanban8_condition, with EventFlag[89] instead of 86 and mood slot 6
            // instead of 4. The flag test runs first, so a flag other than -1 returns 0 at once.
            if (MyGameData.maouData.EventFlag[89] == -1 && MyGameData.mansion.shuzokuMood[6] >= 0.9f && MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 合戦からの依頼加入
        /// </summary>
        static void kanban16_1()
        {
            // Three enemies with fixed values 25, 65 and 75 and no random offsets.
            TempData.SetHero(1, 25, "素走りの熊吾");
            TempData.SetHero(9, 65, "荒法師の光尽");
            TempData.SetHero(6, 75, "くノ一の火桜");
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban16_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban16_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 鍛冶屋からの依頼までの時間
        /// </summary>
        static double kanban17_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 鍛冶屋からの依頼加入
        /// </summary>
        static void kanban17_1()
        {
            TempData.SetHero(3, 60 + Setting.rand.Next(10));
            // Hero index 14 takes the second and fourth positions, each with base 40 plus Next(5).
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(5, 60 + Setting.rand.Next(10));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(3, 60 + Setting.rand.Next(10));

        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban17_2()
        {
            eventCountUp();
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban17_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 強欲報酬までの時間
        /// </summary>
        static double kanban18_time()
        {
            return Setting.spawnTime(5, 5);
        }

        /// <summary>
        /// 強欲報酬
        /// </summary>
        static void kanban18_1()
        {
            // Two enemies with fixed values. Hero 11 also appears in kanban5_1's random draw,
            // where at most one is allowed per run.
            TempData.SetHero(16, 95, "銀蔵");
            TempData.SetHero(11, 75, "プラータ");

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban18_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban18_3()
        {
            eventMiss();
        }

        /// <summary>
        /// この屋敷の秘密がある程度わかるまでの時間
        /// </summary>
        static double kanban19_time()
        {
            return Setting.spawnTime(7, 4);
        }

        /// <summary>
        /// この屋敷の秘密がある程度わかるのはクリア後
        /// </summary>
        static int kanban19_condition(int num)
        {
            // eventConditionCheck runs first here, so it is evaluated even when fewer than two
            // quests are cleared. A ClearedQuest.Count of 1 then returns 0, and 2 or more returns
            // 1 only if the check passed.
            if (eventConditionCheck(num) && MyGameData.maouData.ClearedQuest.Count >=2)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// この屋敷の秘密がある程度わかる
        /// トネリコの魔物退治
        /// </summary>
        static void kanban19_1()
        {
            // A single enemy with hero index 15 and value 0.
            TempData.SetHero(15, 0, "トネリコ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban19_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 敗北
        /// </summary>
        static void kanban19_3()
        {
            eventMiss();
        }

        /// <summary>
        /// 魔物フテリコの素晴らしさまでの時間
        /// </summary>
        static double kanban20_time()
        {
            // Events 20 through 23 all share the (4, 12) pair.
            return Setting.spawnTime(4, 12);
        }

        /// <summary>
        /// 魔物テルネコの素晴らしさがわかる
        /// </summary>
        static int kanban20_condition(int num)
        {
            // Adds only a mansionType floor of 1 to eventConditionCheck. kanban21_condition is
            // identical except that it requires mansionType 2.
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType >= 1)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// この屋敷の秘密がある程度わかる
        /// トネリコの魔物退治
        /// </summary>
        static void kanban20_1()
        {
            // Hero 3 with value 0 is queued before and after the labelled hero 15, making hero 15
            // the second of three enemies.
            TempData.SetHero(3, 0);
            TempData.SetHero(15, 20 + Setting.rand.Next(5), "テルネコ");
            TempData.SetHero(3, 0);

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘成功
        /// </summary>
        static void kanban20_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 戦闘に負けると
        /// </summary>
        static void kanban20_3()
        {
            eventMiss();
        }



        /// <summary>
        /// サイレントルネコの素晴らしさまでの時間
        /// </summary>
        static double kanban21_time()
        {
            return Setting.spawnTime(4, 12);
        }

        /// <summary>
        /// 魔物サイレントルネコの素晴らしさがわかる
        /// </summary>
        static int kanban21_condition(int num)
        {
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType >= 2)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// この屋敷の秘密がある程度わかる
        /// サイレントの魔物退治
        /// </summary>
        static void kanban21_1()
        {
            TempData.SetHero(15, 40 + Setting.rand.Next(10), "コットルネ");
            TempData.SetHero(7, 20 + Setting.rand.Next(10), "新製品開発係");
            TempData.SetHero(7, 40 + Setting.rand.Next(10), "新製品説明係");

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;

        }
        static void kanban21_2()
        {
            eventComplete(-1);
        }
        static void kanban21_3()
        {
            eventMiss();
        }

        /// <summary>
        /// ネルコ情報まで
        /// </summary>
        static double kanban22_time()
        {
            return Setting.spawnTime(4, 12);
        }

        /// <summary>
        /// ネルコ情報可能
        /// </summary>
        static int kanban22_condition(int num)
        {
            // eventConditionCheck is evaluated first, then EventFlag[49] must equal -1.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[49] == -1)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// このイヌの魔物退治
        /// </summary>
        static void kanban22_1()
        {
            // Seven enemies; the trailing numbered comments mark only the first three, which share
            // hero index 8.
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "ポチ");//1
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "ペス");//2
            TempData.SetHero(8, 40 + Setting.rand.Next(10), "タマ");//3
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "ハチ");
            TempData.SetHero(6, 40 + Setting.rand.Next(10), "アカ");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "クロ");
            TempData.SetHero(15, 70 + Setting.rand.Next(10), "ネルトコ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static void kanban22_2()
        {
            eventComplete(-1);
        }
        static void kanban22_3()
        {
            eventMiss();
        }

        /// <summary>
        /// ドラネコ情報まで
        /// </summary>
        static double kanban23_time()
        {
            return Setting.spawnTime(4, 12);
        }

        /// <summary>
        /// ドラネコ情報可能
        /// </summary>
        static int kanban23_condition(int num)
        {
            // Always returns 0 and ignores num, so this condition never returns 1. The conditions
            // for events 24, 25 and 27 do the same.
            return 0;
        }

        /// <summary>
        /// 馬ウ貴族の魔物
        /// </summary>
        static void kanban23_1()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;

        }
        static void kanban23_2()
        {
            eventComplete(-1);
        }
        static void kanban23_3()
        {
            eventMiss();
        }


        /// <summary>
        /// オウジ様呼び出しまで
        /// </summary>
        static double kanban24_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// オウジ様呼び出し可能条件
        /// </summary>
        static int kanban24_condition(int num)
        {
            return 0;
        }

        /// <summary>
        /// オウジ様呼び出し
        /// </summary>
        static void kanban24_1()
        {
            // Hero indices alternate 11 and 3. The middle 11 gets 50, the outer two get 30, and
            // both 3s get 10.
            TempData.SetHero(11, 30);
            TempData.SetHero(3, 10);
            TempData.SetHero(11, 50);
            TempData.SetHero(3, 10);
            TempData.SetHero(11, 30);

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban24_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 戦闘に負けると
        /// </summary>
        static void kanban24_3()
        {
            eventMiss();
        }
        /// <summary>
        /// 猫トラ呼び出しまで
        /// </summary>
        static double kanban25_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 猫トラ呼び出し可能条件
        /// </summary>
        static int kanban25_condition(int num)
        {
            return 0;
        }

        /// <summary>
        /// 猫トラ呼び出し
        /// </summary>
        static void kanban25_1()
        {
            TempData.SetHero(15, 0, "トラネコ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban25_2()
        {
            // Besides the usual eventComplete(-1), this win queues the EnemyFreewillGet screen
            // through EventControl.AddScreen with 100 as its second argument and sets
            // MyProperty.FreeWillCanSelect to true. eventComplete runs before both.
            eventComplete(-1);
            EventControl.AddScreen(EnemyFreewillGet, 100);
            MyProperty.FreeWillCanSelect = true;
        }
        /// <summary>
        /// 戦闘に負けると
        /// </summary>
        static void kanban25_3()
        {
            eventMiss();
        }

        /// <summary>
        /// アマツキ加入マデ
        /// </summary>
        static double kanban26_time()
        {
            return Setting.spawnTime(1, 4);
        }

        /// <summary>
        /// アマツキ加入可能条件
        /// </summary>
        static int kanban26_condition(int num)
        {
            // Four tests in order: eventConditionCheck, BossKilled[3] false, EventFlag[69] equal
            // to -1, and mansionType exactly 3. Unlike the >= floors elsewhere, a mansionType of 4
            // fails here.
            if (eventConditionCheck(num) == true && MyGameData.maouData.BossKilled[3] == false && MyGameData.maouData.EventFlag[69] == -1 && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 天月加入
        /// </summary>
        static void kanban26_1()
        {
            // The index is taken from the table length, pointing at the second-to-last HeroData
            // entry; with 22 entries it is 20. The value must fit in a byte for the cast to keep
            // it. Five identical calls queue five such enemies.
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 99);

            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘報酬
        /// </summary>
        static void kanban26_2()
        {
            eventComplete(-1);
        }
        /// <summary>
        /// 戦闘に負けると
        /// </summary>
        static void kanban26_3()
        {
            eventMiss();
        }


        /// <summary>
        /// らいおんマデ
        /// </summary>
        static double kanban27_time()
        {
            return Setting.spawnTime(1, 4);
        }

        /// <summary>
        /// らいおん呼び出し可能条件
        /// </summary>
        static int kanban27_condition(int num)
        {
            return 0;
        }

        /// <summary>
        /// らいおん呼び出し可能かどうか
        /// </summary>
        static bool kanban27_condition2()
        {
            // Returns true for any hour from 0 through 23, so the result depends only on
            // TimeData.Hour lying in that range.
            if (TimeData.Hour >= 0 && TimeData.Hour < 24)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// らいおん呼び出し可能時呼び掛け
        /// </summary>
        static void kanban27_onyugui()
        {
        }

        /// <summary>
        /// らいおん呼び出し
        /// </summary>
        static void kanban27_1()
        {
            // A single enemy with hero index 1 and value 0.
            TempData.SetHero(1, 0);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 戦闘勝利
        /// </summary>
        static void kanban27_2()
        {
            // The only win handler in this class that passes 0 to eventComplete; every other
            // eventComplete call here passes -1.
            eventComplete(0);


        }
        /// <summary>
        /// 戦闘に負けると
        /// </summary>
        static void kanban27_3()
        {
            eventMiss();
        }

        /// <summary>
        /// オクレル
        /// </summary>
        static double kanban27_meirei()
        {
            // Takes no arguments and returns a double, matching the Func<double> shape of
            // EnemyParty.SpawnTime, with the same (1, 1) pair as kanban5_time.
            return Setting.spawnTime(1, 1);
        }
    }

    /// <summary>
    /// Data for one board event: texts, a spawn gate, a condition, its enemy parties and reward
    /// fields. CanSpawn defaults to a lambda returning true, Partys starts as an empty list, and
    /// BossType, GetKagu and GetMonster default to -1.
    /// </summary>
    public class KanbanEvent
    {
        public string Name;
        public string Description;
        public System.Func<bool> CanSpawn = () => true;
        /// <summary>
        /// Has no default, so invoking it on an instance where it was never assigned throws a
        /// NullReferenceException. The kanbanN_condition methods above have this int-to-int shape.
        /// </summary>
        public System.Func<int, int> Condition;
        public List<EnemyParty> Partys = new List<EnemyParty>();
        public bool MainQuest;
        public int BossType = -1;
        public int Difficulty;
        /// <summary>
        /// This is the value the setup methods above copy into TempData.enemyMoney for the entry at
        /// kanbanTarget.
        /// </summary>
        public int GetMoney;
        public int GetKagu = -1;
        public int GetMonster = -1;
    }
    /// <summary>
    /// One enemy party of an event. Every Action field defaults to an empty lambda, so invoking
    /// SelectMember, PreFight, AfterWin or AfterLose on a party that never assigned them does
    /// nothing instead of throwing.
    /// </summary>
    public class EnemyParty
    {
        public string Name = "";
        /// <summary>
        /// Same no-argument Action shape as the kanbanN_1 setups. AfterWin and AfterLose likewise
        /// match the _2 and _3 handlers.
        /// </summary>
        public System.Action SelectMember = () => { };
        public BGMType Bgm = BGMType.Fight;
        public System.Action AfterWin = () => { };
        public System.Action AfterLose = () => { };
        public System.Action PreFight = () => { };
        /// <summary>
        /// The default is a lambda, so spawnTime(12, 24) is evaluated each time SpawnTime is
        /// invoked, not once when the party is created.
        /// </summary>
        public System.Func<double> SpawnTime = () => Setting.spawnTime(12, 24);
        public bool NinjaChange = false; 
    }


    /// <summary>
    /// Plain record with three message strings, two integer time fields, money, an object
    /// requirement, a charm value, a rank and a VocType.
    /// </summary>
    public class Vocation
    {
        public string Name;
        public string WorkMes1;
        public string WorkMes2;
        public string WorkMes3;
        public bool IsOut;
        public int StartTime;
        public int EndTime;
        public int GetMoney;
        public int NeedObject;
        public float Atr_Charm;
        public int Rank;
        public VocType Type;
        /// <summary>
        /// Defaults to a lambda that ignores its AgentState, so invoking it before assignment does
        /// nothing.
        /// </summary>
        public System.Action<AgentState> DoatFinish=(AgentState state) => {};
    }

    /// <summary>
    /// XNA drawable component that registers itself as a game service and loads its own debug
    /// assets. It starts disabled and invisible, so the framework skips its Update and Draw until
    /// Enabled and Visible are set to true.
    /// </summary>
    public class DebugManager : DrawableGameComponent
    {
        public ContentManager Content { get; private set; }
        public SpriteBatch SpriteBatch { get; private set; }
        public Texture2D WhiteTexture { get; private set; }
        public SpriteFont DebugFont { get; private set; }

        public DebugManager(Game game)
            : base(game)
        {
            // GameServiceContainer.AddService throws if a DebugManager service is already
            // registered, so only one instance can be constructed per Game. Other code can fetch
            // it through Game.Services.
            Game.Services.AddService(typeof(DebugManager), this);
            // A separate ContentManager rooted at "Content", so the assets it loads are tracked
            // and unloaded apart from Game.Content.
            Content = new ContentManager(game.Services);
            Content.RootDirectory = "Content";
            this.Enabled = false;
            this.Visible = false;
        }

        protected override void LoadContent()
        {
            // Created here rather than in the constructor because it needs the GraphicsDevice,
            // which is ready once the framework calls LoadContent.
            SpriteBatch = new SpriteBatch(GraphicsDevice);
            // Loads the "debugfont" asset from the Content root; a missing asset makes Load throw
            // a ContentLoadException.
            DebugFont = Content.Load<SpriteFont>("debugfont");
            // A 1x1 texture filled with white, which SpriteBatch can stretch over any rectangle
            // and tint with the draw color.
            WhiteTexture = new Texture2D(GraphicsDevice, 1, 1);
            Color[] color_data = new Color[] { Color.White };
            WhiteTexture.SetData(color_data);
            base.LoadContent();
        }
    }
}
