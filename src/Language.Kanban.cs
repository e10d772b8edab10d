/*
 * Builds the hundred-slot quest board table and holds the shared callbacks that move a quest from
 * one party to the next. InitKanban fills kanbanEvent, whose index is the same quest number used
 * by MaouData.EventFlag and mansion.kanbanTarget, and wires each party to a member picker, a win
 * handler, a loss handler and a spawn-time function. A win over a party that is not the quest's
 * last calls eventCountUp, which advances EventFlag for the active target. A win over the last
 * party ends in eventComplete, which records the clear, releases rewards and re-runs
 * CheckEventCanPlay. A loss calls eventMiss, which rewinds progress for every quest except the
 * tutorial quest, and most posting conditions also require eventConditionCheck, which blocks new
 * quests until the tutorial has ended.
 */
using System;
using System.Collections.Generic;

namespace Maison
{
    /// <summary>
    /// 看板（街の依頼）の表と共通処理
    /// </summary>
    public static partial class Language
    {
        #region 依頼の共通処理

        /// <summary>
        /// 依頼の途中の戦いに勝った。次の部隊へ進む（報酬はなし）
        /// </summary>
        static void eventCountUp()
        {
            // Reads kanbanTarget as the active quest and adds one to its EventFlag. eventMiss
            // compares this value with Partys.Count - 1, so the code treats it as the index of the
            // party that comes next. In this table it is used only as AfterWin for parties that
            // are not a quest's last. For example, in entry 26 a win against party 0 moves
            // EventFlag[26] from 0 to 1, so "謎の二人組" comes next.
            MyGameData.maouData.EventFlag[MyGameData.mansion.kanbanTarget]++;
        }

        /// <summary>
        /// 依頼の最後の戦いに勝った。flagが-1なら達成済み、0なら最初の部隊からもう一度受けられる
        /// </summary>
        static void eventComplete(int flag)
        {
            // The target is copied first because kanbanTarget may be reset to 0 further down.
            // Every later step must still refer to the quest that has just been finished.
            int target = MyGameData.mansion.kanbanTarget;
            KanbanEvent kanban = kanbanEvent[target];

            // Writing the flag replaces the party index. A value of -1 marks the quest done, and 0
            // rewinds it to the first party so it can be taken again. kanban0_3 uses 0 for the
            // everyday raid.
            MyGameData.maouData.EventFlag[target] = flag;
            // The quest is added on every completion, whatever the flag, so a quest finished with
            // 0 is recorded here as well.
            MyGameData.maouData.ClearedQuest.Add(target);

            // 報酬の家具と魔物はMaouData.Clearで封印されているので、ここで解く
            if (kanban.GetKagu >= 0 && MyGameData.maouData.CannotBuyFurniture.Remove(kanban.GetKagu))
            {
                // A negative GetKagu means no furniture reward. Remove returns true only while the
                // id is still locked, so the message is queued on the first unlock and skipped
                // when the id was already released. The stored value is an id, not an index:
                // TempData.furnitureDict turns it into a furniture index before the Name replaces
                // "#". Entry 2, for example, releases id 1702.
                EventControl.AddScreen(EnemyGetKagu.Replace("#", furniture[TempData.furnitureDict[kanban.GetKagu]].Name), 99);
            }
            if (kanban.GetMonster >= 0 && MyGameData.maouData.CannotSpawn.Remove(kanban.GetMonster))
            {
                // This follows the same pattern for monsters: a negative GetMonster means no
                // reward, and the message appears only if the type was still in CannotSpawn. Entry
                // 80 releases monster type 3 this way, and its name comes from MonsterTypeName.
                EventControl.AddScreen(EnemyGetMonster.Replace("#", MonsterTypeName[kanban.GetMonster]), 99);
            }
            if (kanban.BossType >= 0)
            {
                // BossType selects a floor-boss slot; entries 2, 3, 58 and 98 use slots 0 to 3.
                // The flag is written before the re-check at the end, and kanban2_condition and
                // kanban3_condition read BossKilled. Once it is set, any condition evaluated
                // afterwards stops offering that boss quest.
                MyGameData.maouData.BossKilled[kanban.BossType] = true;
                EventControl.AddScreen(EnemyBossKilled, 99);
            }

            // チュートリアルの依頼を終えたらチュートリアルも終わり
            if (target == 1)
            {
                // Setting StartTutorial to -1 is what lets eventConditionCheck pass for other
                // quests. It also makes kanban1_condition return -1 from then on. It must happen
                // before CheckEventCanPlay below so the newly opened quests are seen in the same
                // re-check.
                MyGameData.maouData.StartTutorial = -1;
            }

            // 終わった依頼には部隊がないので、いつもの襲撃に戻す
            if (flag < 0)
            {
                // Only a finished quest, meaning a negative flag, drops back to target 0, the
                // everyday raid, which has no end state of its own. With flag 0, kanbanTarget
                // stays on the same quest, whose EventFlag was rewound above.
                MyGameData.mansion.kanbanTarget = 0;
            }

            // Runs last, after every piece of state above has been written. Each call in this
            // document passes true.
            MyGameData.maouData.CheckEventCanPlay(true);
        }

        /// <summary>
        /// 依頼の部隊に逃げられた。依頼は最初の部隊からやり直し
        /// </summary>
        static void eventMiss()
        {
            // Read once. Quest 1 is handled apart from every other target, including target 0,
            // which goes through the reset branch.
            int target = MyGameData.mansion.kanbanTarget;

            // For quest 1, EventFlag is left untouched, so the same party is fought again. The
            // queued message depends on whether that party is the last one: quest 1 has two
            // parties, so EventFlag[1] equal to 1 means the captain's party got away, and 0 means
            // the first party did.
            if (target == 1)
            {
                // チュートリアルの依頼は進み具合をそのままにして、もう一度戦わせる
                if (MyGameData.maouData.EventFlag[1] == kanbanEvent[1].Partys.Count - 1)
                {
                    EventControl.AddScreen(Mes_tutorialQuestBossMiss, 99);
                }
                else
                {
                    EventControl.AddScreen(Mes_tutorialQuestMiss, 99);
                }
            }
            else
            {
                // Every other quest rewinds to its first party. For target 0 this undoes the hero
                // stage: the yusha party's AfterLose is eventMiss, so losing that fight sets
                // EventFlag[0] from 1 back to 0 and ordinary adventurers come next.
                MyGameData.maouData.EventFlag[target] = 0;
            }

            // 増築直後の勇者に逃げられても、新しい屋敷の依頼は張り出す
            MyGameData.maouData.CheckEventCanPlay(true);
        }

        /// <summary>
        /// どの依頼にも共通の出現条件。チュートリアル中は新しい依頼は張り出されない
        /// </summary>
        static bool eventConditionCheck(int num)
        {
            // The num argument is ignored. The result depends only on StartTutorial, which
            // eventComplete sets to -1 when quest 1 is cleared.
            return MyGameData.maouData.StartTutorial == -1;
        }

        #endregion

        #region 看板の表

        /// <summary>
        /// Fills only the board-level fields. Partys, MainQuest, BossType, GetKagu, GetMonster and
        /// CanSpawn are set by the caller afterwards where an entry needs them. The conditions
        /// passed in take an int and, among those shown here, return -1, 0 or 1.
        /// </summary>
        static KanbanEvent newKanban(string name, string description, int difficulty, int money, Func<int, int> condition)
        {
            KanbanEvent kanban = new KanbanEvent();
            kanban.Name = name;
            kanban.Description = description;
            kanban.Difficulty = difficulty;
            kanban.GetMoney = money;
            kanban.Condition = condition;
            return kanban;
        }

        /// <summary>
        /// Maps the four callbacks onto SelectMember, AfterWin, AfterLose and SpawnTime in that
        /// order, so argument order matters when adding a party. Bgm and PreFight are not touched
        /// here; InitKanban assigns them afterwards.
        /// </summary>
        static EnemyParty newParty(string name, Action spawn, Action win, Action lose, Func<double> time)
        {
            EnemyParty party = new EnemyParty();
            party.Name = name;
            party.SelectMember = spawn;
            party.AfterWin = win;
            party.AfterLose = lose;
            party.SpawnTime = time;
            return party;
        }

        /// <summary>
        /// 看板の依頼を100件作る。添字が依頼番号（EventFlag、kanbanTargetと同じ）
        /// </summary>
        static void InitKanban()
        {
            // The array size fixes the valid quest numbers at 0 to 99. Every slot from 1 upward
            // must hold an entry before the music loop at the end, because that loop reads each
            // one.
            kanbanEvent = new KanbanEvent[100];

            // 0 いつもの襲撃。部隊1は増築直後の勇者（EventFlag[0]=1、SpawnControl）
            // Conditionは呼ばれない（CheckEventCanPlayは1から）
            kanbanEvent[0] = newKanban("いつもの襲撃", "屋敷の噂を聞いた冒険者たちが、いつものようにやって来る。", 0, 3000, null);
            // 勝っても負けてもいつもの襲撃は続くので、部隊0の勝敗は何もしない。出現までの時間は既定のまま
            EnemyParty bouken = new EnemyParty();
            bouken.Name = "冒険者たち";
            bouken.SelectMember = kanban0_1;
            kanbanEvent[0].Partys.Add(bouken);
            EnemyParty yusha = new EnemyParty();
            yusha.Name = "勇者";
            yusha.SelectMember = kanban0_2;
            yusha.AfterWin = kanban0_3;
            yusha.AfterLose = eventMiss;
            // The hero's Boss music is set by hand because the closing music loop starts at index
            // 1 and never visits entry 0.
            yusha.Bgm = BGMType.Boss;
            kanbanEvent[0].Partys.Add(yusha);

            // Quest 1 is the one eventComplete and eventMiss single out by number. Its condition
            // and handlers differ from the others, so moving it to another index would break those
            // checks.
            kanbanEvent[1] = newKanban("はじめての依頼", "見習い冒険者たちが腕試しに来る。追い返して屋敷を守ろう。", 0, 500, kanban1_condition);
            kanbanEvent[1].MainQuest = true;
            kanbanEvent[1].Partys.Add(newParty("見習い冒険者たち", kanban1_1, eventCountUp, eventMiss, kanban1_time));
            // Two parties: winning against the first moves EventFlag[1] to 1, and kanban1_3
            // finishes the quest with -1 after the second.
            kanbanEvent[1].Partys.Add(newParty("見習い隊長", kanban1_2, kanban1_3, eventMiss, kanban1_time));

            kanbanEvent[2] = newKanban("山賊の親分", "屋敷を奪おうと山賊の一味が攻めてくる。親分を倒せば屋敷を増築できる。", 1, 2000, kanban2_condition);
            kanbanEvent[2].MainQuest = true;
            kanbanEvent[2].BossType = 0;
            // This is a furniture id, not a list index; eventComplete looks it up through
            // TempData.furnitureDict when the quest is cleared.
            kanbanEvent[2].GetKagu = 1702;
            kanbanEvent[2].Partys.Add(newParty("山賊の子分たち", kanban2_spawn1, eventCountUp, eventMiss, kanban2_time));
            // questComplete passes -1, so this quest cannot be taken again and the board returns
            // to target 0 afterwards.
            kanbanEvent[2].Partys.Add(newParty("山賊の親分", kanban2_spawn2, questComplete, eventMiss, kanban2_time));

            kanbanEvent[3] = newKanban("騎士団の遠征", "王国の騎士団が魔王討伐にやって来る。騎士団長を倒せば屋敷を増築できる。", 3, 6000, kanban3_condition);
            kanbanEvent[3].MainQuest = true;
            kanbanEvent[3].BossType = 1;
            kanbanEvent[3].Partys.Add(newParty("騎士団の斥候", kanban3_spawn1, eventCountUp, eventMiss, kanban3_timeA));
            kanbanEvent[3].Partys.Add(newParty("騎士団長", kanban3_spawn2, questComplete, eventMiss, kanban3_timeA));

            // openFromType1 is shared by entries 26, 30, 43, 44 and 52, so all of them become
            // eligible together as soon as the mansion type reaches 1.
            kanbanEvent[26] = newKanban("謎の依頼", "誰が何人来るのかわからない、あやしい依頼。", 3, 5000, openFromType1);
            kanbanEvent[26].Partys.Add(newParty("謎の一行", kanban26_spawn1, eventCountUp, eventMiss, kanban26_timeA));
            kanbanEvent[26].Partys.Add(newParty("謎の二人組", kanban26_spawn2, eventCountUp, eventMiss, kanban26_timeA));
            kanbanEvent[26].Partys.Add(newParty("謎の剣士", kanban26_spawn3, questComplete, eventMiss, kanban26_timeA));

            kanbanEvent[30] = newKanban("海竜信者の偵察", "海竜をあがめる信者たちが屋敷の様子を探りに来る。", 2, 4000, openFromType1);
            kanbanEvent[30].Partys.Add(newParty("海竜の信者", kanban30_spawn, questComplete, eventMiss, kanban30_time));

            kanbanEvent[43] = newKanban("異端審問官", "異端を探す審問官が屋敷に目をつけた。", 3, 5000, openFromType1);
            kanbanEvent[43].Partys.Add(newParty("異端審問官", kanban43_spawn, questComplete, eventMiss, kanban43_time));

            kanbanEvent[44] = newKanban("熊殺し", "熊殺しと呼ばれる武闘家が、腕試しに屋敷へ来る。", 3, 5000, openFromType1);
            kanbanEvent[44].Partys.Add(newParty("熊殺しのボンゴレ", kanban44_spawn, questComplete, eventMiss, kanban44_time));

            kanbanEvent[49] = newKanban("屍術師の影", "死者をあやつる屍術師たちが、屋敷の近くに現れた。", 4, 8000, kanban49_condition);
            kanbanEvent[49].MainQuest = true;
            kanbanEvent[49].Partys.Add(newParty("屍術師の弟子たち", kanban49_spawn1, eventCountUp, eventMiss, kanban49_time));
            kanbanEvent[49].Partys.Add(newParty("屍術師ソナタ", kanban49_spawn2, questComplete, eventMiss, kanban49_time));

            // 2～51の残りは張り出されない依頼
            for (int i = 2; i < 52; i++)
            {
                // Only null slots are replaced, which keeps the entries assigned above. Each
                // placeholder has no parties and uses kanbanClosedCondition, which always returns
                // 0. This loop guarantees the 2–51 range is non-null for the music loop.
                if (kanbanEvent[i] == null)
                {
                    kanbanEvent[i] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, kanbanClosedCondition);
                }
            }

            kanbanEvent[52] = newKanban("詐欺師一味", "口のうまい詐欺師の一味が、屋敷の金を狙ってくる。", 4, 7000, openFromType1);
            // Entry 52 also uses openFromType1, so it opens at the same moment as 26, 30, 43 and
            // 44 rather than later.
            kanbanEvent[52].Partys.Add(newParty("オレオレ一味", ScamGangSpawn, ScamGangSuccess, ScamGangMiss, ScamGangSpawnTime));
            kanbanEvent[52].Partys.Add(newParty("魔喰の波", DemonEaterWaveSpawn, DemonEaterWaveSuccess, DemonEaterWaveMiss, DemonEaterWaveSpawnTime));
            kanbanEvent[52].Partys.Add(newParty("鬼千代一家", OnichiyoFamilySpawn, OnichiyoFamilyComplete, OnichiyoFamilyMiss, OnichiyoFamilySpawnTime));

            kanbanEvent[53] = newKanban("異端が潜む森", "森に潜む異端の者たちが、禁書を守って屋敷に攻めてくる。", 5, 10000, HereticForestCondition);
            kanbanEvent[53].Partys.Add(newParty("異端が潜む森", HereticForestSpawn, HereticForestSuccess, HereticForestMiss, HereticForestSpawnTime));
            kanbanEvent[53].Partys.Add(newParty("禁書の守護者達", BookGuardiansSpawn, BookGuardiansSuccess, BookGuardiansMiss, BookGuardiansSpawnTime));
            kanbanEvent[53].Partys.Add(newParty("異端の神殿", HereticTempleSpawn, HereticTempleComplete, HereticTempleMiss, HereticTempleSpawnTime));

            kanbanEvent[54] = newKanban("熊殺し、再び", "あの熊殺しが、さらに強くなって戻ってきた。", 6, 12000, BearSlayerAgainCondition);
            kanbanEvent[54].Partys.Add(newParty("熊殺しのボンゴレ", BearSlayerAgainSpawn, BearSlayerAgainComplete, BearSlayerAgainMiss, BearSlayerAgainSpawnTime));

            kanbanEvent[55] = newKanban("海竜の祭壇", "海竜の信者たちが、屋敷で召還の儀式を始めようとしている。", 5, 12000, SeaDragonAltarCondition);
            kanbanEvent[55].Partys.Add(newParty("海竜の祭壇", SeaDragonAltarSpawn, SeaDragonAltarSuccess, SeaDragonAltarMiss, SeaDragonAltarSpawnTime));
            kanbanEvent[55].Partys.Add(newParty("召還の儀式", SummoningRiteSpawn, SummoningRiteSuccess, SummoningRiteMiss, SummoningRiteSpawnTime));
            kanbanEvent[55].Partys.Add(newParty("海竜の神殿", SeaDragonTempleSpawn, SeaDragonTempleComplete, SeaDragonTempleMiss, SeaDragonTempleSpawnTime));

            kanbanEvent[56] = newKanban("海竜の行進", "海竜の信者たちの行進。", 5, 10000, SeaDragonMarchCondition);
            kanbanEvent[56].Partys.Add(newParty("海竜の行進", SeaDragonMarchSpawn, SeaDragonMarchComplete, SeaDragonMarchMiss, SeaDragonMarchSpawnTime));

            kanbanEvent[57] = newKanban("海竜の神殿、其の先", "海竜の神殿の、さらに奥から来る者たち。", 6, 12000, BeyondTempleCondition);
            kanbanEvent[57].Partys.Add(newParty("海竜の神殿、其の先", BeyondTempleSpawn, BeyondTempleComplete, BeyondTempleMiss, BeyondTempleSpawnTime));

            kanbanEvent[58] = newKanban("死せる勇者の襲撃", "屍術師によみがえらされた勇者たちが攻めてくる。王女リリィを倒せば屋敷を増築できる。", 6, 20000, DeadHeroRaidCondition);
            kanbanEvent[58].MainQuest = true;
            kanbanEvent[58].BossType = 2;
            kanbanEvent[58].Partys.Add(newParty("死せる勇者たち", DeadHeroesSpawn, DeadHeroesSuccess, DeadHeroesMiss, DeadHeroesSpawnTime));
            kanbanEvent[58].Partys.Add(newParty("屍術師と侍女", NecromancerMaidSpawn, NecromancerMaidSuccess, NecromancerMaidMiss, NecromancerMaidSpawnTime));
            kanbanEvent[58].Partys.Add(newParty("王女リリィ", PrincessLilySpawn, PrincessLilyComplete, PrincessLilyMiss, PrincessLilySpawnTime));

            kanbanEvent[59] = newKanban("エキストラチャレンジ", "次々とやって来る冒険者たちを迎え撃つ。何度でも受けられる。", 5, 6000, ExtraChallengeCondition);
            kanbanEvent[59].Partys.Add(newParty("エキストラチャレンジ１", ExtraChallenge1Spawn, ExtraChallenge1Success, ExtraChallenge1Miss, ExtraChallenge1SpawnTime));
            kanbanEvent[59].Partys.Add(newParty("エキストラチャレンジ２", ExtraChallenge2Spawn, ExtraChallenge2Complete, ExtraChallenge2Miss, ExtraChallenge2SpawnTime));

            kanbanEvent[60] = newKanban("終のセレクトチャレンジ", "最強の者たちが集まる最後の挑戦。", 7, 30000, FinalSelectCondition);
            kanbanEvent[60].Partys.Add(newParty("終のセレクトチャレンジ", FinalSelectSpawn, FinalSelectSuccess, FinalSelectMiss, FinalSelectSpawnTime));
            kanbanEvent[60].Partys.Add(newParty("王の凱旋", KingsTriumphSpawn, KingsTriumphSuccess, KingsTriumphMiss, KingsTriumphSpawnTime));
            kanbanEvent[60].Partys.Add(newParty("終のセレクトチャレンジ（激甘）", FinalSelectEasySpawn, FinalSelectEasyComplete, FinalSelectEasyMiss, FinalSelectEasySpawnTime));

            kanbanEvent[61] = newKanban("黄金郷の勇者", "黄金郷から来た勇者と、その守護者たち。", 7, 30000, ElDoradoHeroesCondition);
            kanbanEvent[61].Partys.Add(newParty("黄金郷の勇者", ElDoradoHeroesSpawn, ElDoradoHeroesSuccess, ElDoradoHeroesMiss, ElDoradoHeroesSpawnTime));
            kanbanEvent[61].Partys.Add(newParty("黄金郷の守護者", ElDoradoGuardsSpawn, ElDoradoGuardsSuccess, ElDoradoGuardsMiss, ElDoradoGuardsSpawnTime));
            kanbanEvent[61].Partys.Add(newParty("王女の用心棒", PrincessGuardsSpawn, PrincessGuardsComplete, PrincessGuardsMiss, PrincessGuardsSpawnTime));

            kanbanEvent[62] = newKanban("魔女っ子の守る会", "魔女っ子を守る会の面々が、屋敷に乗り込んでくる。", 7, 30000, WitchFanClubCondition);
            kanbanEvent[62].Partys.Add(newParty("魔女っ子の守る会", WitchFanClubSpawn, WitchFanClubSuccess, WitchFanClubMiss, WitchFanClubSpawnTime));
            kanbanEvent[62].Partys.Add(newParty("伏龍王の影と縛り", HiddenDragonSpawn, HiddenDragonSuccess, HiddenDragonMiss, HiddenDragonSpawnTime));
            kanbanEvent[62].Partys.Add(newParty("麗しの牢獄", BeautifulPrisonSpawn, BeautifulPrisonComplete, BeautifulPrisonMiss, BeautifulPrisonSpawnTime));

            kanbanEvent[63] = newKanban("第一兵団の進撃", "王国の第一兵団が進撃してくる。", 6, 15000, FirstLegionCondition);
            kanbanEvent[63].Partys.Add(newParty("第一兵団", FirstLegionSpawn, FirstLegionComplete, FirstLegionMiss, FirstLegionSpawnTime));

            kanbanEvent[64] = newKanban("駆け落ちの二人", "駆け落ちした二人が、魔王の部屋を目指してやって来る。", 5, 15000, ElopingPairCondition);
            kanbanEvent[64].Partys.Add(newParty("エリーゼとシャオロン", ElopingPairSpawn, ElopingPairComplete, ElopingPairMiss, ElopingPairSpawnTime));

            kanbanEvent[65] = newKanban("リッチロック", "腕利きのロックナイツとハンターたちが押し寄せる。", 7, 30000, RichRockCondition);
            kanbanEvent[65].Partys.Add(newParty("リッチロック", RichRockSpawn, RichRockSuccess, RichRockMiss, RichRockSpawnTime));
            kanbanEvent[65].Partys.Add(newParty("ロックナイツ", RockKnightsSpawn, RockKnightsSuccess, RockKnightsMiss, RockKnightsSpawnTime));
            kanbanEvent[65].Partys.Add(newParty("サバーのハンター", SaberHuntersSpawn, SaberHuntersComplete, SaberHuntersMiss, SaberHuntersSpawnTime));

            kanbanEvent[66] = newKanban("絶望の百合", "最強の者たちが、最後の戦いを挑んでくる。", 7, 30000, DespairLilyCondition);
            kanbanEvent[66].Partys.Add(newParty("絶望の百合", DespairLilySpawn, DespairLilyComplete, DespairLilyMiss, DespairLilySpawnTime));

            kanbanEvent[67] = newKanban("ドン＝釜飯一家", "夜になると、ドン＝釜飯の一家がやって来る。", 7, 25000, DonGangCondition);
            // CanSpawn is a second hook beside Condition. Entries 67 and 99 are the only ones in
            // this table that set it.
            kanbanEvent[67].CanSpawn = DonGangIsNight;
            kanbanEvent[67].Partys.Add(newParty("ドン＝釜飯一家", DonGangSpawn, DonGangSuccess, DonGangMiss, DonGangSpawnTime));
            kanbanEvent[67].Partys.Add(newParty("フルーツ娘", FruitGirlsSpawn, FruitGirlsSuccess, FruitGirlsMiss, FruitGirlsSpawnTime));
            kanbanEvent[67].Partys.Add(newParty("月影", TsukikageSpawn, TsukikageComplete, TsukikageMiss, TsukikageSpawnTime));

            kanbanEvent[68] = newKanban("天使の襲来", "雷とともに天使の軍勢が舞い降りる。", 7, 30000, AngelRaidCondition);
            kanbanEvent[68].Partys.Add(newParty("天使の軍勢", AngelRaidSpawn, AngelRaidComplete, AngelRaidMiss, AngelRaidSpawnTime));
            // PreFight is attached after newParty has built the party, and only to the first
            // party. Entries 68 and 99 are the only ones given a PreFight.
            kanbanEvent[68].Partys[0].PreFight = AngelRaidStart;

            kanbanEvent[69] = newKanban("地獄の特訓", "五回続けて押し寄せる軍勢をすべて退ける特訓。", 7, 40000, TrainingCondition);
            kanbanEvent[69].Partys.Add(newParty("特訓その一", TrainingWave1Spawn, TrainingWave1Success, TrainingWave1Miss, TrainingWave1SpawnTime));
            kanbanEvent[69].Partys.Add(newParty("特訓その二", TrainingWave2Spawn, TrainingWave2Success, TrainingWave2Miss, TrainingWave2SpawnTime));
            kanbanEvent[69].Partys.Add(newParty("特訓その三", TrainingWave3Spawn, TrainingWave3Success, TrainingWave3Miss, TrainingWave3SpawnTime));
            kanbanEvent[69].Partys.Add(newParty("特訓その四", TrainingWave4Spawn, TrainingWave4Success, TrainingWave4Miss, TrainingWave4SpawnTime));
            kanbanEvent[69].Partys.Add(newParty("特訓その五", TrainingWave5Spawn, TrainingWave5Complete, TrainingWave5Miss, TrainingWave5SpawnTime));

            kanbanEvent[70] = newKanban("神威とドレイク海賊団", "神威と、名高いドレイク船長の海賊団がやって来る。", 7, 30000, KamuiCondition);
            kanbanEvent[70].Partys.Add(newParty("神威", KamuiSpawn, KamuiSuccess, KamuiMiss, KamuiSpawnTime));
            kanbanEvent[70].Partys.Add(newParty("ドレイク海賊団", DrakePiratesSpawn, DrakePiratesComplete, DrakePiratesMiss, DrakePiratesSpawnTime));

            // Entries 71 to 77 share the placeholder name and description, but unlike the 2–51
            // fillers each has one party and its own condition.
            kanbanEvent[71] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused1Condition);
            kanbanEvent[71].Partys.Add(newParty("ボンゴレ", Unused1Spawn, Unused1Complete, Unused1Miss, Unused1SpawnTime));
            kanbanEvent[72] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused2Condition);
            kanbanEvent[72].Partys.Add(newParty("ボンゴレ", Unused2Spawn, Unused2Complete, Unused2Miss, Unused2SpawnTime));
            kanbanEvent[73] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused3Condition);
            kanbanEvent[73].Partys.Add(newParty("ボンゴレ", Unused3Spawn, Unused3Complete, Unused3Miss, Unused3SpawnTime));
            kanbanEvent[74] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused4Condition);
            kanbanEvent[74].Partys.Add(newParty("ボンゴレ", Unused4Spawn, Unused4Complete, Unused4Miss, Unused4SpawnTime));
            kanbanEvent[75] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused5Condition);
            kanbanEvent[75].Partys.Add(newParty("ボンゴレ", Unused5Spawn, Unused5Complete, Unused5Miss, Unused5SpawnTime));
            kanbanEvent[76] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused6Condition);
            kanbanEvent[76].Partys.Add(newParty("ボンゴレ", Unused6Spawn, Unused6Complete, Unused6Miss, Unused6SpawnTime));
            kanbanEvent[77] = newKanban("準備中の依頼", "まだ張り出されていない依頼。", 0, 0, Unused7Condition);
            kanbanEvent[77].Partys.Add(newParty("ボンゴレ", Unused7Spawn, Unused7Complete, Unused7Miss, Unused7SpawnTime));

            kanbanEvent[78] = newKanban("プラータ", "プラータがひとりでやって来る。", 5, 10000, PlataCondition);
            kanbanEvent[78].Partys.Add(newParty("プラータ", PlataSpawn, PlataComplete, PlataMiss, PlataSpawnTime));

            kanbanEvent[79] = newKanban("腕試しの冒険者", "腕に覚えのある冒険者たちが挑んでくる。何度でも受けられる。", 4, 5000, RandomPartyCondition);
            kanbanEvent[79].Partys.Add(newParty("腕試しの冒険者たち", RandomPartySpawn, RandomPartySuccess, RandomPartyMiss, RandomPartySpawnTime));
            kanbanEvent[79].Partys.Add(newParty("精鋭の冒険者", RandomEliteSpawn, RandomEliteComplete, RandomEliteMiss, RandomEliteSpawnTime));

            kanbanEvent[80] = newKanban("取根子の挑戦", "取根子が仲間を連れて屋敷にやって来る。", 2, 3000, TorinekoCondition);
            // On completion, monster type 3 is removed from CannotSpawn, and the message is shown
            // only if it was still blocked then.
            kanbanEvent[80].GetMonster = 3;
            kanbanEvent[80].Partys.Add(newParty("取根子", TorinekoSpawn, TorinekoComplete, TorinekoMiss, TorinekoSpawnTime));

            kanbanEvent[81] = newKanban("新米冒険者の修行", "新米の冒険者たちが修行にやって来る。", 1, 2000, RookieGroupCondition);
            kanbanEvent[81].Partys.Add(newParty("新米冒険者たち", RookieGroupSpawn, RookieGroupSuccess, RookieGroupMiss, RookieGroupSpawnTime));
            kanbanEvent[81].Partys.Add(newParty("三人組の冒険者", MixedTrioSpawn, MixedTrioSuccess, MixedTrioMiss, MixedTrioSpawnTime));
            kanbanEvent[81].Partys.Add(newParty("ひとりの旅人", LoneVisitorSpawn, LoneVisitorComplete, LoneVisitorMiss, LoneVisitorSpawnTime));

            kanbanEvent[82] = newKanban("ベテラン冒険者", "経験を積んだ冒険者たちがやって来る。", 3, 5000, VeteranPartyCondition);
            kanbanEvent[82].Partys.Add(newParty("ベテラン冒険者", VeteranPartySpawn, VeteranPartySuccess, VeteranPartyMiss, VeteranPartySpawnTime));
            kanbanEvent[82].Partys.Add(newParty("腕利きの一行", StrongPartySpawn, StrongPartySuccess, StrongPartyMiss, StrongPartySpawnTime));
            kanbanEvent[82].Partys.Add(newParty("マールとキッドと佐渡", NamedTrioSpawn, NamedTrioComplete, NamedTrioMiss, NamedTrioSpawnTime));

            kanbanEvent[83] = newKanban("侍たちの来訪", "魔法使いに続いて、侍たちと宗田一家がやって来る。", 5, 10000, HighMoodTrioCondition);
            kanbanEvent[83].Partys.Add(newParty("魔法使いたち", HighMoodTrioSpawn, HighMoodTrioSuccess, HighMoodTrioMiss, HighMoodTrioSpawnTime));
            kanbanEvent[83].Partys.Add(newParty("侍たち", kanban2_1, kanban2_2, kanban2_3, kanban3_time));
            kanbanEvent[83].Partys.Add(newParty("馬モウ", kanban3_1, kanban3_2, kanban3_3, kanban4_time));

            kanbanEvent[84] = newKanban("柳生クナイ", "くノ一が、ひとりで屋敷に忍び込んでくる。", 4, 8000, kanban4_condition);
            kanbanEvent[84].Partys.Add(newParty("柳生クナイ", kanban4_1, kanban4_2, kanban4_3, kanban5_time));

            kanbanEvent[85] = newKanban("朱ヴァリエ", "朱ヴァリエの大部隊と、C.T.R.地下支部の化物。", 6, 20000, kanban5_condition);
            kanbanEvent[85].Partys.Add(newParty("朱ヴァリエ", kanban5_1, kanban5_2, kanban5_3, kanban6_time));
            kanbanEvent[85].Partys.Add(newParty("C.T.R.地下支部", kanban6_1, kanban6_2, kanban6_3, kanban7_time));

            kanbanEvent[86] = newKanban("怪物の手掛かり", "怪物の手掛かりを追う者たちがやって来る。", 3, 6000, kanban7_condition);
            kanbanEvent[86].Partys.Add(newParty("怪物の手掛かり", kanban7_1, kanban7_2, kanban7_3, kanban8_time));

            kanbanEvent[87] = newKanban("天使悪魔の手掛かり", "天使と悪魔の手掛かりを追って、アジサイ工業が動き出す。", 6, 20000, kanban8_condition);
            kanbanEvent[87].Partys.Add(newParty("天使悪魔の手掛かり", kanban8_1, kanban8_2, kanban8_3, kanban9_time));
            kanbanEvent[87].Partys.Add(newParty("アジサイ工業の工場", kanban9_1, kanban9_2, kanban9_3, kanban10_time));

            kanbanEvent[88] = newKanban("ドクトルＫの研究所", "ドクトルＫと研究所の者たちが、次々とやって来る。", 6, 20000, kanban10_condition);
            kanbanEvent[88].Partys.Add(newParty("ドクトルＫ", kanban10_1, kanban10_2, kanban10_3, kanban11_time));
            kanbanEvent[88].Partys.Add(newParty("天使・悪魔害獣予想図", kanban11_1, kanban11_2, kanban11_3, kanban12_time));
            kanbanEvent[88].Partys.Add(newParty("神の像予想図", kanban12_1, kanban12_2, kanban12_3, kanban13_time));

            kanbanEvent[89] = newKanban("幽霊船", "破船の船乗りたちと幽霊船、そして教会の者たち。", 5, 12000, kanban13_condition);
            kanbanEvent[89].Partys.Add(newParty("破船の船乗り", kanban13_1, kanban13_2, kanban13_3, kanban14_time));
            kanbanEvent[89].Partys.Add(newParty("幽霊船", kanban14_1, kanban14_2, kanban14_3, kanban15_time));
            kanbanEvent[89].Partys.Add(newParty("教会からの依頼", kanban15_1, kanban15_2, kanban15_3, kanban16_time));

            kanbanEvent[90] = newKanban("合戦", "合戦帰りの者たちと、鍛冶屋、欲深い男がやって来る。", 6, 20000, kanban16_condition);
            kanbanEvent[90].Partys.Add(newParty("合戦からの依頼", kanban16_1, kanban16_2, kanban16_3, kanban17_time));
            kanbanEvent[90].Partys.Add(newParty("鍛冶屋からの依頼", kanban17_1, kanban17_2, kanban17_3, kanban18_time));
            kanbanEvent[90].Partys.Add(newParty("強欲報酬", kanban18_1, kanban18_2, kanban18_3, kanban19_time));

            kanbanEvent[91] = newKanban("この屋敷の秘密", "屋敷の秘密を探りに、トネリコがやって来る。", 1, 3000, kanban19_condition);
            kanbanEvent[91].Partys.Add(newParty("トネリコ", kanban19_1, kanban19_2, kanban19_3, kanban20_time));

            kanbanEvent[92] = newKanban("テルネコの素晴らしさ", "テルネコが屋敷にやって来る。", 2, 4000, kanban20_condition);
            kanbanEvent[92].Partys.Add(newParty("テルネコ", kanban20_1, kanban20_2, kanban20_3, kanban21_time));

            kanbanEvent[93] = newKanban("サイレントルネコ", "新製品を持って、コットルネがやって来る。", 3, 6000, kanban21_condition);
            kanbanEvent[93].Partys.Add(newParty("コットルネ", kanban21_1, kanban21_2, kanban21_3, kanban22_time));

            kanbanEvent[94] = newKanban("このイヌの魔物退治", "ネルトコがイヌたちを連れて魔物退治に来る。", 4, 8000, kanban22_condition);
            kanbanEvent[94].Partys.Add(newParty("ネルトコ", kanban22_1, kanban22_2, kanban22_3, kanban23_time));

            kanbanEvent[95] = newKanban("馬ウ貴族の魔物", "馬ウ貴族の魔物の話。", 3, 6000, kanban23_condition);
            kanbanEvent[95].Partys.Add(newParty("馬ウ貴族", kanban23_1, kanban23_2, kanban23_3, kanban24_time));

            kanbanEvent[96] = newKanban("オウジ様", "オウジ様を呼び出す。", 5, 10000, kanban24_condition);
            kanbanEvent[96].Partys.Add(newParty("オウジ様", kanban24_1, kanban24_2, kanban24_3, kanban25_time));

            kanbanEvent[97] = newKanban("トラネコ", "トラネコを呼び出す。", 3, 6000, kanban25_condition);
            kanbanEvent[97].Partys.Add(newParty("トラネコ", kanban25_1, kanban25_2, kanban25_3, kanban26_time));

            kanbanEvent[98] = newKanban("勇者天月", "伝説の勇者、天月がついに屋敷へ乗り込んでくる。", 7, 50000, kanban26_condition);
            kanbanEvent[98].MainQuest = true;
            // Slot 3 is the highest boss slot used here, so finishing entry 98 sets BossKilled[3].
            kanbanEvent[98].BossType = 3;
            kanbanEvent[98].Partys.Add(newParty("勇者天月", kanban26_1, kanban26_2, kanban26_3, kanban27_time));

            kanbanEvent[99] = newKanban("らいおん", "らいおんを呼び出す。何度でも受けられる。", 0, 1000, kanban27_condition);
            kanbanEvent[99].CanSpawn = kanban27_condition2;
            kanbanEvent[99].Partys.Add(newParty("らいおん", kanban27_1, kanban27_2, kanban27_3, kanban27_meirei));
            kanbanEvent[99].Partys[0].PreFight = kanban27_onyugui;

            // 何部隊も来る依頼の最後の部隊はボス曲、階のボスはボス曲
            for (int i = 1; i < kanbanEvent.Length; i++)
            {
                // Entries with a boss slot get Boss music on their last party even when it is the
                // only one. Other entries get QuestBoss only when they have two or more parties.
                // For example, entry 58 gives Partys[2] Boss music, entry 69 gives Partys[4]
                // QuestBoss, and single-party entry 44 is left as newParty built it.
                if (kanbanEvent[i].BossType >= 0)
                {
                    kanbanEvent[i].Partys[kanbanEvent[i].Partys.Count - 1].Bgm = BGMType.Boss;
                }
                else if (kanbanEvent[i].Partys.Count > 1)
                {
                    kanbanEvent[i].Partys[kanbanEvent[i].Partys.Count - 1].Bgm = BGMType.QuestBoss;
                }
            }
        }

        #endregion

        #region 0 いつもの襲撃

        /// <summary>
        /// いつもの冒険者たち。人数とレベルは屋敷の大きさで増える
        /// </summary>
        static void kanban0_1()
        {
            // 0～11は普通の冒険者（12以降は鉄の塊・忍者・ボス・勇者）
            List<int> kouho = new List<int>();
            // Only hero types 0 to 11 are candidates, and each is kept only when its Spawn()
            // reports true.
            for (int i = 0; i < 12; i++)
            {
                if (AgentDatas.HeroData[i].Spawn())
                {
                    kouho.Add(i);
                }
            }
            if (kouho.Count == 0)
            {
                // Type 0 is added as a fallback so the random draw below never picks from an empty
                // list.
                kouho.Add(0);
            }
            // 館タイプ0なら2～3人、タイプ3なら5～6人
            int num = 2 + MyGameData.mansion.mansionType + Setting.rand.Next(2);
            // The member count is 2 + mansionType + 0 or 1, so mansionType 2 gives 4 or 5 members.
            // Each member is drawn independently, so one type can appear several times.
            for (int m = 0; m < num; m++)
            {
                // レベルはTempData.enemyLevelから（CalkEnemySpawn）
                TempData.SetHero((byte)kouho[Setting.rand.Next(kouho.Count)], 0, true);
            }
        }
        /// <summary>
        /// 勇者加入（増築直後）
        /// </summary>
        static void kanban0_2()
        {
            // Uses the second-to-last HeroData entry at level 10, so the chosen type shifts if
            // HeroData changes length.
            TempData.SetHero((byte)(AgentDatas.HeroData.Length - 2), 10, true);
            // The reward comes from the active target; during the everyday raid that is entry 0,
            // giving 3000.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 勇者撃退。いつもの襲撃に戻る
        /// </summary>
        static void kanban0_3()
        {
            EventControl.AddScreen(EnemyYushaKilled, 99);
            // Flag 0 sets EventFlag[0] back to 0, so the next raid is ordinary adventurers again.
            // Because the flag is not negative, kanbanTarget is left as it is.
            eventComplete(0);
        }
        #endregion

        #region 1 チュートリアルの依頼

        /// <summary>
        /// チュートリアル中だけ張り出される
        /// </summary>
        static int kanban1_condition(int num)
        {
            // Returns -1 once the tutorial has ended and 0 while it runs. Unlike the other
            // conditions shown, it never returns 1.
            if (MyGameData.maouData.StartTutorial == -1)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// 見習い冒険者加入
        /// </summary>
        static void kanban1_1()
        {
            // Next(3) yields 0, 1 or 2, so both trainees are level 0 to 2.
            TempData.SetHero(0, Setting.rand.Next(3), "見習いのトム");
            TempData.SetHero(1, Setting.rand.Next(3), "見習いのジム");
        }
        /// <summary>
        /// 見習い隊長加入
        /// </summary>
        static void kanban1_2()
        {
            TempData.SetHero(0, Setting.rand.Next(3), "見習いのトム");
            // The captain is level 5 to 7, between the two trainees.
            TempData.SetHero(1, 5 + Setting.rand.Next(3), "見習い隊長ボブ");
            TempData.SetHero(1, Setting.rand.Next(3), "見習いのジム");
            // Only this last party sets enemyMoney, 500 for quest 1; kanban1_1 does not write it.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        /// <summary>
        /// 見習い隊長戦闘報酬
        /// </summary>
        static void kanban1_3()
        {
            // Flag -1 finishes quest 1. That also ends the tutorial and returns the board to
            // target 0.
            eventComplete(-1);
        }
        static double kanban1_time()
        {
            // Both tutorial parties share this one timing function.
            return Setting.spawnTime(2, 2);
        }

        #endregion

        #region 2,3 階のボス

        /// <summary>
        /// 山賊の親分加入条件。館タイプ0の間だけ
        /// </summary>
        static int kanban2_condition(int num)
        {
            // All three tests must pass: boss 0 not yet killed, mansion type exactly 0 and
            // tutorial over. After eventComplete sets BossKilled[0], this returns 0 even while the
            // mansion is still type 0.
            if (!MyGameData.maouData.BossKilled[0] && MyGameData.mansion.mansionType == 0 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 山賊の子分加入
        /// </summary>
        static void kanban2_spawn1()
        {
            // Each underling is level 5 to 9; "子分のサブ" and "子分のロク" reappear with the boss.
            TempData.SetHero(1, 5 + Setting.rand.Next(5), "子分のサブ");
            TempData.SetHero(4, 5 + Setting.rand.Next(5), "子分のロク");
            TempData.SetHero(1, 5 + Setting.rand.Next(5), "子分のハチ");
        }
        /// <summary>
        /// 山賊の親分加入
        /// </summary>
        static void kanban2_spawn2()
        {
            TempData.SetHero(1, 5 + Setting.rand.Next(5), "子分のサブ");
            // The boss is added at level 0 with a fixed name, second in the party order.
            TempData.SetHero(16, 0, "山賊の親分");
            TempData.SetHero(4, 5 + Setting.rand.Next(5), "子分のロク");
            // The 2000 reward is set only here, by the last party.
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban2_time()
        {
            return Setting.spawnTime(3, 4);
        }

        /// <summary>
        /// 騎士団長加入条件。館タイプ1の間だけ
        /// </summary>
        static int kanban3_condition(int num)
        {
            // This has the same shape as kanban2_condition, keyed to boss slot 1 and mansion type
            // 1. Both require an exact mansion type, so the two boss quests are never eligible at
            // the same time.
            if (!MyGameData.maouData.BossKilled[1] && MyGameData.mansion.mansionType == 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// 騎士団の斥候加入
        /// </summary>
        static void kanban3_spawn1()
        {
            // The scouts are level 10 to 14.
            TempData.SetHero(3, 10 + Setting.rand.Next(5), "斥候ルイ");
            TempData.SetHero(5, 10 + Setting.rand.Next(5), "斥候アンリ");
            TempData.SetHero(3, 10 + Setting.rand.Next(5), "斥候シャルル");
        }
        /// <summary>
        /// 騎士団長加入
        /// </summary>
        static void kanban3_spawn2()
        {
            TempData.SetHero(3, 10 + Setting.rand.Next(5), "騎士ロラン");
            TempData.SetHero(17, 0, "騎士団長");
            // The priest is level 5 to 9, lower than the knights' 10 to 14.
            TempData.SetHero(10, 5 + Setting.rand.Next(5), "従軍僧オリヴィエ");
            TempData.SetHero(3, 10 + Setting.rand.Next(5), "騎士ベルナール");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban3_timeA()
        {
            return Setting.spawnTime(3, 4);
        }

        #endregion

        #region 前提になる依頼（26,30,43,44,49）と52

        /// <summary>
        /// 謎の依頼・海竜信者の偵察・異端審問官・熊殺し・詐欺師一味の加入条件。屋敷を一度増築したら
        /// </summary>
        static int openFromType1(int num)
        {
            // Uses >= rather than ==, so these quests stay eligible at every larger mansion type.
            // Clearing one with questComplete does not close the others.
            if (MyGameData.mansion.mansionType >= 1 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 新しく書いた依頼の最後の部隊に勝った
        /// </summary>
        static void questComplete()
        {
            // This is the shared last-party win handler for many entries. It passes -1, so none of
            // them can be repeated through this path.
            eventComplete(-1);
        }

        static void kanban26_spawn1()
        {
            // Three members of type 13, each level 20 to 29, with no names given.
            TempData.SetHero(13, 20 + Setting.rand.Next(10));
            TempData.SetHero(13, 20 + Setting.rand.Next(10));
            TempData.SetHero(13, 20 + Setting.rand.Next(10));
        }
        static void kanban26_spawn2()
        {
            TempData.SetHero(14, 30 + Setting.rand.Next(10), "謎の少女");
            TempData.SetHero(13, 30 + Setting.rand.Next(10), "謎の少年");
        }
        static void kanban26_spawn3()
        {
            // The swordsman has a fixed level of 45. This third party is the only one of quest 26
            // that sets the 5000 reward.
            TempData.SetHero(9, 45, "謎の剣士");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban26_timeA()
        {
            // All three parties of quest 26 use this same timing.
            return Setting.spawnTime(2, 6);
        }

        static void kanban30_spawn()
        {
            // Levels are 20 to 29 for the first two members and 15 to 19 for the third.
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "信者ジゼル");
            TempData.SetHero(3, 20 + Setting.rand.Next(10), "信者アラン");
            TempData.SetHero(10, 15 + Setting.rand.Next(5), "信者カレン");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban30_time()
        {
            return Setting.spawnTime(4, 4);
        }

        static void kanban43_spawn()
        {
            TempData.SetHero(10, 25 + Setting.rand.Next(10), "審問官アン");
            TempData.SetHero(0, 30 + Setting.rand.Next(10), "敬虔なる良男");
            TempData.SetHero(10, 25 + Setting.rand.Next(10), "審問官メアリ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban43_time()
        {
            return Setting.spawnTime(4, 4);
        }

        static void kanban44_spawn()
        {
            // A single fighter at fixed level 50. As the quest's only party, it is both first and
            // last, so its win handler is questComplete.
            TempData.SetHero(9, 50, "ボンゴレ");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban44_time()
        {
            return Setting.spawnTime(1, 1);
        }

        /// <summary>
        /// 屍術師の影加入条件。死せる勇者の襲撃（58）の前提
        /// </summary>
        static int kanban49_condition(int num)
        {
            // Opens from mansion type 2 and stays open above it, one step later than
            // openFromType1.
            if (MyGameData.mansion.mansionType >= 2 && eventConditionCheck(num))
            {
                return 1;
            }
            return 0;
        }
        static void kanban49_spawn1()
        {
            // Escorts here are level 20 to 29.
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "死せるガボット");
            TempData.SetHero(10, 20 + Setting.rand.Next(10), "屍術師の弟子");
            TempData.SetHero(8, 20 + Setting.rand.Next(10), "死せるメヌエット");
        }
        static void kanban49_spawn2()
        {
            TempData.SetHero(8, 30 + Setting.rand.Next(10), "死せるガボット");
            // The necromancer has fixed level 50, while the escorts rise to 30 to 39. This last
            // party alone sets the 8000 reward.
            TempData.SetHero(10, 50, "屍術師ソナタ");
            TempData.SetHero(8, 30 + Setting.rand.Next(10), "死せるメヌエット");
            TempData.enemyMoney = kanbanEvent[MyGameData.mansion.kanbanTarget].GetMoney;
        }
        static double kanban49_time()
        {
            return Setting.spawnTime(3, 4);
        }

        /// <summary>
        /// 張り出されない依頼
        /// </summary>
        static int kanbanClosedCondition(int num)
        {
            // Always returns 0 whatever num is; every placeholder filled by the 2–51 loop uses it.
            return 0;
        }

        #endregion
    }
}
