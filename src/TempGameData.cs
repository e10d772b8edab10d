/*
 * Holds per-session state outside GameData: the enemy party and its money, the on-screen money
 * counter, rain and Kaminari, kouji and crane positions, furniture and monster tallies, and the
 * after-fight timer. The constructor runs ClearData, which reads Maison.MyGameData.mansion, so
 * that data must exist first. The Calk methods rebuild tallies from the current mansion's rooms
 * and go stale when rooms change. Each Update call eases viewMoney toward the real money, moves
 * rain and Kaminari, and advances the fight-result timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Maison;

namespace Maison
{
    public class TempGameData
    {
        private bool canSpawn;
        public bool CanSpawn
        {
            // Reading consumes the flag: after CanSpawn = true, the first read returns true and
            // clears it, so later reads return false until it is set again.
            get
            {
                if (canSpawn)
                {
                    canSpawn = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                canSpawn = value;
            }
        }

        /// <summary>
        /// SetHero appends to the list on Maison.TempData, not on this instance, and reads the new
        /// hero back as the last element.
        /// </summary>
        public List<Agent> enemys = new List<Agent>();
        public List<Agent> deadMonsters = new List<Agent>();
        public int gameSpeed;
        public int enemyLevel;
        public int enemyRandLevel;
        public int enemycount;
        public int enemySpawnCount;
        public int enemyDead;
        public int enemyMoney;
        public int enemyMoneyStart;
        /// <summary>
        /// The displayed money. Update moves it toward the real amount in steps, and ClearData
        /// zeroes it, so after a reset the counter climbs from 0.
        /// </summary>
        public int viewMoney;
        public string nowEvent;

        public bool sunset = false;
        public bool sunrise = false;

        public byte selType = 0;

        public int changeRoom = 0;

        /// <summary>
        /// Counts Update calls while the money counter moves, cycling 0 to 3, so the gain sound
        /// plays on every fourth call.
        /// </summary>
        private int tick = 0;

        public int[] furnitureTypeNum = new int[Setting.FurnitureShurui];
        public Dictionary<int, int> furnitureDict = new Dictionary<int, int>();
        /// <summary>
        /// Seven buckets indexed by Shuzoku, filled by CalkMonsterCount; MonsterNum is indexed by
        /// monster id instead.
        /// </summary>
        public int[] MonsterCount = new int[7];
        public int[] MonsterNum = new int[AgentDatas.MonsterData.Length];

        public int targetMansionType;

        public KoujiState koujiState = KoujiState.None;
        
        public float koujiPosY = -100;
        public float koujiVectorY = 0;
        public float cranePosY = -100;

        public float[] MonsterSpawnRate = new float[7];
        /// <summary>
        /// ClearData sets this to null, so the object made here never outlives construction.
        /// </summary>
        public EnemyParty enemyParty = new EnemyParty();

        //メンテナンス
        public List<Agent> sagyoin = new List<Agent>();

        //天候
        public float Kaminari;
        public List<Vector2> rains = new List<Vector2>();

        /// <summary>
        /// ClearData overwrites these with .25, .33 and .33, so these starting values never survive
        /// construction.
        /// </summary>
        public double KumoriRate = .5;
        public double AmeRate = .5;
        public double HareRate = .5;

        /// <summary>
        /// Paired by index with KumoFrom, 13 entries each; each pair shares its Y and differs only
        /// in X.
        /// </summary>
        public Vector2[] KumoTo = new Vector2[]{
            new Vector2(596, 57),
            new Vector2(1059, 87),
            new Vector2(212, 110),
            new Vector2(626, 157),
            new Vector2(921, 193),
            new Vector2(471, 220),
            new Vector2(21, 201),
            new Vector2(1217, 210),
            new Vector2(217, 287),
            new Vector2(741, 317),
            new Vector2(217, 287),
            new Vector2(1176, 341),
            new Vector2(295, 393),
        };

        public Vector2[] KumoFrom = new Vector2[]{
            new Vector2(-596, 57),
            new Vector2(1859, 87),
            new Vector2(-912, 110),
            new Vector2(2596, 157),
            new Vector2(1921, 193),
            new Vector2(-1371, 220),
            new Vector2(-921, 201),
            new Vector2(2817, 210),
            new Vector2(-817, 287),
            new Vector2(2341, 317),
            new Vector2(-2217, 287),
            new Vector2(3176, 341),
            new Vector2(-1295, 393),
        };

        //戦闘終了
        public bool canFight;
        public AfterFightState fightResult;
        public float afterFightTick;

        public int mouseUse = Setting.MouseUseDelay;

        public TempGameData()
        {
            ClearData();
        }

        public void ClearData()
        {
            canSpawn = false;
            tick = 0;
            selType = 0;
            gameSpeed = 0;
            enemycount = 0;
            enemySpawnCount = 0;
            enemyMoney = 0;
            enemyMoneyStart = 0;
            enemyDead = 0;
            viewMoney = 0;
            nowEvent = "";

            //room
            changeRoom = 0;

            enemys.Clear();
            deadMonsters.Clear();
            furnitureDict.Clear();


            // Both flags compare mansion.now with Setting.TimeHour times 6 and times 18, so a
            // state already past those points starts with sunrise or sunset set.
            if (Maison.MyGameData.mansion.now >= Setting.TimeHour * 6)
            {
                sunrise = true;
            }
            else
            {
                sunrise = false;
            }

            if (Maison.MyGameData.mansion.now >= Setting.TimeHour * 18)
            {
                sunset = true;
            }
            else
            {
                sunset = false;
            }

            for (int i = 0; i < Setting.FurnitureShurui; i++)
            {
                furnitureTypeNum[i] = Language.furnitureCountofType(i + 1);
            }

            // furnitureDict was cleared above, so a repeat ClearData avoids the exception
            // Dictionary.Add throws on an existing key; two furniture entries sharing an id would
            // still throw.
            for (int i = 0; i < Language.furniture.Length; i++)
            {
                furnitureDict.Add(Language.furniture[i].id, i);
            }

            for (int i = 0; i < 7; i++)
            {
                MonsterCount[i] = 0;
            }

            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterNum[i] = 0;
            }

            targetMansionType = 0;
            koujiState = KoujiState.None;
            koujiPosY = -100;
            koujiVectorY = 0;
            cranePosY = -100;

            sagyoin.Clear();

            enemyParty = null;

            CalkEnemySpawn();

            KumoriRate = .25;
            AmeRate = .33;
            HareRate = .33;

            Kaminari = 0;
            rains.Clear();

            fightResult = AfterFightState.None;
            afterFightTick = 0;
            canFight = false;

            
        }
        /// <summary>
        /// Each room with a non-empty families list adds its whole family to the bucket of the
        /// first member's Shuzoku. For example, a room of 3 whose first member has Shuzoku 2 adds 3
        /// to MonsterCount[2].
        /// </summary>
        public void CalkMonsterCount()
        {
            for (int i = 0; i < 7; i++)
            {
                MonsterCount[i] = 0;
            }

            // Only rooms 0 to Floor * MaxRoomPerFloor - 1 of the current mansion type are read.
            for (int i = 0; i < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor *
                Setting.MaxRoomPerFloor; i++)
            {
                if (Maison.MyGameData.mansion.rooms[i].families.Count > 0)
                {
                    MonsterCount[AgentDatas.MonsterData
                        [AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[i].families[0]).id].Shuzoku]
                        += Maison.MyGameData.mansion.rooms[i].families.Count;
                }
            }
        }

        /// <summary>
        /// Unlike CalkMonsterCount, this adds 1 per occupied room, keyed by the first member's id,
        /// whatever the family size; the same room of 3 adds 1.
        /// </summary>
        public void CalkMonsterNum()
        {
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterNum[i] = 0;
            }

            for (int i = 0; i < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor *
                Setting.MaxRoomPerFloor; i++)
            {
                if (Maison.MyGameData.mansion.rooms[i].families.Count > 0)
                {
                    MonsterNum[(int)AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[i].families[0]).id] ++ ;
                }
            }
        }

        /// <summary>
        /// Every entry starts at 1 and gains 1 for each matching furniture in any room.
        /// </summary>
        public void CalkMonsterSpawn()
        {
            for (int i = 0; i < 7; i++)
            {
                MonsterSpawnRate[i] = 1;
            }

            for (int i = 0; i < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor *
                Setting.MaxRoomPerFloor; i++)
            {
                for (int j = 0; j < Setting.FurnitureCanBuy; j++)
                {
                    // A code matches when its hundreds part is 16 and its last two digits are
                    // above 0. Those digits minus 1 pick the entry, so 1603 raises
                    // MonsterSpawnRate[2], and two of them make it 3.
                    if (Maison.MyGameData.mansion.rooms[i].furnitures[j] % 100 > 0 &&
                        (Maison.MyGameData.mansion.rooms[i].furnitures[j] / 100) == 16)
                    {
                        MonsterSpawnRate[(Maison.MyGameData.mansion.rooms[i].furnitures[j] % 100) - 1] ++;
                    }
                }
            }
        }

        /// <summary>
        /// kanbanStrong 1 and 2 add 10 and 20 to a base of mansionType * 20, and any other value
        /// adds 0; enemyRandLevel ignores kanbanStrong. With kanbanStrong 2 and mansionType 1,
        /// enemyLevel is 40 and enemyRandLevel is 7.
        /// </summary>
        public void CalkEnemySpawn()
        {
            switch (Maison.MyGameData.mansion.kanbanStrong)
            {
                case 1:
                    enemyLevel = 10 + Maison.MyGameData.mansion.mansionType * 20;
                    enemyRandLevel = 5 + Maison.MyGameData.mansion.mansionType * 2;
                    break;
                case 2:
                    enemyLevel = 20 + Maison.MyGameData.mansion.mansionType * 20;
                    enemyRandLevel = 5 + Maison.MyGameData.mansion.mansionType * 2;
                    break;
                default:
                    enemyLevel = 0 + Maison.MyGameData.mansion.mansionType * 20;
                    enemyRandLevel = 5 + Maison.MyGameData.mansion.mansionType * 2;
                    break;

            }
        }

        /// <summary>
        /// Works on Maison.TempData rather than this instance, and marks the hero in
        /// maouData.HeroSpawn.
        /// </summary>
        public void SetHero(byte heroid, int level)
        {
            Maison.TempData.enemys.Add(new HeroAgent(heroid, level, false));
            // The reward uses the level read back from the new agent. For example, moneyLine 100,
            // GetFightMoneyRate 10 and level 5 give 100 + 10 * 5 = 150.
            Maison.TempData.enemyMoney += AgentDatas.HeroData[heroid].moneyLine +
                AgentDatas.HeroData[heroid].moneyLine /
                Setting.GetFightMoneyRate *
                Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.level;
            
            Maison.MyGameData.maouData.HeroSpawn[heroid] = true;
        }

        public void SetHero(byte heroid, int level, bool autoLevel)
        {
            Maison.TempData.enemys.Add(new HeroAgent(heroid, level, autoLevel));
            Maison.TempData.enemyMoney += AgentDatas.HeroData[heroid].moneyLine +
                AgentDatas.HeroData[heroid].moneyLine /
                Setting.GetFightMoneyRate *
                Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.level;
            
            Maison.MyGameData.maouData.HeroSpawn[heroid] = true;
        }

        public void SetHero(byte heroid, int level, string name)
        {
            // The two-argument overload adds the hero, so the last enemy is the one just made and
            // gets the name.
            SetHero(heroid, level);
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.personalName = name;
        }

        public void SetHero(byte heroid, int level, string name, int hitpointSetNum)
        {
            SetHero(heroid, level);
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.personalName = name;
            // The hitpoint is set after the reward was computed, so it does not change enemyMoney.
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.hitpoint = hitpointSetNum;
        }

        //ゲーム状態更新
        public void Update(ref int money)
        {

            //お金増減
            if (money != viewMoney)
            {
                tick = (tick + 1) % 4;
                if (tick == 0)
                {
                    Maison.Sound.PlaySE("MoneyGain");
                }

                // Each step is at most a tenth of the gap, so viewMoney never overshoots. From 0
                // toward 12345, it moves 1000 a call until the gap falls below 10000, then 100, 10
                // and 1.
                if (Math.Abs(money - viewMoney) >= 100000)
                {
                    if (money > viewMoney)
                    {
                        viewMoney += 10000;
                    }
                    else if (money < viewMoney)
                    {
                        viewMoney -= 10000;
                    }
                }
                else if (Math.Abs(money - viewMoney) >= 10000)
                {
                    if (money > viewMoney)
                    {
                        viewMoney += 1000;
                    }
                    else if (money < viewMoney)
                    {
                        viewMoney -= 1000;
                    }
                }
                else if (Math.Abs(money - viewMoney) >= 1000)
                {
                    if (money > viewMoney)
                    {
                        viewMoney += 100;
                    }
                    else if (money < viewMoney)
                    {
                        viewMoney -= 100;
                    }
                }
                else if (Math.Abs(money - viewMoney) >= 100)
                {
                    if (money > viewMoney)
                    {
                        viewMoney += 10;
                    }
                    else if (money < viewMoney)
                    {
                        viewMoney -= 10;
                    }
                }
                else
                {
                    if (money > viewMoney)
                    {
                        viewMoney ++ ;
                    }
                    else if (money < viewMoney)
                    {
                        viewMoney --;
                    }
                }

                if (money == viewMoney)
                {
                    Maison.Sound.PlaySE("MoneyOK");
                }

                // MoneyMax is updated only on calls where money still differs from viewMoney.
                if (money > Maison.MyGameData.maouData.MoneyMax)
                {
                    Maison.MyGameData.maouData.MoneyMax = money;
                }
            }

            //天候更新
            for (int i = 0; i < rains.Count; i++)
            {
                // Rain falls 20 px per call and is dropped once below 960; i steps back so the
                // drop that moves into its place falls too.
                rains[i] = new Vector2(rains[i].X, rains[i].Y + 20);
                if (rains[i].Y > 960)
                {
                    rains.RemoveAt(i--);
                }
            }
            
            // At most one drop is added per call while kumori is above .8. A drop starting at -300
            // falls 20 a call and is removed on its 64th fall, at 980.
            if (Maison.MyGameData.mansion.kumori > .8 && rains.Count < 250)
            {
                rains.Add(new Vector2(Setting.rand.Next(Setting.ScreenWidth),
                        -300));
            }

            if (Kaminari > 0)
            {
                // Kaminari fades by .05 a call, so a value of 1 reaches 0 in about 20 calls.
                Kaminari -= .05f;
            }
            
            if (Maison.MyGameData.mansion.weather == Weather.Kaminari &&
                Setting.rand.NextDouble() < .01f)
            {
                Kaminari = 1;
                Maison.Sound.PlaySE("Kaminari");
            }

            //戦闘終了更新
            if (fightResult != AfterFightState.None)
            {
                // At .01 a call, a fight result stays set for about 500 calls before it returns to
                // None.
                afterFightTick += .01f;
                if (afterFightTick >= 5)
                {
                    fightResult = AfterFightState.None;
                    afterFightTick = 0;
                }
            }
        }
    }
}
