using Maison;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    /// <summary>Quest board, raids, the boss quest, building the next mansion type and the ending.</summary>
    [Collection("game")]
    public class QuestTests
    {
        readonly GameHarness h;
        public QuestTests(GameHarness h) { this.h = h; h.BackToTitle(); }

        static MaouData Maou => Maison.MyGameData.maouData;
        static Mansion House => Maison.MyGameData.mansion;

        /// <summary>Frames at top speed (key 3 whenever an event stopped the clock) until done.</summary>
        void Run(Func<bool> done, int max = 6000)
        {
            for (int i = 0; i < max && !done(); i++)
            {
                if (h.Top() is GameplayScreen && h.Top().IsActive && Maison.TempData.gameSpeed < 2) h.Press(Keys.D3);
                else h.Frames(1);
            }
            Assert.True(done(), "timed out in " + House.mansionState + "; screens " + string.Join(",", h.Screens.GetScreens().Select(s => s.GetType().Name)));
        }

        /// <summary>A new game from the title menu (tutorial switched off in the properties), past the opening.</summary>
        GameplayScreen NewGame()
        {
            Maison.MyProperty.TutorialPlay = false;
            h.Press(Keys.Enter);
            h.Until(() => h.Top() is GameplayScreen && h.Top().IsActive);
            Run(() => House.mansionState == MansionState.Normal);
            return (GameplayScreen)h.Top();
        }

        /// <summary>The mansion's cursor on a point (100 notice board, 99 demon lord's door), then the select key.</summary>
        void Click(GameplayScreen g, int serial)
        {
            ((CursorControl)GameHarness.Field(g, "cursorControl")).Target = serial;
            h.Press(Keys.Enter);
        }

        /// <summary>Choose quest number n on the board.</summary>
        void TakeQuest(GameplayScreen g, int n)
        {
            Click(g, 100);
            var board = Assert.IsType<KanbanScreen>(h.Top());
            var quests = (List<int>)GameHarness.Field(board, "quests");
            while (quests[(int)GameHarness.Field(board, "select")] != n) h.Press(Keys.Down);
            h.Press(Keys.Enter);
            h.Until(() => h.Top() is GameplayScreen && h.Top().IsActive);
        }

        /// <summary>Monsters looking at the board are taken in (clicked) until n rooms have tenants.</summary>
        void Recruit(GameplayScreen g, int n)
        {
            // rent set to nothing (directly) so that the lookers take rooms without waiting for a willing one;
            // the next raid held off (directly) meanwhile, so that no wave comes before the test's own
            foreach (Room r in House.rooms) r.yatin = 0;
            Run(() =>
            {
                House.enemyLast = Setting.TimeDay;
                foreach (Agent a in Maison.MyGameData.agents.ToList())
                    if (a.State.type == 0 && a.State.move == AgentMove.Look && a.State.targetNum >= 0 && h.Top() == g) Click(g, a.State.serial);
                return House.rooms.Count(r => r.families.Count > 0) >= n;
            });
        }

        /// <summary>One raid: until the party is in, then (heroes arriving weakened, if asked) until the fight is over.</summary>
        void Raid(bool weak)
        {
            // a wave to be won is called in (directly) when every tenant is at home and well, as one out at work
            // or ill in bed cannot be sent, and held off until then
            Run(() =>
            {
                if (weak) House.enemyLast = House.rooms.SelectMany(r => r.families).Select(AgentControl.getStateFromSerial)
                    .All(t => t.field == AgentField.In && t.doRoom != AgentRoomDoing.Sick && t.doRoom != AgentRoomDoing.Goout) ? 0 : Setting.TimeHour;
                return House.mansionState == MansionState.EnemySpawn;
            });
            Run(() => House.mansionState == MansionState.Fighting);
            var g = (GameplayScreen)h.Screens.GetScreens().First(s => s is GameplayScreen);
            // the tenants at home are sent out against the heroes, again every 20 frames (once the fight is over the select key would open the room)
            for (int i = 0; House.mansionState == MansionState.Fighting && i < 300; i++)
            {
                if (weak) foreach (Agent a in Maison.TempData.enemys) a.State.hitpoint = Math.Min(a.State.hitpoint, 1);
                for (int r = 0; r < 4; r++) if (House.rooms[r].members.Count > 0 && h.Top() == g && House.mansionState == MansionState.Fighting) Click(g, r);
                int n = 0;
                Run(() => House.mansionState != MansionState.Fighting || ++n > 20);
            }
            Run(() => House.mansionState == MansionState.Normal);
        }

        [Fact]
        public void BoardListsOpenQuestsAndChoosingOneSetsTheTarget()
        {
            var g = NewGame();
            Click(g, 100);
            var board = Assert.IsType<KanbanScreen>(h.Top());
            // open quests: the usual raid and the boss of mansion type 0
            Assert.Equal(new List<int> { 0, 2 }, (List<int>)GameHarness.Field(board, "quests"));
            h.Press(Keys.Down, Keys.Enter);
            h.Until(() => h.Top() is GameplayScreen && h.Top().IsActive);
            Assert.Equal(2, House.kanbanTarget);
        }

        [Fact]
        public void RaidsLoseThenWinWavesAndTheLastCompletesTheBossQuest()
        {
            var g = NewGame();
            TakeQuest(g, 2);
            // wave 1 against a mansion without tenants: the heroes rob the demon lord and leave
            int before = House.money;
            Raid(false);
            Assert.True(House.money < before);
            Assert.Contains(Language.kanbanEvent[2].Partys[0].Name + Language.EnemyGone, Maison.MyGameData.eventDatas.Select(e => e.msg));
            Assert.Single(Directory.GetFiles(Path.Combine(h.DataHome, Setting.ContainerName), "S12_*"));
            // with tenants (each wave called in while all are at home and well, its heroes at 1 hit point) both waves are won
            Recruit(g, 3);
            Raid(true);
            Assert.Equal(1, Maou.EventFlag[2]);
            int money = House.money;
            Assert.Contains(1702, Maou.CannotBuyFurniture);
            Raid(true);
            Assert.Equal(-1, Maou.EventFlag[2]);
            Assert.DoesNotContain(1702, Maou.CannotBuyFurniture);
            Assert.True(Maou.BossKilled[0]);
            // the reward comes with the win (tenants' wages and rent may come in during the fight too)
            Assert.True(House.money >= money + Language.kanbanEvent[2].GetMoney);
            Assert.Equal(0, House.kanbanTarget);
            // a hero levelled from the raid's level: the part above its vocation's minimum rank stretched to 0..100
            Maison.TempData.enemyLevel = 60; Maison.TempData.enemyRandLevel = 1;
            Assert.Equal(50, new HeroAgent((byte)Array.FindIndex(AgentDatas.HeroData, d => d.VocMinRank == 20), 0, true).State.level);
        }

        [Fact]
        public void BeatenBossAndMoneyLetTheDemonLordBuildTheNextFloor()
        {
            var g = NewGame();
            Click(g, 99);
            var room = Assert.IsType<MaouRoomScreen>(h.Top());
            h.Press(Keys.Enter);
            Assert.Equal(1, (int)GameHarness.Field(room, "selectState"));
            // boss of type 0 not beaten: with the money at hand the build key does nothing all the same
            House.money = Setting.ZoutikuMoney[0] + 100;
            h.Press(Keys.Enter);
            Assert.Equal(KoujiState.None, Maison.TempData.koujiState);
            Maou.BossKilled[0] = true;      // set directly: the boss quest is played in the raid test
            House.rooms[0].furnitures[9] = 1702;   // the boss's reward in a folder slot, upgraded by the building
            h.Press(Keys.Enter);
            h.Until(() => h.Top() is GameplayScreen && h.Top().IsActive);
            Assert.Equal(100, House.money);
            Run(() => House.mansionState == MansionState.Kouji);
            Run(() => Maison.TempData.koujiState == KoujiState.None);
            Assert.Equal(1, House.mansionType);
            Assert.Equal(102, House.rooms[Setting.MaxRoomPerFloor].furnitures[0]);
            Assert.Equal(1705, House.rooms[0].furnitures[9]);
            // the first building brings the hero's party at once
            Assert.Equal(MansionState.EnemySpawn, House.mansionState);
            Assert.Equal(1, Maou.EventFlag[0]);
            // the hero leaves (no tenants): the quests of the new mansion type are put up all the same
            Raid(false);
            Assert.Equal(0, Maou.EventFlag[0]);
            Assert.True(Maou.EventFlag[3] >= 0);
        }

        [Fact]
        public void LastBossLeadsToTheEndingCreditsAndBackToTheTitle()
        {
            NewGame();
            Maou.BossKilled[3] = true;      // set directly: the last boss is a mansion-type-3 quest
            Run(() => h.Top() is EndingScreen);
            var ending = (EndingScreen)h.Top();
            Assert.Contains(Maison.MyGameData.InGameErasedMonster, e => e.reason == Language.Erase_Maou);
            h.Until(() => ending.ScreenState == ScreenState.Active);
            for (int i = 0; i < 400 && !(h.Top() is MessageBoxScreen); i++) h.Press(Keys.Enter);
            h.Press(Keys.Enter);
            h.Until(() => h.Top() is MainMenuScreen && h.Top().IsActive);
        }
    }
}
