/*
 * Runs the game clock kept in MyGameData.mansion.now and derives display values from it: hour and
 * minute, a point on an elliptical sky arc, and a sky tint. Update adds elapsed time and switches
 * the music at sunrise and sunset, using TempData flags so each switch fires once per day. Every
 * six game hours it also rolls the weather, nudges species mood and, once now passes TimeDay,
 * rolls the day over. The rollover collects rent and arrears, records income and queues the
 * end-of-day screen and tutorials.
 */
using System;
using Microsoft.Xna.Framework;

namespace Maison
{
    public static class TimeData
    {
        public static string MoonTag = "mansion\\moon";
        public static string SunTag="mansion\\sun";

        /// <summary>
        /// Three 140-pixel frames stacked in one column, with tops at y 0, 140 and 280.
        /// </summary>
        public static Rectangle[] AnimationPlace = new[]{
            new Rectangle(0 , 0 , 140 , 140) , new Rectangle(0 , 140 , 140 , 140) , new Rectangle(0 , 280 , 140 , 140) };

        /// <summary>
        /// The 70 taken from each coordinate is half of a 140-pixel frame.
        /// </summary>
        private static Vector2 drawCenter = new Vector2(Setting.ScreenWidth / 2 - 70, (Setting.ScreenHeight - 150) - 70);
        /// <summary>
        /// Arc radius in pixels; Position stretches X by 1.2, so the path spans 600 to each side
        /// and rises 500 above drawCenter.
        /// </summary>
        private static int drawLength = 500;


        /// <summary>
        /// Truncating division by TimeHour, so a now of 2.9 TimeHour reads as hour 2.
        /// </summary>
        public static int Hour {
            get {

                return (int)(MyGameData.mansion.now / Setting.TimeHour);
            }
        }

        /// <summary>
        /// The remainder inside the current hour, divided by TimeMinute and truncated; 2 TimeHour
        /// plus 30.9 TimeMinute gives 30.
        /// </summary>
        public static int Minute {
            get {
                double now = MyGameData.mansion.now;

                return (int)((now % Setting.TimeHour) / Setting.TimeMinute);
            }
        }


        /// <summary>
        /// Adding (24 - TimeMorning) hours and taking the remainder of half a day turns now into an
        /// angle from 0 to π. Angle 0 puts the point 600 px right of drawCenter, π/2 puts it 500 px
        /// above, and π puts it 600 px left. Y subtracts the sine because screen Y grows downward.
        /// The arc restarts every half day, so one path serves both day and night.
        /// </summary>
        public static Vector2 Position {
            get {
                return new Vector2(
                    drawCenter.X + (drawLength * (float)(Math.Cos (((MyGameData.mansion.now + (Setting.TimeHour * (24 - Setting.TimeMorning))) % (Setting.TimeDay / 2.0)) / (Setting.TimeDay / 2.0) * Math.PI)) * 1.2f),
                    drawCenter.Y - (drawLength * (float)(Math.Sin (((MyGameData.mansion.now + (Setting.TimeHour * (24 - Setting.TimeMorning))) % (Setting.TimeDay / 2.0)) / (Setting.TimeDay / 2.0) * Math.PI)))
                );
            }


        }

        public static Color SkyColor {

            get {


                // The same phase shift as Position, but over a full day, gives daylight in 0..1: 0.5 at
                // TimeMorning, 1 six hours later, 0.5 again at twelve hours and 0 at eighteen.
                double daylight = ((Math.Sin (((MyGameData.mansion.now +( Setting.TimeHour * (24 - Setting.TimeMorning ))) / Setting.TimeDay) * Math.PI * 2.0)) / 2f) + 0.5;
                // Both stay 1 once daylight reaches 0.7, so the full day sky is white apart from
                // the kumori dimming of blue.
                float red = 1;
                float green = 1;

                // Red climbs from 0 to 1 as daylight goes from 0.3 to 0.5, and goes negative below 0.3.
                // Color clamps each channel, so red is then 0.
                if (daylight < 0.5) {
                    red = (float)((daylight - 0.3) * 5);
                }

                // Green lags red and climbs from 0 to 1 as daylight goes from 0.5 to 0.7, so dawn and
                // dusk come out blue-purple. Blue only dims with kumori, by up to half at kumori
                // 1.
                if (daylight < 0.7) {
                    green = (float)((daylight - 0.5) * 5);
                }

                return new Color (red, green, 1.0f - MyGameData.mansion.kumori*0.5f,1.0f);
            }
        }

        /// <summary>
        /// now counts forward, enemyLast counts down and sixHour gathers time toward the next
        /// six-hour step.
        /// </summary>
        public static void Update(ref double gameTime) {
            MyGameData.mansion.now += gameTime;
            MyGameData.mansion.enemyLast -= gameTime;
            MyGameData.mansion.sixHour += gameTime;

            // Sunrise is checked at 6 hours and sunset at 18, and else-if lets at most one fire
            // per call. The flags keep each from firing again until the day rollover clears them.
            // Music only restarts in the Normal state.
            if(!TempData.sunrise && MyGameData.mansion.now  >= Setting.TimeHour * 6)
            {
                TempData.sunrise = true;
                if (MyGameData.mansion.mansionState == MansionState.Normal) {
                    Sound.PlayBGM (BGMType.GamePlay); 
                }

            } else if(!TempData.sunset && MyGameData.mansion.now >= Setting.TimeHour * 18){
                TempData.sunset = true;

				if (MyGameData.mansion.mansionState == MansionState.Normal) {
					Sound.PlayBGM (BGMType.GamePlay); 
				}
			} 

            // Uses a strict greater-than test and subtracts one period, so leftover time carries
            // forward. Only one period runs per call, and any extra stays in sixHour for the next
            // call.
            if (MyGameData.mansion.sixHour > Setting.TimeHour * 6) {
                MyGameData.mansion.sixHour -= Setting.TimeHour * 6;


                // point is the mansion's harePower plus the harePower of every room on every
                // floor.
                float point = MyGameData.mansion.harePower;

                for (int i = 0,e=Setting.MaxRoomPerFloor * MansionDatas.Data[MyGameData.mansion.mansionType].Floor; i < e; i++) {
                    point += MyGameData.mansion.rooms [i].harePower;
                }

				// A positive point adds in full to the chance of clearing and takes a third off
				// the chance of clouding; a negative point does the reverse. A point of 0.3 gives
				// 0.3 and -0.1, and a point of -0.3 gives -0.1 and 0.3.
				float haravolume = point > 0f ? point : point/3f;
				float kumorivolume = point < 0f ? -point : -point /3f;

                if (!MyGameData.mansion.weatherLock) {
					if (MyGameData.mansion.weather == Weather.Hare) {

						// Each NextDouble call draws a fresh number, so a later else-if chance
						// only applies once the earlier roll has failed.
						if (Setting.rand.NextDouble () < (TempData.KumoriRate+ kumorivolume )) {
							MyGameData.mansion.weather = Weather.Kumori;
						}
					} else if (MyGameData.mansion.weather == Weather.Kumori) {

						if (Setting.rand.NextDouble () < (TempData.AmeRate+ kumorivolume )) {
							MyGameData.mansion.weather = Weather.Ame;
							// Turning to Ame clears a negative harePower, and turning to Hare
							// clears a positive one.
							if (MyGameData.mansion.harePower < 0) {
								MyGameData.mansion.harePower = 0;
							}
						} else if (Setting.rand.NextDouble () < (TempData.HareRate + haravolume)) {
							MyGameData.mansion.weather = Weather.Hare;
							if (MyGameData.mansion.harePower > 0) {
								MyGameData.mansion.harePower = 0;
							}
						}

					} else {
						
						// Any weather other than Hare or Kumori can clear to Hare. Failing that,
						// Ame turns to Kaminari at 25% and Kaminari falls back to Ame at 75%.
						if (Setting.rand.NextDouble () < (TempData.HareRate + haravolume)) {
							MyGameData.mansion.weather = Weather.Hare;
							if (MyGameData.mansion.harePower > 0) {
								MyGameData.mansion.harePower = 0;
							}
						} else if (MyGameData.mansion.weather == Weather.Ame && Setting.rand.NextDouble () < 0.25) {
							MyGameData.mansion.weather = Weather.Kaminari;
						} else if (MyGameData.mansion.weather == Weather.Kaminari && Setting.rand.NextDouble () < 0.75) {
							MyGameData.mansion.weather = Weather.Ame;
						}
					}
				}

                // Refreshes TempData.MonsterCount before the loops below read it.
                TempData.CalkMonsterCount();

                // Any of the seven entries with monsters present shifts by +0.00325 per period if
                // its plus code is 5, and by -0.0025 if its minus code is 5.
                for(int i=0;i<7;i++){
                    if(Language.MonsterMoodPlus[i] == 5 && TempData.MonsterCount[i] >0){
                        AgentControl.calcShuzokuManzoku(i ,0.00325f);
                    }
                    if(Language.MonsterMoodMinus[i] == 5 && TempData.MonsterCount[i] > 0)
                    {
                        AgentControl.calcShuzokuManzoku(i, -0.0025f);
                    }
                }

                // The day ends only inside a six-hour step and only when now is strictly past
                // TimeDay. Subtracting TimeDay keeps the remainder, and clearing the flags lets
                // sunrise and sunset fire again.
                if (MyGameData.mansion.now > Setting.TimeDay) {

                    MyGameData.mansion.now -= Setting.TimeDay;
                    MyGameData.mansion.day += 1;
                    TempData.sunset = false;
                    TempData.sunrise = false;


					double natureSum = 0;
					int sum = 0;
					int tainou = 0;

                    // An occupied room owes (int)(kati * yatin). If it can't pay, that amount
                    // joins its arrears. Arrears are then paid from whatever money is left. With
                    // 100 due and 60 held, the arrears become 100, the 60 is collected, 40 stays
                    // owed and money drops to 0. That room is counted and plays the Taino
                    // animation.
                    for (int i = 0,e=Setting.MaxRoomPerFloor * MansionDatas.Data[MyGameData.mansion.mansionType].Floor  ; i < e; i++) {
						// Nature is summed over every room, whether occupied or not.
						natureSum += MyGameData.mansion.rooms [i].nature;
                        if (MyGameData.mansion.rooms[i].families.Count > 0)
                        {
                            if (MyGameData.mansion.rooms[i].money >= (int)(MyGameData.mansion.rooms[i].kati * MyGameData.mansion.rooms[i].yatin))
                            {
								MyGameData.mansion.rooms [i].money -= (int)(MyGameData.mansion.rooms [i].kati * MyGameData.mansion.rooms [i].yatin);
								sum += (int)(MyGameData.mansion.rooms [i].kati * MyGameData.mansion.rooms [i].yatin);
                            }
                            else
                            {
                                MyGameData.mansion.rooms[i].money_tainou += (int)(MyGameData.mansion.rooms[i].kati * MyGameData.mansion.rooms[i].yatin);

                                MyGameData.mansion.rooms[i].tainouTime++;
                                if (MyGameData.mansion.rooms[i].money_tainou > MyGameData.maouData.MoneyTaino)
                                {
                                    MyGameData.maouData.MoneyTaino = MyGameData.mansion.rooms[i].money_tainou;
                                }
                            }
                            if (MyGameData.mansion.rooms[i].money_tainou > 0)
                            {
                                if (MyGameData.mansion.rooms[i].money_tainou > MyGameData.mansion.rooms[i].money)
                                {
                                    sum += MyGameData.mansion.rooms[i].money;
                                    MyGameData.mansion.rooms[i].money_tainou -= MyGameData.mansion.rooms[i].money;
                                    MyGameData.mansion.rooms[i].money = 0;

                                    tainou += 1;
                                  
                                    AnimationUpdate.ChangeState(ref MyGameData.mansion.rooms[i].roomAnim,AnimationState.Taino);
                                }
                                else
                                {
                                    sum += MyGameData.mansion.rooms[i].money_tainou;
                                    MyGameData.mansion.rooms[i].money -= MyGameData.mansion.rooms[i].money_tainou;
                                    MyGameData.mansion.rooms[i].money_tainou = 0;
                                    MyGameData.mansion.rooms[i].tainouTime = 0;
                                }
                            }
                        }
                    }

					MyGameData.mansion.money += sum;
					if(sum >0)
					{
						Sound.PlaySE ("GetMoney");
						MyGameData.maouData.MoneyYatin += sum;
					}
                    // Records the net change since the last rollover, so money gained or spent
                    // during the day counts as well as rent.
                    MyGameData.maouData.getMoney.Add(MyGameData.mansion.money - MyGameData.maouData.lastMoney);
                    MyGameData.maouData.lastMoney = MyGameData.mansion.money;

                    if (tainou == 0)
                    {
                        // '#' becomes the total collected. When any room ended short, the arrears
                        // count is appended and tutorials 16 and 17 are queued.
                        EventControl.AddScreen(Language.Mes_eventEndDay.Replace("#",sum.ToString()),0);
                    }
                    else {
                        EventControl.AddScreen(Language.Mes_eventEndDay.Replace("#", sum.ToString()) + Language.Mes_eventTainou.Replace("#", tainou.ToString()),0);
                        MyGameData.maouData.AddTutorial(new int[] { 16 ,17});
                    }


                    for(int i=0;i<7;i++){
                        if(Language.MonsterMoodPlus[i] == 3 && TempData.MonsterCount[i] >0){
   							if(natureSum >0){
								// Pulls mood toward 0.5 + ln(natureSum/10 + 1)/10, clamped to the
								// range -0.0125 to 0.0251. For natureSum 90 the target is about
								// 0.730, so a mood of 0.72 gets about +0.010 and a mood of 0.5 is
								// capped at +0.0251.
								float temp = 0.5f + (float)((Math.Log(natureSum/10.0 +1.0)/10.0)-MyGameData.mansion.shuzokuMood[i]);
								if(temp > 0.0251f){
									temp = 0.0251f;
								} else if(temp < -0.0125f){
									temp = -0.0125f;
								}
								AgentControl.calcShuzokuManzoku(i ,temp);
							} else{
								AgentControl.calcShuzokuManzoku(i ,-0.0125f);
							}
                        }
                    }
                    for(int i=0;i<7;i++){
                        if(Language.MonsterMoodPlus[i] == 4 && TempData.MonsterCount[i] >0){
                            if (MyGameData.mansion.inori > 0)
                            {
								// Follows the same rule as the nature step, but uses inori and
								// applies to plus code 4.
								float temp = 0.5f + (float)((Math.Log(MyGameData.mansion.inori/10.0 +1.0)/10.0)-MyGameData.mansion.shuzokuMood[i]);
								if(temp > 0.0251f){
									temp = 0.0251f;
								} else if(temp < -0.0125f){
									temp = -0.0125f;
								}
								AgentControl.calcShuzokuManzoku(i ,temp);
							} else{
								AgentControl.calcShuzokuManzoku(i  ,-0.0125f);
							}
                        }
                    }
                    // Cleared after use, so inori only builds up over a single day.
                    MyGameData.mansion.inori = 0;

                    // Needs tutorial play, at most one queued event and the Normal state. Type-0
                    // mansions that can afford ZoutikuMoney[0] and haven't seen tutorial 23 get 23
                    // and 24. Otherwise, 20 to 22 are queued while StartTutorial is -1.
                    if (MyProperty.TutorialPlay && MyGameData.eventDatas.Count <= 1 && MyGameData.mansion.mansionState == MansionState.Normal)
                    {
                        if (MyGameData.mansion.money >= Setting.ZoutikuMoney[0] && MyGameData.mansion.mansionType==0 && MyGameData.mansion.mansionState != MansionState.Kouji && !MyGameData.maouData.TutorialFlag[23])
                        {
                            MyGameData.maouData.AddTutorial(new int[] { 23 , 24 });
                        }else if (MyGameData.maouData.StartTutorial == -1)
                        {

                            MyGameData.maouData.AddTutorial(new int[] { 20, 21, 22, });
                        }
                    }

                }

            }
        }
    }
}
