/*
 * Supplies the callbacks for a block of quests. Each quest can have a Condition gate that returns
 * an int, a Spawn routine that queues enemies through TempData.SetHero, a Success or Complete
 * handler, a Miss handler, and a SpawnTime value taken from Setting.spawnTime. Spawn routines draw
 * offsets from the shared Setting.rand. Some also copy GetMoney from the kanbanEvent entry at
 * MyGameData.mansion.kanbanTarget into TempData.enemyMoney, so that target must be set before they
 * run. In this file every quest whose Spawn sets enemyMoney ends through eventComplete, and every
 * other quest ends through eventCountUp. Every Miss handler calls eventMiss except
 * ElopingPairMiss.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maison
{
    //自分が言語機能を使いたかっただけ
    public static partial class Language
    {
        #region その言語イベント呼び出し

        //ここの関数は看板の部隊（InitKanban）から呼ばれるラッパー

        //基本的にwxyzはそのそれぞれは、生成、達成条件、失敗条件、その5で固定。

        private static void ScamGangSpawn()
        {
            // Entries are queued in the order written, and each second argument is a base plus a
            // random draw. For example, 20 + Next(10) with a draw of 7 gives 27. The first three
            // bases step up from 20 to 40 to 60.
            TempData.SetHero(1, 20 + Setting.rand.Next(10), "オレオレ太郎");
            TempData.SetHero(1, 40 + Setting.rand.Next(10), "警官役の次郎");
            TempData.SetHero(1, 60 + Setting.rand.Next(10), "弁護士役サブ");
            // This entry uses a different first argument and a narrower Next(5) offset than the
            // three above it.
            TempData.SetHero(7, 40 + Setting.rand.Next(5), "銀行員の白木");
        }
        private static void ScamGangSuccess()
        {
            // ScamGangSpawn leaves enemyMoney alone, so this quest finishes through eventCountUp
            // and not through eventComplete.
            eventCountUp();
        }
        private static void ScamGangMiss()
        {
            eventMiss();
        }
        private static double ScamGangSpawnTime()
        {
            // Each SpawnTime method returns Setting.spawnTime directly, and only its two float
            // arguments differ from quest to quest.
            return Setting.spawnTime(1f, 1f);
        }

        //いずれも魔喰の波
        private static void DemonEaterWaveSpawn()
        {
            // No base is added, so this value is the raw Next(5) draw, while the second entry adds
            // 20.
            TempData.SetHero(12, Setting.rand.Next(5), "レディン");
            TempData.SetHero(12, 20 + Setting.rand.Next(5), "ウルージ");
        }
        private static void DemonEaterWaveSuccess()
        {
            eventCountUp();
        }
        private static void DemonEaterWaveMiss()
        {
            eventMiss();
        }
        private static double DemonEaterWaveSpawnTime()
        {
            return Setting.spawnTime(5f, 3f);
        }

        private static void OnichiyoFamilySpawn()
        {
            // Four entries use three different first arguments, and the two with first argument 4
            // draw from the same 70 + Next(10) range.
            TempData.SetHero(0, 20 + Setting.rand.Next(5), "煮左衛門");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "因果之助");
            TempData.SetHero(4, 70 + Setting.rand.Next(10), "鼠吉");
            TempData.SetHero(6, 60 + Setting.rand.Next(10), "鬼千代");
            // This is read after the SetHero calls, and kanbanTarget must select a valid
            // kanbanEvent entry when it runs.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void OnichiyoFamilyComplete()
        {
            // Here eventComplete receives -1, as in every Complete handler in this file except
            // ExtraChallenge2Complete, which passes 0.
            eventComplete(-1);
        }
        private static void OnichiyoFamilyMiss()
        {
            eventMiss();
        }
        private static double OnichiyoFamilySpawnTime()
        {
            return Setting.spawnTime(7f, 3f);
        }
        /// <summary>
        /// Returns 1 only when eventConditionCheck(num) passes, flags 43 and 49 are both -1, and
        /// either quest 43 sits far enough back in ClearedQuest or flag 58 is -1. Every other path
        /// returns 0.
        /// </summary>
        private static int HereticForestCondition(int num)
        {
            if (eventConditionCheck(num))
            {
                if (MyGameData.maouData.EventFlag[43] == -1 && MyGameData.maouData.EventFlag[49] == -1)
                {
                    // With ClearedQuest.Count 5 the bound is 2, so quest 43 at index 2 passes and
                    // at index 3 fails. If IndexOf gives -1 for a quest that is not in the list,
                    // that also passes.
                    if (MyGameData.maouData.ClearedQuest.IndexOf(43) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[58] == -1)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }


        //ここからアタックチョイス
        //「異端が潜む森」
        private static void HereticForestSpawn()
        {
            // These calls pass no name argument, unlike ScamGangSpawn. The third entry starts from
            // base 70 while the others start at 20 or 40.
            TempData.SetHero(4, 20 + Setting.rand.Next(10));
            TempData.SetHero(3, 20 + Setting.rand.Next(10));
            TempData.SetHero(2, 70 + Setting.rand.Next(10));
            TempData.SetHero(3, 40 + Setting.rand.Next(10));
        }
        private static void HereticForestSuccess()
        {
            eventCountUp();
        }
        private static void HereticForestMiss()
        {
            eventMiss();
        }
        private static double HereticForestSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }


        //「禁書の守護者達」
        private static void BookGuardiansSpawn()
        {
            // The two calls are identical, but each makes its own Next(10) draw, so the pair can
            // differ.
            TempData.SetHero(8, 40 + Setting.rand.Next(10));
            TempData.SetHero(8, 40 + Setting.rand.Next(10));
        }
        private static void BookGuardiansSuccess()
        {
            eventCountUp();
        }
        private static void BookGuardiansMiss()
        {
            eventMiss();
        }
        private static double BookGuardiansSpawnTime()
        {
            return Setting.spawnTime(8f, 2f);
        }


        //「異端の神殿」
        private static void HereticTempleSpawn()
        {
            // Four entries share first argument 15 and one uses 11. The second and fifth draw from
            // the same 20 + Next(10) range.
            TempData.SetHero(15, Setting.rand.Next(10));
            TempData.SetHero(15, 20 + Setting.rand.Next(10));
            TempData.SetHero(15, 40 + Setting.rand.Next(10));
            TempData.SetHero(11, 30 + Setting.rand.Next(5));
            TempData.SetHero(15, 20 + Setting.rand.Next(10));

            // Setting enemyMoney here pairs with HereticTempleComplete, which ends the quest
            // through eventComplete.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void HereticTempleComplete()
        {
            eventComplete(-1);
        }
        private static void HereticTempleMiss()
        {
            eventMiss();
        }
        private static double HereticTempleSpawnTime()
        {
            return Setting.spawnTime(6f, 4f);
        }
        /// <summary>
        /// Requires flags 49 and 44 to be -1 and mansionType to be 2 or more. The
        /// eventConditionCheck call wraps the whole test, so nothing else is read when it fails.
        /// </summary>
        private static int BearSlayerAgainCondition(int num)
        {
            if (eventConditionCheck(num))
            {
                if (MyGameData.maouData.EventFlag[49] == -1 && MyGameData.maouData.EventFlag[44] == -1 && MyGameData.mansion.mansionType >= 2)
                {
                    // Same spacing rule as HereticForestCondition: with Count 6, quest 44 must sit at index 3 or
                    // lower, unless flag 58 is still -1.
                    if (MyGameData.maouData.ClearedQuest.IndexOf(44) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[58] == -1)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }


        //「熊殺し、再び」
        private static void BearSlayerAgainSpawn()
        {
            // A single entry with fixed values and no random offset.
            TempData.SetHero(9, 99, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void BearSlayerAgainComplete()
        {
            eventComplete(-1);
        }
        private static void BearSlayerAgainMiss()
        {
            eventMiss();
        }
        private static double BearSlayerAgainSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        private static int SeaDragonAltarCondition(int num)
        {
            if (eventConditionCheck(num))
            {
                if (MyGameData.maouData.EventFlag[30] == -1 && MyGameData.mansion.mansionType >= 2)
                {
                    // This bound uses Count - 5 where other gates use Count - 3, so quest 30 must
                    // sit further back. With Count 7 the bound is 2, where Count - 3 would allow
                    // index 4.
                    if (MyGameData.maouData.ClearedQuest.IndexOf(30) <= MyGameData.maouData.ClearedQuest.Count - 5 || MyGameData.maouData.EventFlag[58] == -1)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }


        //「海竜の祭壇」
        private static void SeaDragonAltarSpawn()
        {
            // The first entry has no base, so its value is just the Next(10) draw.
            TempData.SetHero(8, Setting.rand.Next(10), "信者ジゼル");
            TempData.SetHero(6, 40 + Setting.rand.Next(5), "信者ベルト");
            TempData.SetHero(3, 40 + Setting.rand.Next(10), "信者アラン");
        }
        private static void SeaDragonAltarSuccess()
        {
            eventCountUp();
        }
        private static void SeaDragonAltarMiss()
        {
            eventMiss();
        }
        private static double SeaDragonAltarSpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }
        //「召還の儀式」
        private static void SummoningRiteSpawn()
        {
            // The two entries with first argument 5 draw from the same 40 + Next(10) range, and
            // the second entry uses a narrower Next(5).
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "信者ポルカ");
            TempData.SetHero(11, 40 + Setting.rand.Next(5), "信者ミゼット");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "信者フォリア");
            TempData.SetHero(5, 40 + Setting.rand.Next(10), "信者サラ");
        }
        private static void SummoningRiteSuccess()
        {
            eventCountUp();
        }
        private static void SummoningRiteMiss()
        {
            eventMiss();
        }
        private static double SummoningRiteSpawnTime()
        {
            // Both arguments are 0, the only such pair among the SpawnTime methods here.
            return Setting.spawnTime(0f, 0f);
        }
        //「海竜の神殿」
        private static void SeaDragonTempleSpawn()
        {
            // The two entries with first argument 3 use bases 60 and 40, and the two with first
            // argument 10 use 20 + Next(5).
            TempData.SetHero(3, 60 + Setting.rand.Next(10), "信者ヴォルテ");
            TempData.SetHero(3, 40 + Setting.rand.Next(10), "信者ジグ");
            TempData.SetHero(10, 20 + Setting.rand.Next(5), "信者サラ");
            TempData.SetHero(10, 20 + Setting.rand.Next(5), "信者カレン");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void SeaDragonTempleComplete()
        {
            eventComplete(-1);
        }
        private static void SeaDragonTempleMiss()
        {
            eventMiss();
        }
        private static double SeaDragonTempleSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        /// <summary>
        /// Ignores num and returns 0 without calling eventConditionCheck.
        /// </summary>
        private static int SeaDragonMarchCondition(int num)
        {
            return 0;
        }


        //「海竜の行進」
        private static void SeaDragonMarchSpawn()
        {
            // BeyondTempleSpawn and FirstLegionSpawn use the same single entry and the same money
            // read.
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void SeaDragonMarchComplete()
        {
            eventComplete(-1);
        }
        private static void SeaDragonMarchMiss()
        {
            eventMiss();
        }
        private static double SeaDragonMarchSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        /// <summary>
        /// Always 0, like SeaDragonMarchCondition.
        /// </summary>
        private static int BeyondTempleCondition(int num)
        {
            return 0;
        }




        //「海竜の神殿、其の先」
        private static void BeyondTempleSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void BeyondTempleComplete()
        {
            eventComplete(-1);
        }
        private static void BeyondTempleMiss()
        {
            eventMiss();
        }
        private static double BeyondTempleSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        private static int DeadHeroRaidCondition(int num)
        {
            // Because && short-circuits, eventConditionCheck(num) runs only after BossKilled[2] is
            // false, mansionType is exactly 2 and flag 49 is -1. Any other mansionType, including
            // values above 2, returns 0.
            if (!MyGameData.maouData.BossKilled[2] && MyGameData.mansion.mansionType == 2 && MyGameData.maouData.EventFlag[49] == -1 && eventConditionCheck(num))
                return 1;
            else
                return 0;
        }




        //「死せる勇者の襲撃」
        //16
        private static void DeadHeroesSpawn()
        {
            // Five entries alternate first arguments 8 and 10, and all draw from 20 + Next(10).
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "死せるジョゼ");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "屍術師アリア");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "死せるホルン");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "屍術師オペラ");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "死せるベルガ");
        }
        private static void DeadHeroesSuccess()
        {
            eventCountUp();
        }
        private static void DeadHeroesMiss()
        {
            eventMiss();
        }

        private static double DeadHeroesSpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }

        //17
        private static void NecromancerMaidSpawn()
        {
            // The middle entry is fixed at 80, while the two outer entries draw from 30 +
            // Next(10).
            TempData.SetHero(10, 30 + Setting.rand.Next(10), "屍術師ラルゴ");
            TempData.SetHero(17, 80, "侍女デイジー");
            TempData.SetHero(10, 30 + Setting.rand.Next(10), "屍術師レント");
        }
        private static void NecromancerMaidSuccess()
        {
            eventCountUp();
        }
        private static void NecromancerMaidMiss()
        {
            eventMiss();
        }
        private static double NecromancerMaidSpawnTime()
        {
            return Setting.spawnTime(5f, 4f);
        }


        //18
        private static void PrincessLilySpawn()
        {
            // Both entries use fixed values, and money is set so that PrincessLilyComplete ends
            // the quest through eventComplete.
            TempData.SetHero(18, 60, "王女リリィ");
            TempData.SetHero(19, 40, "ＴＹＰＥ＝Ｇ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }

        private static void PrincessLilyComplete()
        {
            eventComplete(-1);
        }
        private static void PrincessLilyMiss()
        {
            eventMiss();
        }

        private static double PrincessLilySpawnTime()
        {
            return Setting.spawnTime(6f, 4f);
        }


        //「エキストラチャレンジ１」
        //「ダンジョンイベント」と呼ぶ
        private static int ExtraChallengeCondition(int num)
        {
            // There are three outcomes. It returns -1 when mansionType is 3 or more, 0 when
            // EventFlag[num - 1] is anything but -1, and 1 otherwise. For example, num 5 reads
            // EventFlag[4]. The method never calls eventConditionCheck.
            if(MyGameData.mansion.mansionType < 3)
            {
                if (MyGameData.maouData.EventFlag[num - 1] != -1)
                {
                    return 0;
                }
                return 1;
            }
            return -1;
        }
        private static void ExtraChallenge1Spawn()
        {
            // These counters are declared outside the j loop, so they carry over across all three
            // picks. They count indices added to candidate lists, not indices actually chosen.
            int k = 0;
            int h = 0;
            int i = 0;
            int p = 0;
            // Runs three passes, and each pass queues one enemy chosen from a candidate list
            // rebuilt on that pass.
            for (int j = 0; j < 3; j++)
            {
                List<int> l = new List<int>();
                // Only indices 3 through 10 are scanned, and both HeroData[pust].Spawn() and
                // HeroSpawn[pust] must be true.
                for (int pust = 3; pust < 11; pust++)
                {
                    if (AgentDatas.HeroData[pust].Spawn() && MyGameData.maouData.HeroSpawn[pust])
                    {
                        // After two AttackFar candidates have been added, every later AttackFar
                        // index is skipped, in this pass and in later ones. For example, if 4 and
                        // 6 are AttackFar, pass one lists both and p becomes 2, so passes two and
                        // three offer only indices that are not AttackFar.
                        if (!(p > 1 && AgentDatas.HeroData[pust].AttackFar))
                        {
                            if (!(k > 0 && pust == 12))
                            {
                                if (!(h > 0 && pust == 11))
                                {
                                    // Index 10 can be listed at most once over all three passes,
                                    // because i stays above 0 after it is first added. The p check
                                    // can exclude it even earlier.
                                    if (!(i > 0 && pust == 10))
                                    {
                                        l.Add(pust);
                                        // The counters rise as soon as an index is listed, even if
                                        // the random pick later takes a different one.
                                        if (AgentDatas.HeroData[pust].AttackFar)
                                        {
                                            p++;
                                        }

                                        if (pust == 12)
                                        {
                                            k++;
                                        }
                                        else if (pust == 11)
                                        {
                                            h++;
                                        }
                                        else if (pust == 10)
                                        {
                                            i++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // An empty list falls back to index 0, so each pass still queues an enemy.
                if (l.Count == 0)
                {
                    l.Add(0);
                }
                int temp = Setting.rand.Next(l.Count);
                // This uses the SetHero overload that takes a bool instead of a name, with the
                // second argument fixed at 15.
                TempData.SetHero((byte)l[temp], 15, true);
            }
        }

        private static void ExtraChallenge1Success()
        {
            eventCountUp();
        }
        private static void ExtraChallenge1Miss()
        {
            eventMiss();
        }

        private static double ExtraChallenge1SpawnTime()
        {
            return Setting.spawnTime(1f, 4f);
        }



        //「エキストラチャレンジ２」
        private static void ExtraChallenge2Spawn()
        {

            // Unlike ExtraChallenge1Spawn, this makes a single pick over every index from 7 to the
            // end of HeroData, with no AttackFar or repeat limits. HeroSpawn must have at least
            // HeroData.Length entries.
            List<int> l = new List<int>();
            for (int pust = 7; pust < AgentDatas.HeroData.Length; pust++)
            {
                if (AgentDatas.HeroData[pust].Spawn() && MyGameData.maouData.HeroSpawn[pust])
                {
                    l.Add(pust);
                }
            }
            if (l.Count == 0)
            {
                // Falls back to index 0 when no index qualifies, so one enemy is always queued.
                l.Add(0);
            }
            int temp = Setting.rand.Next(l.Count);
            TempData.SetHero((byte)l[temp], 40, true);
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void ExtraChallenge2Complete()
        {
            // Passes 0, the only call to eventComplete in this file whose argument is not -1.
            eventComplete(0);
        }
        private static void ExtraChallenge2Miss()
        {
            eventMiss();
        }
        private static double ExtraChallenge2SpawnTime()
        {
            return Setting.spawnTime(5f, 8f);
        }



        //「終のセレクトチャレンジ」
        private static int FinalSelectCondition(int num)
        {
            // mansionType must equal 3 exactly, whereas ExtraChallengeCondition returns -1 for 3
            // and above.
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }
        private static void FinalSelectSpawn()
        {
            // Five identical class 20 heroes at level 99. KingsTriumphSpawn and FinalSelectEasySpawn use the same roster.
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void FinalSelectSuccess()
        {
            eventCountUp();
        }
        private static void FinalSelectMiss()
        {
            eventMiss();
        }
        private static double FinalSelectSpawnTime()
        {
            return Setting.spawnTime(1f, 2f);
        }



        //「王の凱旋」
        private static void KingsTriumphSpawn()
        {
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
        }
        private static void KingsTriumphSuccess()
        {
            eventCountUp();
        }
        private static void KingsTriumphMiss()
        {
            eventMiss();
        }
        private static double KingsTriumphSpawnTime()
        {
            // KingsTriumph and FinalSelectEasy share the same (6f, 4f) arguments.
            return Setting.spawnTime(6f, 4f);
        }




        //「終のセレクトチャレンジ（激甘）」
        private static void FinalSelectEasySpawn()
        {
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.SetHero(20, 99, "ボンゴレ");
            // Uses the same roster as FinalSelectSpawn, but only this variant sets enemyMoney, so
            // it ends through Complete and not Success.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void FinalSelectEasyComplete()
        {
            eventComplete(-1);
        }
        private static void FinalSelectEasyMiss()
        {
            eventMiss();
        }
        private static double FinalSelectEasySpawnTime()
        {
            return Setting.spawnTime(6f, 4f);
        }


        //「黄金郷の勇者」
        private static int ElDoradoHeroesCondition(int num)
        {
            // Same gate as FinalSelectCondition: rank exactly 3.
            if (eventConditionCheck(num) && MyGameData.mansion.mansionType == 3)
            {
                return 1;
            }
            return 0;
        }
        private static void ElDoradoHeroesSpawn()
        {
            // Two calls use first argument 0 and one uses 5. All are fixed at 99 and unnamed.
            TempData.SetHero(0, 99);
            TempData.SetHero(5, 99);
            TempData.SetHero(0, 99);
        }
        private static void ElDoradoHeroesSuccess()
        {
            eventCountUp();
        }
        private static void ElDoradoHeroesMiss()
        {
            eventMiss();
        }
        private static double ElDoradoHeroesSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }


        //「黄金郷の守護者」
        private static void ElDoradoGuardsSpawn()
        {
            // Both entries use fixed values, and no money is set, so ElDoradoGuardsSuccess ends
            // the quest through eventCountUp.
            TempData.SetHero(7, 99, "ハザマ");
            TempData.SetHero(6, 99, "ヒノコ");
        }
        private static void ElDoradoGuardsSuccess()
        {
            eventCountUp();
        }
        private static void ElDoradoGuardsMiss()
        {
            eventMiss();
        }
        private static double ElDoradoGuardsSpawnTime()
        {
            return Setting.spawnTime(3f, 3f);
        }


        //「王女の用心棒」
        private static void PrincessGuardsSpawn()
        {
            TempData.SetHero(3, 99, "キョウスケ");
            TempData.SetHero(2, 99, "ヒカル");
            TempData.SetHero(8, 99, "マドカ");

            // The three fixed entries are queued before money is read, matching the order in the
            // other spawns that set money.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void PrincessGuardsComplete()
        {
            eventComplete(-1);
        }
        private static void PrincessGuardsMiss()
        {
            eventMiss();
        }
        private static double PrincessGuardsSpawnTime()
        {
            return Setting.spawnTime(3f, 3f);
        }

        private static int WitchFanClubCondition(int num)
        {
            if (eventConditionCheck(num))
            {
                if (MyGameData.maouData.EventFlag[61] == -1)
                {
                    // The order is reversed compared with the other gates. When flag 69 is -1, ||
                    // returns before IndexOf is evaluated. Otherwise quest 61 must sit at index
                    // Count - 2 or lower, so Count 4 allows index 2 but not index 3.
                    if (MyGameData.maouData.EventFlag[69] == -1 || MyGameData.maouData.ClearedQuest.IndexOf(61) <= MyGameData.maouData.ClearedQuest.Count - 2)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }

        //「魔女っ子の守る会」
        private static void WitchFanClubSpawn()
        {
            TempData.SetHero(4, 99, "守る会の先鋒");
            // These four entries draw from 80 + Next(20), the widest offset in this file, while
            // the first and fourth entries are fixed at 99.
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "守る会の１番");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "守る会の２番");
            TempData.SetHero(10, 99, "魔女っ子リエ");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "守る会の３番");
            TempData.SetHero(1, 80 + Setting.rand.Next(20), "守る会の４番");
        }
        private static void WitchFanClubSuccess()
        {
            eventCountUp();
        }
        private static void WitchFanClubMiss()
        {
            eventMiss();
        }
        private static double WitchFanClubSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }




        //「伏龍王の影と縛り」
        private static void HiddenDragonSpawn()
        {
            // All five entries share first argument 9 and use fixed values with no random offset.
            TempData.SetHero(9, 95, "ドラゴン拳");
            TempData.SetHero(9, 88, "スネーク拳");
            TempData.SetHero(9, 95, "タイガー拳");
            TempData.SetHero(9, 80, "クレーン拳");
            TempData.SetHero(9, 99, "レオパルド拳");
        }
        private static void HiddenDragonSuccess()
        {
            eventCountUp();
        }
        private static void HiddenDragonMiss()
        {
            eventMiss();
        }
        private static double HiddenDragonSpawnTime()
        {
            return Setting.spawnTime(3f, 3f);
        }



        //「麗しの牢獄」

        private static void BeautifulPrisonSpawn()
        {
            // A single fixed entry, with money set so that BeautifulPrisonComplete ends the quest
            // through eventComplete.
            TempData.SetHero(14, 99, "ルクレツィア");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void BeautifulPrisonComplete()
        {
            eventComplete(-1);
        }
        private static void BeautifulPrisonMiss()
        {
            eventMiss();
        }
        private static double BeautifulPrisonSpawnTime()
        {
            return Setting.spawnTime(3f, 3f);
        }




        //「第一兵団の進撃」
        private static int FirstLegionCondition(int num)
        {
            // Like SeaDragonMarchCondition and BeyondTempleCondition, this returns a constant 0
            // and never reads num.
            return 0;
        }
        private static void FirstLegionSpawn()
        {
            TempData.SetHero(1, 35, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void FirstLegionComplete()
        {
            eventComplete(-1);
        }
        private static void FirstLegionMiss()
        {
            eventMiss();
        }
        private static double FirstLegionSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }


        //終=
        private static int ElopingPairCondition(int num)
        {
            // Requires flag 26 to be -1 and mansionType to be exactly 3, with no ClearedQuest
            // check.
            if (eventConditionCheck(num) && MyGameData.maouData.EventFlag[26] == -1)
            {
                if (MyGameData.mansion.mansionType == 3)
                {
                    return 1;
                }
            }
            return 0;
        }
        private static void ElopingPairSpawn()
        {
            TempData.SetHero(14, 75, "エリーゼ");
            TempData.SetHero(13, 75, "シャオロン");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void ElopingPairComplete()
        {
            eventComplete(-1);
        }
        private static void ElopingPairMiss()
        {
            // A miss with TempData.enemyDead at 0 goes to eventComplete(-1), the same call
            // ElopingPairComplete makes, and any other count goes to eventMiss. For example,
            // enemyDead 0 completes the quest and enemyDead 1 misses it.
            if (TempData.enemyDead == 0)
            {
                eventComplete(-1);
            }
            else
            {
                eventMiss();
            }
        }
        private static double ElopingPairSpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }

        //守る会の歌3
        private static int RichRockCondition(int num)
        {
            // mansionType is tested before eventConditionCheck here, so that check is skipped
            // whenever mansionType is below 3.
            if (MyGameData.mansion.mansionType >= 3 && eventConditionCheck(num) && MyGameData.maouData.EventFlag[53] == -1)
            {
                // Uses the same Count - 3 bound as HereticForestCondition, but the fallback flag
                // is 69 instead of 58.
                if (MyGameData.maouData.ClearedQuest.IndexOf(53) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[69] == -1)
                {
                    return 1;
                }
            }
            return 0;
        }

        //リッチロック終
        private static void RichRockSpawn()
        {
            // All four entries draw a Next(5) offset, and the third starts from base 50 instead of
            // 70.
            TempData.SetHero(3, 70 + Setting.rand.Next(5));
            TempData.SetHero(5, 70 + Setting.rand.Next(5));
            TempData.SetHero(8, 50 + Setting.rand.Next(5));
            TempData.SetHero(6, 70 + Setting.rand.Next(5));
        }
        private static void RichRockSuccess()
        {
            eventCountUp();
        }
        private static void RichRockMiss()
        {
            eventMiss();
        }

        private static double RichRockSpawnTime()
        {
            return Setting.spawnTime(1f, 2f);
        }



        //ロックナイツ終
        private static void RockKnightsSpawn()
        {
            TempData.SetHero(12, 50 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            TempData.SetHero(7, 70 + Setting.rand.Next(5));
            TempData.SetHero(4, 70 + Setting.rand.Next(5));
            // The last entry draws Next(15), a wider range than the Next(5) entries before it.
            TempData.SetHero(11, 40 + Setting.rand.Next(15));
        }
        private static void RockKnightsSuccess()
        {
            eventCountUp();
        }
        private static void RockKnightsMiss()
        {
            eventMiss();
        }

        private static double RockKnightsSpawnTime()
        {
            return Setting.spawnTime(3f, 6f);
        }

        //サバーのハンター終
        private static void SaberHuntersSpawn()
        {
            // The entries with first argument 13 step through bases 20, 40 and 60, interleaved
            // with two entries drawn from 60 + Next(10).
            TempData.SetHero(13, 20 + Setting.rand.Next(5));
            TempData.SetHero(9, 60 + Setting.rand.Next(10));
            TempData.SetHero(13, 40 + Setting.rand.Next(5));
            TempData.SetHero(9, 60 + Setting.rand.Next(10));
            TempData.SetHero(13, 60 + Setting.rand.Next(5));
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void SaberHuntersComplete()
        {
            eventComplete(-1);
        }
        private static void SaberHuntersMiss()
        {
            eventMiss();
        }

        private static double SaberHuntersSpawnTime()
        {
            return Setting.spawnTime(7f, 4f);
        }

        //絶望の百合終
        private static int DespairLilyCondition(int num)
        {
            if (eventConditionCheck(num))
            {
                if (MyGameData.maouData.EventFlag[54] == -1)
                {
                    if (MyGameData.mansion.mansionType >= 3)
                    {
                        // Makes the same test as RichRockCondition, but nested, with
                        // eventConditionCheck evaluated first and mansionType only after flag 54.
                        if (MyGameData.maouData.ClearedQuest.IndexOf(54) <= MyGameData.maouData.ClearedQuest.Count - 3 || MyGameData.maouData.EventFlag[69] == -1)
                        {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
        private static void DespairLilySpawn()
        {
            // A single fixed entry, with money set so that DespairLilyComplete ends the quest
            // through eventComplete.
            TempData.SetHero(20, 99, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        private static void DespairLilyComplete()
        {
            eventComplete(-1);
        }
        private static void DespairLilyMiss()
        {
            eventMiss();
        }
        private static double DespairLilySpawnTime()
        {
            return Setting.spawnTime(1f, 1f);
        }
        #endregion
    }
}
