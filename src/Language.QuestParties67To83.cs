/*
 * Defines the quest parties: for each quest, some of the condition, spawn, end, miss and
 * spawn-time methods that describe it. A condition method returns 1 or 0 from save flags, mansion
 * type, mood values and eventConditionCheck. A spawn method queues heroes through
 * TempData.SetHero, which takes a hero index, a number and optionally a display name. In this
 * file, every spawn method that sets TempData.enemyMoney belongs to a quest that ends with
 * eventComplete. Quests whose spawn methods leave enemyMoney alone end with eventCountUp instead.
 * Every quest's miss method calls eventMiss, and each spawn-time method forwards two floats to
 * Setting.spawnTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Returns 1 only when the shared check passes, the mansion type is at least 3, and the
        /// four listed MonsterNum entries add up to at least 3. The &amp;&amp; chain binds tighter
        /// than ?:, so the whole conjunction picks between 1 and 0.
        /// </summary>
        private static int DonGangCondition(int num)
        {
            // Example: counts of 1, 0, 2 and 0 at indices 7, 23, 25 and 27 sum to 3, so the sum
            // test passes; 1, 0, 1, 0 sums to 2 and the method returns 0.
            return eventConditionCheck(num)
                && MyGameData.mansion.mansionType >= 3
                && TempData.MonsterNum[7] + TempData.MonsterNum[23] + TempData.MonsterNum[25] + TempData.MonsterNum[27] >= 3 ? 1 : 0;
        }
        /// <summary>
        /// True for hours 22 and 23 and for hours 0 through 3, so the window wraps past midnight;
        /// hour 4 through 21 gives false.
        /// </summary>
        private static bool DonGangIsNight()
        {
            return TimeData.Hour < 4 || TimeData.Hour >= 22;
        }
        /// <summary>
        /// Queues five heroes, one of them named. Next(n) serves as a list index later in this
        /// file, so it yields 0 to n-1; the first hero therefore gets 50 to 54 and the two index-7
        /// heroes get 30 to 39 and 50 to 59, so the second always has the higher value.
        /// </summary>
        private static void DonGangSpawn()
        {
            TempData.SetHero(1, 50 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            TempData.SetHero(16, 70 + Setting.rand.Next(5), "ドン＝釜飯");
            TempData.SetHero(7, 30 + Setting.rand.Next(10));
            TempData.SetHero(7, 50 + Setting.rand.Next(10));
        }
        private static void DonGangSuccess()
        {
            eventCountUp();
        }
        private static void DonGangMiss()
        {
            eventMiss();
        }
        private static double DonGangSpawnTime()
        {
            return Setting.spawnTime(1f, 2f);
        }

        /// <summary>
        /// Queues six named heroes using indices 6, 2 and 10, two of each. The two index-2 heroes
        /// share the 70 to 74 range, while the index-6 and index-10 pairs differ in their base
        /// values.
        /// </summary>
        private static void FruitGirlsSpawn()
        {
            TempData.SetHero(6, 60 + Setting.rand.Next(10), "サクラちゃん");
            TempData.SetHero(2, 70 + Setting.rand.Next(5), "アケビちゃん");
            TempData.SetHero(10, 40 + Setting.rand.Next(10), "カシスちゃん");
            TempData.SetHero(2, 70 + Setting.rand.Next(5), "メロンちゃん");
            TempData.SetHero(10, 60 + Setting.rand.Next(5), "ベリーちゃん");
            TempData.SetHero(6, 50 + Setting.rand.Next(10), "スモモちゃん");
        }
        private static void FruitGirlsSuccess()
        {
            eventCountUp();
        }
        private static void FruitGirlsMiss()
        {
            eventMiss();
        }
        private static double FruitGirlsSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// Queues one named hero at 99 with no random part. It also copies the reward from the
        /// kanban event that the mansion currently targets, so the quest's eventComplete call has a
        /// money value set.
        /// </summary>
        private static void TsukikageSpawn()
        {
            TempData.SetHero(13, 99, "月影");
            // kanbanTarget selects the entry of kanbanEvent, so the reward follows the mansion's
            // current target rather than this quest.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void TsukikageComplete()
        {
            eventComplete(-1);
        }
        private static void TsukikageMiss()
        {
            eventMiss();
        }
        private static double TsukikageSpawnTime()
        {
            return Setting.spawnTime(5f, 4f);
        }

        /// <summary>
        /// Needs the shared check, flag 55 still at -1 and mansion type 3 or higher. After that,
        /// either quest 55 must sit far enough back in ClearedQuest, or flag 69 must be -1.
        /// </summary>
        private static int AngelRaidCondition(int num)
        {
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[55] == -1 && MyGameData.mansion.mansionType >= 3)
            {
                // IndexOf(55) <= Count - 4 holds when at least three entries follow quest 55. For
                // example, with ten cleared quests, 55 at index 6 passes (6 <= 6) and at index 7
                // fails. If 55 is absent, IndexOf gives -1, which passes whenever the list holds
                // three or more entries.
                if (MyGameData.maouData.ClearedQuest.IndexOf(55) <= MyGameData.maouData.ClearedQuest.Count - 4 || MyGameData.maouData.EventFlag[69] == -1)
                {
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Queues eight named heroes at 99, seven at index 0 and one at index 19 in the fifth slot,
        /// then sets the reward from the current kanban target.
        /// </summary>
        private static void AngelRaidSpawn()
        {
            TempData.SetHero(0, 99, "天使みかえる");
            TempData.SetHero(0, 99, "天使がぶれる");
            TempData.SetHero(0, 99, "天使らはえる");
            TempData.SetHero(0, 99, "天使うりえる");
            TempData.SetHero(19, 99, "アラドス");
            TempData.SetHero(0, 99, "天使らぐえる");
            TempData.SetHero(0, 99, "天使ぜらける");
            TempData.SetHero(0, 99, "天使れみえる");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// Sets weatherLock before changing the weather to Kaminari, so the lock is in place when
        /// the thunder weather is applied.
        /// </summary>
        private static void AngelRaidStart()
        {
            MyGameData.mansion.weatherLock = true;
            MyGameData.mansion.weather = Weather.Kaminari;
        }
        /// <summary>
        /// Resets the weather to Hare before calling eventComplete, so the weather is already
        /// changed when completion runs; weatherLock is not touched here.
        /// </summary>
        private static void AngelRaidComplete()
        {
            MyGameData.mansion.weather = Weather.Hare;
            eventComplete(-1);
        }
        private static void AngelRaidMiss()
        {
            eventMiss();
        }
        private static double AngelRaidSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// Returns 1 when the shared check passes, flag 60 is still -1 and the mansion type is at
        /// least 3. As in the other conditions, the ?: applies to the whole &amp;&amp; chain.
        /// </summary>
        private static int TrainingCondition(int num)
        {
            return eventConditionCheck(num) && MyGameData.maouData.EventFlag[60] == -1 && MyGameData.mansion.mansionType >= 3 ? 1 : 0;
        }
        /// <summary>
        /// Queues nine index-5 heroes at 20 to 74, a tenth index-5 hero and five heroes named ボンゴレ
        /// at index 20 with a fixed 99. Every training wave in this file ends with the same five
        /// named heroes.
        /// </summary>
        private static void TrainingWave1Spawn()
        {
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            TempData.SetHero(5, 20 + Setting.rand.Next(55));
            // Uses a base of 75 and Next(5), giving 75 to 79, so this last index-5 hero always
            // outranks the nine before it, whose maximum is 74.
            TempData.SetHero(5, 75 + Setting.rand.Next(5));
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void TrainingWave1Success()
        {
            eventCountUp();
        }
        private static void TrainingWave1Miss()
        {
            eventMiss();
        }
        /// <summary>
        /// Only wave 1 passes non-zero values to spawnTime; waves 2 through 5 all pass 0 and 0.
        /// </summary>
        private static double TrainingWave1SpawnTime()
        {
            return Setting.spawnTime(1f, 6f);
        }

        /// <summary>
        /// Mixes indices 3, 8 and 14. Most draws use 20 + Next(55), but the index-14 heroes are
        /// held to 20 to 29 and 40 to 44, and two later heroes get raised bases: index 8 at 40 to
        /// 74 and index 3 at 60 to 74.
        /// </summary>
        private static void TrainingWave2Spawn()
        {
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(14, 20 + Setting.rand.Next(10));
            TempData.SetHero(8, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(8, 40 + Setting.rand.Next(35));
            TempData.SetHero(3, 60 + Setting.rand.Next(15));
            TempData.SetHero(14, 40 + Setting.rand.Next(5));
            TempData.SetHero(3, 20 + Setting.rand.Next(55));
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void TrainingWave2Success()
        {
            eventCountUp();
        }
        private static void TrainingWave2Miss()
        {
            eventMiss();
        }
        private static double TrainingWave2SpawnTime()
        {
            return Setting.spawnTime(0f, 0f);
        }

        /// <summary>
        /// Uses indices 6, 2, 14 and 10, three each of 6 and 2. The index-14 and index-10 heroes
        /// draw 20 + Next(35), giving 20 to 54, which is narrower than the 20 to 74 of the others.
        /// </summary>
        private static void TrainingWave3Spawn()
        {
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(14, 20 + Setting.rand.Next(35));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(10, 20 + Setting.rand.Next(35));
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
            TempData.SetHero(14, 20 + Setting.rand.Next(35));
            TempData.SetHero(2, 20 + Setting.rand.Next(55));
            TempData.SetHero(6, 20 + Setting.rand.Next(55));
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void TrainingWave3Success()
        {
            eventCountUp();
        }
        private static void TrainingWave3Miss()
        {
            eventMiss();
        }
        private static double TrainingWave3SpawnTime()
        {
            return Setting.spawnTime(0f, 0f);
        }

        /// <summary>
        /// Queues eight index-11 heroes around one named index-17 hero at 95, which is fifth in
        /// queue order, followed by the five named heroes at 99.
        /// </summary>
        private static void TrainingWave4Spawn()
        {
            // No base is added here, so each index-11 hero gets 0 to 19, the lowest values of any
            // training wave.
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(17, 95, "巨人王ジュダ");
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(11, Setting.rand.Next(20));
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void TrainingWave4Success()
        {
            eventCountUp();
        }
        private static void TrainingWave4Miss()
        {
            eventMiss();
        }
        private static double TrainingWave4SpawnTime()
        {
            return Setting.spawnTime(0f, 0f);
        }

        /// <summary>
        /// Queues one hero each of indices 3, 5, 8, 10, 14 and 11. The first two draw 60 to 79 and
        /// the rest 40 to 59. This is the only training wave that sets a reward and ends through
        /// eventComplete instead of eventCountUp.
        /// </summary>
        private static void TrainingWave5Spawn()
        {
            TempData.SetHero(3, 60 + Setting.rand.Next(20));
            TempData.SetHero(5, 60 + Setting.rand.Next(20));
            TempData.SetHero(8, 40 + Setting.rand.Next(20));
            TempData.SetHero(10, 40 + Setting.rand.Next(20));
            TempData.SetHero(14, 40 + Setting.rand.Next(20));
            TempData.SetHero(11, 40 + Setting.rand.Next(20));
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            // The reward is assigned after all heroes are queued, following the same pattern as
            // the other spawns that end with eventComplete.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void TrainingWave5Complete()
        {
            eventComplete(-1);
        }
        private static void TrainingWave5Miss()
        {
            eventMiss();
        }
        private static double TrainingWave5SpawnTime()
        {
            return Setting.spawnTime(0f, 0f);
        }

        /// <summary>
        /// Unlike most other gated quests here, this one does not check the mansion type. It needs
        /// only the shared check and flags 62 and 69 both at -1.
        /// </summary>
        private static int KamuiCondition(int num)
        {
            return eventConditionCheck(num) && MyGameData.maouData.EventFlag[62] == -1 && MyGameData.maouData.EventFlag[69] == -1 ? 1 : 0;
        }
        private static void KamuiSpawn()
        {
            // Queues two named heroes at 99, index 1 first and index 0 second.
            TempData.SetHero(1, 99, "レッドアイ");
            TempData.SetHero(0, 99, "神威");
        }
        private static void KamuiSuccess()
        {
            eventCountUp();
        }
        private static void KamuiMiss()
        {
            eventMiss();
        }
        private static double KamuiSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// Queues three named heroes with fixed values: two at index 11 (99 and 80) around one at
        /// index 12 (99). Then it sets the reward from the current kanban target.
        /// </summary>
        private static void DrakePiratesSpawn()
        {
            TempData.SetHero(11, 99, "メアリアン");
            TempData.SetHero(12, 99, "ドレイク船長");
            TempData.SetHero(11, 80, "ボニーリード");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void DrakePiratesComplete()
        {
            eventComplete(-1);
        }
        private static void DrakePiratesMiss()
        {
            eventMiss();
        }
        private static double DrakePiratesSpawnTime()
        {
            return Setting.spawnTime(6f, 3f);
        }

        private static int Unused1Condition(int num)
        {
            return 0;
        }
        private static void Unused1Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused1Complete()
        {
            eventComplete(-1);
        }
        private static void Unused1Miss()
        {
            eventMiss();
        }
        private static double Unused1SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused2Condition(int num)
        {
            return 0;
        }
        private static void Unused2Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused2Complete()
        {
            eventComplete(-1);
        }
        private static void Unused2Miss()
        {
            eventMiss();
        }
        private static double Unused2SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused3Condition(int num)
        {
            return 0;
        }
        private static void Unused3Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused3Complete()
        {
            eventComplete(-1);
        }
        private static void Unused3Miss()
        {
            eventMiss();
        }
        private static double Unused3SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused4Condition(int num)
        {
            return 0;
        }
        private static void Unused4Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused4Complete()
        {
            eventComplete(-1);
        }
        private static void Unused4Miss()
        {
            eventMiss();
        }
        private static double Unused4SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused5Condition(int num)
        {
            return 0;
        }
        private static void Unused5Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused5Complete()
        {
            eventComplete(-1);
        }
        private static void Unused5Miss()
        {
            eventMiss();
        }
        private static double Unused5SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused6Condition(int num)
        {
            return 0;
        }
        private static void Unused6Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused6Complete()
        {
            eventComplete(-1);
        }
        private static void Unused6Miss()
        {
            eventMiss();
        }
        private static double Unused6SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int Unused7Condition(int num)
        {
            return 0;
        }
        private static void Unused7Spawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void Unused7Complete()
        {
            eventComplete(-1);
        }
        private static void Unused7Miss()
        {
            eventMiss();
        }
        private static double Unused7SpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        private static int PlataCondition(int num)
        {
            return 0;
        }
        /// <summary>
        /// Queues one named index-8 hero at a fixed 75, then takes the reward from the current
        /// kanban target.
        /// </summary>
        private static void PlataSpawn()
        {
            TempData.SetHero(8, 75, "プラータ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void PlataComplete()
        {
            eventComplete(-1);
        }
        private static void PlataMiss()
        {
            eventMiss();
        }
        private static double PlataSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        /// <summary>
        /// Does not call eventConditionCheck, so only the mansion type (3 or more) and flag 69 at
        /// -1 decide availability.
        /// </summary>
        private static int RandomPartyCondition(int num)
        {
            return MyGameData.mansion.mansionType >= 3 && MyGameData.maouData.EventFlag[69] == -1 ? 1 : 0;
        }
        /// <summary>
        /// Builds a four-member party by drawing each member from a freshly built candidate list.
        /// The counters declared above carry over between members, so earlier picks shape which
        /// heroes later members can be.
        /// </summary>
        private static void RandomPartySpawn()
        {
            int ironCount = 0;
            int type11Count = 0;
            int type10Count = 0;
            int rangedCount = 0;
            // The candidate list is rebuilt for each member, so a counter raised by member 1's
            // pick already filters member 2's list.
            for (int member = 0; member < 4; member++)
            {
                List<int> candidates = new List<int>();
                // The scan starts at index 3 and runs to the end of HeroData. A hero is listed
                // only when its own Spawn() and the save's HeroSpawn entry are both true.
                for (int heroIndex = 3; heroIndex < AgentDatas.HeroData.Length; heroIndex++)
                {
                    if (AgentDatas.HeroData[heroIndex].Spawn() && MyGameData.maouData.HeroSpawn[heroIndex])
                    {
                        // Ranged heroes stop being added once rangedCount passes 2, so at most
                        // three ranged members are picked. Melee heroes are never limited by
                        // this test.
                        if (rangedCount <= 2 || !AgentDatas.HeroData[heroIndex].AttackFar)
                        {
                            // Index 12 is admitted only while ironCount is 0. Indices 11 and 10
                            // follow the same once-only rule below.
                            if (ironCount == 0 || heroIndex != 12)
                            {
                                if (type11Count < 1 || heroIndex != 11)
                                {
                                    if (type10Count < 1 || heroIndex != 10)
                                    {
                                        candidates.Add(heroIndex);
                                    }
                                }
                            }
                        }
                    }
                }
                // If every hero is filtered out, index 0 is used as the sole candidate. That index
                // is outside the scanned range, so it never passes the filters above.
                if (candidates.Count == 0)
                {
                    candidates.Add(0);
                }
                // Next(Count) returns an index within the list. Example: with candidates [4, 10,
                // 12], a pick of 1 selects hero 10 and raises type10Count, so 10 is dropped from
                // the lists of the following members.
                int pick = Setting.rand.Next(candidates.Count);
                // These counters rise when a hero is picked, so a hero only listed as a
                // candidate is still open to the later members.
                if (AgentDatas.HeroData[candidates[pick]].AttackFar)
                {
                    rangedCount++;
                }
                if (candidates[pick] == 12)
                {
                    ironCount++;
                }
                else if (candidates[pick] == 11)
                {
                    type11Count++;
                }
                else if (candidates[pick] == 10)
                {
                    type10Count++;
                }
                // Every party member gets the same value of 15 and the extra true argument. The
                // only thing that varies is which hero index is cast to byte.
                TempData.SetHero((byte)candidates[pick], 15, true);
            }
        }
        private static void RandomPartySuccess()
        {
            eventCountUp();
        }
        private static void RandomPartyMiss()
        {
            eventMiss();
        }
        private static double RandomPartySpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }

        /// <summary>
        /// Picks one hero from indices 7 through 11 inclusive (at most five candidates) using the
        /// same Spawn() and HeroSpawn test. It falls back to index 0 when none qualify, then queues
        /// that hero at 45 with the reward set.
        /// </summary>
        private static void RandomEliteSpawn()
        {
            List<int> candidates = new List<int>();
            for (int heroIndex = 7; heroIndex <= 11; heroIndex++)
            {
                if (AgentDatas.HeroData[heroIndex].Spawn() && MyGameData.maouData.HeroSpawn[heroIndex])
                {
                    candidates.Add(heroIndex);
                }
            }
            if (candidates.Count == 0)
            {
                candidates.Add(0);
            }
            int pick = Setting.rand.Next(candidates.Count);
            // A single draw decides the whole party, so exactly one hero is queued.
            TempData.SetHero((byte)candidates[pick], 45, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void RandomEliteComplete()
        {
            // Passes 0 to eventComplete, whereas every other completing quest in this file passes
            // -1.
            eventComplete(0);
        }
        private static void RandomEliteMiss()
        {
            eventMiss();
        }
        private static double RandomEliteSpawnTime()
        {
            return Setting.spawnTime(5f, 8f);
        }

        /// <summary>
        /// Needs mood entry 0 at 0.7 or more and mansion type 1 or more. eventConditionCheck is
        /// last in the &amp;&amp; chain, so it runs only when both of those already hold.
        /// </summary>
        private static int TorinekoCondition(int num)
        {
            return MyGameData.mansion.shuzokuMood[0] >= 0.7f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num) ? 1 : 0;
        }
        private static void TorinekoSpawn()
        {
            // The two index-9 heroes each get 25 to 29 and sit before and after the named index-15
            // hero, whose fixed 31 is always above theirs.
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            TempData.SetHero(15, 31, "取根子");
            TempData.SetHero(9, 25 + Setting.rand.Next(5));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void TorinekoComplete()
        {
            eventComplete(-1);
        }
        private static void TorinekoMiss()
        {
            eventMiss();
        }
        private static double TorinekoSpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }

        /// <summary>
        /// Gated only by mood entry 1 at 0.57 or above and the shared check, which is evaluated
        /// second; the mansion type is not consulted.
        /// </summary>
        private static int RookieGroupCondition(int num)
        {
            return MyGameData.mansion.shuzokuMood[1] >= 0.57f && eventConditionCheck(num) ? 1 : 0;
        }
        private static void RookieGroupSpawn()
        {
            // Four index-1 heroes with fixed values rising in steps of 8: 0, 8, 16 and 24. No
            // randomness is involved.
            TempData.SetHero(1, 0);
            TempData.SetHero(1, 8);
            TempData.SetHero(1, 16);
            TempData.SetHero(1, 24);
        }
        private static void RookieGroupSuccess()
        {
            eventCountUp();
        }
        private static void RookieGroupMiss()
        {
            eventMiss();
        }
        private static double RookieGroupSpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }

        /// <summary>
        /// Fixed values only: two index-0 heroes at 22 and 2 with an index-2 hero at 25 between
        /// them.
        /// </summary>
        private static void MixedTrioSpawn()
        {
            TempData.SetHero(0, 22);
            TempData.SetHero(2, 25);
            TempData.SetHero(0, 2);
        }
        private static void MixedTrioSuccess()
        {
            eventCountUp();
        }
        private static void MixedTrioMiss()
        {
            eventMiss();
        }
        private static double MixedTrioSpawnTime()
        {
            return Setting.spawnTime(4f, 6f);
        }

        /// <summary>
        /// A single index-7 hero at a fixed 10; the reward from the current kanban target is set,
        /// matching its eventComplete ending.
        /// </summary>
        private static void LoneVisitorSpawn()
        {
            TempData.SetHero(7, 10);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void LoneVisitorComplete()
        {
            eventComplete(-1);
        }
        private static void LoneVisitorMiss()
        {
            eventMiss();
        }
        private static double LoneVisitorSpawnTime()
        {
            return Setting.spawnTime(8f, 4f);
        }

        /// <summary>
        /// Requires flag 81 at -1, mood entry 1 at 0.8 or more and mansion type 1 or more, with
        /// eventConditionCheck evaluated last and only if the others pass.
        /// </summary>
        private static int VeteranPartyCondition(int num)
        {
            return MyGameData.maouData.EventFlag[81] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.8f && MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num) ? 1 : 0;
        }
        private static void VeteranPartySpawn()
        {
            // Fixed values: index 0 at 45 and 52 around an index-5 hero at 28.
            TempData.SetHero(0, 45);
            TempData.SetHero(5, 28);
            TempData.SetHero(0, 52);
        }
        private static void VeteranPartySuccess()
        {
            eventCountUp();
        }
        private static void VeteranPartyMiss()
        {
            eventMiss();
        }
        private static double VeteranPartySpawnTime()
        {
            return Setting.spawnTime(1f, 2f);
        }

        /// <summary>
        /// Fixed values: index 4 at 28 and 41 around an index-1 hero at 61, which is the highest of
        /// the three.
        /// </summary>
        private static void StrongPartySpawn()
        {
            TempData.SetHero(4, 28);
            TempData.SetHero(1, 61);
            TempData.SetHero(4, 41);
        }
        private static void StrongPartySuccess()
        {
            eventCountUp();
        }
        private static void StrongPartyMiss()
        {
            eventMiss();
        }
        private static double StrongPartySpawnTime()
        {
            return Setting.spawnTime(4f, 4f);
        }

        /// <summary>
        /// Three named heroes at indices 10, 3 and 7, each at 20 to 29 from a base of 20 plus
        /// Next(10), followed by the reward from the current kanban target.
        /// </summary>
        private static void NamedTrioSpawn()
        {
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "マール");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "キッド");
            TempData.SetHero(7, 20 + Setting.rand.Next(10), "佐渡");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void NamedTrioComplete()
        {
            eventComplete(-1);
        }
        private static void NamedTrioMiss()
        {
            eventMiss();
        }
        private static double NamedTrioSpawnTime()
        {
            return Setting.spawnTime(5f, 4f);
        }

        /// <summary>
        /// The strictest mood gate in this file: mood entry 1 must reach 0.95, mansion type must be
        /// at least 2 and flag 82 must be -1. The shared check runs last.
        /// </summary>
        private static int HighMoodTrioCondition(int num)
        {
            return MyGameData.maouData.EventFlag[82] == -1 && MyGameData.mansion.shuzokuMood[1] >= 0.95f && MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num) ? 1 : 0;
        }
        private static void HighMoodTrioSpawn()
        {
            // Three index-10 heroes with independent draws of 10 + Next(30), so each lands between
            // 10 and 39 and the three may differ.
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
            TempData.SetHero(10, 10 + Setting.rand.Next(30));
        }
        private static void HighMoodTrioSuccess()
        {
            eventCountUp();
        }
        private static void HighMoodTrioMiss()
        {
            eventMiss();
        }
        private static double HighMoodTrioSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
    }
}
