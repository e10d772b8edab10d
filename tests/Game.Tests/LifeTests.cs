using Maison;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    [Collection("game")]
    public class LifeTests
    {
        readonly GameHarness h;
        public LifeTests(GameHarness h) { this.h = h; h.BackToTitle(); }

        /// <summary>From the title: sets the three time options through the Options menu, then starts a new game.</summary>
        void NewGame(bool tutorial, bool stopAll, bool stopEnemy)
        {
            h.Press(Keys.Down, Keys.Down, Keys.Enter);
            h.Until(() => h.Top() is OptionsMenuScreen && h.Top().ScreenState == ScreenState.Active);
            if (Maison.MyProperty.StopAtEnemy != stopEnemy) h.Press(Keys.Enter);
            h.Press(Keys.Down);
            if (Maison.MyProperty.StopAtAllEvent != stopAll) h.Press(Keys.Enter);
            h.Press(Keys.Down);
            if (Maison.MyProperty.TutorialPlay != tutorial) h.Press(Keys.Enter);
            h.Press(Keys.Escape);
            h.Until(() => h.Top() is MainMenuScreen && h.Top().ScreenState == ScreenState.Active);
            h.Press(Keys.Up, Keys.Up, Keys.Enter);
            h.Until(() => h.Top() is GameplayScreen);
        }

        static GameData G { get { return Maison.MyGameData; } }
        CursorControl Cursor(GameScreen s) { return (CursorControl)GameHarness.Field(s, "cursorControl"); }
        string CueName() { var c = GameHarness.Field(Maison.Sound, "cueBGM"); return (string)c.GetType().GetProperty("Name").GetValue(c); }

        /// <summary>The player accepts every monster that stands at the notice board with a room picked.</summary>
        void AcceptLookers(GameplayScreen g)
        {
            foreach (var a in G.agents.ToList())
                if (a.State.type == 0 && a.State.move == AgentMove.Look && a.State.targetNum >= 0 && h.Top() == g) { Cursor(g).Target = a.State.serial; h.Press(Keys.Enter); }
        }

        [Fact]
        public void OpeningLordAndFirstTenantArriveAndTimeRuns()
        {
            NewGame(false, false, false);
            h.Until(() => G.mansion.mansionState == MansionState.Normal && G.agents.Count >= 2 && G.eventDatas.Count == 0, 1500);
            foreach (string m in Language.Mes_Opening) Assert.Contains(G.eventLog, e => e.msg == m);
            Assert.Equal(AgentField.In, G.agents[0].State.field);          // the lord went in through his door
            Assert.True(G.maouData.MonsterSpawn[0]);                       // the first tenant came
            int day = G.mansion.day; bool night = false, dayAgain = false;
            G.mansion.enemyLast = Setting.TimeDay;                           // set directly: the first raid would come at dawn, with its own music
            h.Press(Keys.D3);
            h.Until(() => { bool n = TimeData.Hour >= 18 || TimeData.Hour < 6; if (n && !night) { night = true; Assert.StartsWith("Night", CueName()); } if (night && !n) dayAgain = true; return G.mansion.day > day && dayAgain; }, 3000);
            Assert.StartsWith("Day", CueName());
            Assert.Contains(G.eventLog, e => e.msg.StartsWith(Language.Mes_eventEndDay.Split('#')[0]));
            // a traced agent that is gone while the mouse rests left of the mansion: the trace ends (set directly)
            var g = (GameplayScreen)h.Top();
            typeof(GameplayScreen).GetField("traced", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(g, true);
            typeof(GameplayScreen).GetField("traceTarget", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(g, int.MaxValue);
            Maison.TempData.mouseUse = Setting.MouseUseDelay; Setting.SetMousePosition(0, 300);
            h.Frames(3);
            Assert.Equal(0, Setting.GetMouseState().X);
            Assert.False((bool)GameHarness.Field(g, "traced"));
        }

        [Fact]
        public void TenantsLiveUseFurnitureWorkAndPayRent()
        {
            NewGame(false, false, false);
            var g = (GameplayScreen)h.Top();
            h.Press(Keys.D3);
            var seen = new HashSet<string>();
            long rent = 0;
            h.Until(() =>
            {
                AcceptLookers(g);
                foreach (var a in G.agents) if (a.State.type == 0 && a.State.roomNum >= 0)
                {
                    if (a.State.inRoomDoing.id >= 0) seen.Add("furniture");
                    if (a.State.doOut == AgentOutDoing.Work) seen.Add("work");
                    if (a.State.doOut == AgentOutDoing.Shopping || a.State.doOut == AgentOutDoing.Play) seen.Add("outing");
                }
                rent = G.maouData.MoneyYatin;
                return seen.Count >= 3 && rent > 0 && G.mansion.rooms.Count(r => r.families.Count > 0) >= 2;
            }, 4000);
            // Arrears: a tenant room is emptied of money (set directly: waiting for a poor tenant takes days).
            var room = G.mansion.rooms.First(r => r.families.Count > 0);
            int day = G.mansion.day;
            h.Until(() => { room.money = 0; return G.mansion.day > day; }, 3000);
            Assert.True(room.money_tainou > 0 && room.tainouTime > 0);
            // the day's report (shown or still queued) counts the rooms in arrears, a robbed one too
            string arrears = Language.Mes_eventTainou.Replace("#", G.mansion.rooms.Count(r => r.money_tainou > 0).ToString());
            Assert.Contains(G.eventDatas.Concat(G.eventLog), e => e.msg.Contains(arrears));
        }

        [Fact]
        public void ANewcomerFallsInLoveOnlyWithSomeoneInTheRoomItJoins()
        {
            NewGame(false, false, false);
            h.Until(() => G.mansion.mansionState == MansionState.Normal && G.maouData.StartTutorial == -1, 1500);
            G.mansion.enemyLast = Setting.TimeDay; G.mansion.day = Math.Max(G.mansion.day, 1);
            // a species not yet in the mansion, in two empty rooms (set directly): in the first a single of the
            // other sex and a love letter, but also one with a lover; in the second only one of the newcomer's sex
            byte id = (byte)Enumerable.Range(0, AgentDatas.MonsterData.Length).First(i => !G.agents.Any(a => a.State.type == 0 && a.State.id == i));
            int[] empty = Enumerable.Range(0, Setting.MaxRoomPerFloor).Where(r => G.mansion.rooms[r].families.Count == 0).ToArray();
            MonsterAgent Tenant(byte sex, int room) { var a = new MonsterAgent(id, sex); a.State.roomNum = room; a.State.field = AgentField.In; G.agents.Add(a); G.mansion.rooms[room].SetSerial(a.State.serial, true); return a; }
            var single = Tenant(1, empty[0]); Tenant(0, empty[0]).State.lover = single.State.serial + 1000; Tenant(0, empty[1]);
            G.mansion.rooms[empty[0]].furnitures[9] = 1702;
            var newcomer = new MonsterAgent(id, 0);
            newcomer.State.field = AgentField.Field; newcomer.State.move = AgentMove.Look; newcomer.State.targetNum = -1; newcomer.State.tick = 3000;
            var cursor = Cursor(h.Top());
            newcomer.Update(16, ref cursor);
            Assert.Equal(-1, single.State.lover);
            Assert.Equal(-1, newcomer.State.lover);
            Assert.DoesNotContain(newcomer.State.serial, G.mansion.rooms[empty[1]].families);
        }

        [Fact]
        public void RoomScreenBuySellAndEvict()
        {
            NewGame(false, false, false);
            var g = (GameplayScreen)h.Top();
            h.Until(() => G.mansion.mansionState == MansionState.Normal, 1500);
            Cursor(g).Target = 0; h.Press(Keys.Enter);                      // empty room 0: rent down to nothing, so the first tenant surely likes a room
            h.Until(() => h.Top() is RoomScreen && h.Top().ScreenState == ScreenState.Active);
            h.Press(Enumerable.Repeat(Keys.Q, 100).Append(Keys.Escape).ToArray());
            Assert.Equal(0, G.mansion.rooms[0].yatin);
            h.Until(() => h.Top() == g);
            h.Press(Keys.D3);
            h.Until(() => { AcceptLookers(g); return G.agents.Any(a => a.State.type == 0 && a.State.roomNum >= 0 && a.State.field == AgentField.In); }, 1000);
            int n = Array.FindIndex(G.mansion.rooms, r => r.families.Count > 0);
            Cursor(g).Target = n; h.Press(Keys.Enter);
            h.Until(() => h.Top() is RoomScreen && h.Top().ScreenState == ScreenState.Active);
            var rs = h.Top(); var rc = Cursor(rs); var room = G.mansion.rooms[n];
            var mood = (List<float>)GameHarness.Field(rs, "agentManzoku"); var t = AgentControl.getStateFromSerial(room.families[0]);
            h.Press(Enumerable.Repeat(Keys.E, 75).ToArray());               // rent back up to where it was
            int slot = Array.FindIndex(room.furnitures, f => f % 100 == 0), item = room.furnitures[slot] + 1;
            int money = G.mansion.money, price = Language.furniture[Maison.TempData.furnitureDict[item]].Nedan;
            float kati = room.kati;
            rc.Target = 10 + slot; h.Press(Keys.Enter);                      // the empty slot's list opens on variant 1
            Assert.Equal(item, rc.Target);
            h.Press(Keys.Enter);                                             // buy it
            Assert.Equal(item, room.furnitures[slot]);
            Assert.Equal(money - price, G.mansion.money);
            Assert.True(room.kati > kati);
            Assert.Equal(AgentControl.calcMood(ref t, n), mood[0]);         // the tenant's mood follows the new furniture and value
            h.Press(Keys.Enter, Keys.Enter);                                 // the slot again, the installed item: sell
            Assert.Equal(0, room.furnitures[slot] % 100);
            Assert.Equal(money - price + price / 2, G.mansion.money);
            Assert.Equal(kati, room.kati);
            Assert.Equal(AgentControl.calcMood(ref t, n), mood[0]);
            h.Press(Keys.Escape);                                            // the list stays open after a sale: back to the room
            rc.Target = 0; h.Press(Keys.Enter);                              // the first tenant: evict
            h.Until(() => h.Top() is MessageBoxScreen && h.Top().ScreenState == ScreenState.Active, 100);
            h.Press(Keys.Enter); h.Frames(30);
            Assert.Empty(room.families);
            Assert.Equal(-1, t.roomNum);
            Assert.True(h.Top() is RoomScreen);
            h.Press(Keys.Escape); h.Frames(20);
        }

        [Fact]
        public void LordsRoomBooksAndRecords()
        {
            NewGame(false, true, true);
            var g = (GameplayScreen)h.Top();
            h.Until(() => G.mansion.mansionState == MansionState.Normal, 1500);
            Cursor(g).Target = 99; h.Press(Keys.Enter);
            h.Until(() => h.Top() is MaouRoomScreen && h.Top().ScreenState == ScreenState.Active);
            var m = h.Top(); var mc = Cursor(m);
            mc.Target = 1; h.Press(Keys.Enter); mc.Target = 200; h.Press(Keys.Enter);                 // picture book, first race, its first member
            Assert.Equal(200, GameHarness.Field(m, "oldCursorSerial"));
            h.Press(Keys.Escape); mc.Target = 250; h.Press(Keys.Enter); Assert.Equal(250, GameHarness.Field(m, "oldCursorSerial"));
            h.Press(Keys.Escape, Keys.Escape); mc.Target = 2; h.Press(Keys.Enter);
            Assert.Equal(3, GameHarness.Field(m, "selectState"));
            h.Press(Keys.Escape, Keys.Escape); h.Frames(20);
            Assert.True(h.Top() is GameplayScreen);
        }

        [Fact]
        public void SpeedKeysAndStopAtEventOption()
        {
            NewGame(false, false, true);                                    // no stop at the messages that come while speeds are measured
            h.Until(() => G.mansion.mansionState == MansionState.Normal, 1500);
            // game time over 20 frames (each of the same updates, however long the machine takes)
            double Run() { double t = G.mansion.now + G.mansion.day * Setting.TimeDay; h.Frames(20); return G.mansion.now + G.mansion.day * Setting.TimeDay - t; }
            h.Press(Keys.D1); double slow = Run();
            h.Press(Keys.D3); double fast = Run();
            Assert.True(fast > slow * 4, slow + " " + fast);
            Maison.MyProperty.StopAtAllEvent = true;
            EventControl.AddScreen("x", 1);                                 // an event stops time while the option is on
            Assert.Equal(0, Maison.TempData.gameSpeed);
            Maison.MyProperty.StopAtAllEvent = false; h.Press(Keys.D3);
            EventControl.AddScreen("x", 1);
            Assert.Equal(2, Maison.TempData.gameSpeed);
        }
    }
}
