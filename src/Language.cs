/*
 * Holds the program's messages and data tables as public static fields of one static partial
 * class, so any code reads or replaces them through Language without creating an instance. No
 * field has an initializer here, so every string, array and list field starts as null and must be
 * assigned before it is read. Single strings sit next to string arrays that hold several entries,
 * followed by typed tables of Vocation, Furniture, EnemyParty and KanbanEvent values and int
 * arrays. The fields are static and not readonly, so one assignment changes what every later
 * reader sees.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Plain string fields like these default to null, so code that formats or displays one
        /// before it is assigned gets null, not text.
        /// </summary>
        public static string EnemySpawn;
        public static string EnemyKilled;
        public static string EnemyBossKilled;
        public static string EnemyFreewillGet;
        public static string EnemyYushaKilled;
        /// <summary>
        /// EnemyYushaSpawn and EnemyLoversInMaouRoom are arrays rather than single strings, so
        /// callers pick an element by index; the valid index range is whatever length the assigned
        /// array has.
        /// </summary>
        public static string[] EnemyYushaSpawn;
        public static string[] EnemyLoversInMaouRoom;
        public static string EnemyGetKagu;
        public static string EnemyGetMonster;
        public static string EnemyGone;
        public static string EnemyRobbed;

        public static string Mes_eventChildBorn;
        public static string Mes_eventChildBornMiss;
        public static string Mes_eventGrow;
        public static string Mes_eventLove;
        public static string Mes_eventDoukyo;
        public static string Mes_eventDead;
        public static string Mes_eventBakushi;
        public static string Mes_eventEndDay;
        public static string Mes_eventTainou;
        public static string Mes_eventGoOut;
        public static string Mes_eventYonige;
        public static string Mes_eventIll;
        public static string Mes_eventNewMonster;
        public static string Mes_vocChangedFromNone;
        public static string Mes_vocChanged;
        /// <summary>
        /// Mes_ChangePlace is the only array in this group, so it is indexed while its neighbours
        /// are used as single strings.
        /// </summary>
        public static string[] Mes_ChangePlace;
        public static string Mes_addQuest;
        public static string Mes_tutorialQuestMiss;
        public static string Mes_tutorialQuestBossMiss;

        /// <summary>
        /// Mes_Opening holds several strings; this declaration fixes neither their count nor their
        /// order.
        /// </summary>
        public static string[] Mes_Opening;

        public static string Erase_Fight;
        public static string Erase_Kyosei;
        public static string Erase_Taikyo;
        public static string Erase_Yonige;
        public static string Erase_Byoshi;
        public static string Erase_NazoDead;
        /// <summary>
        /// Erase_Seizon is the only array among the Erase_ fields, so code that uses it needs an
        /// index where the others need none.
        /// </summary>
        public static string[] Erase_Seizon;
        public static string Erase_Maou;

        public static string Ending_Start;
        public static string Ending_Last;
        public static string Ending_Speedup;

        public static string Opt_stopAtEnemy;
        public static string Opt_stopAtAllEvent;
        public static string Opt_tutorial;
        public static string Opt_bgmVolume;
        public static string Opt_seVolume;
        public static string Opt_fullScreen;
        public static string Opt_screenMode;
        public static string Opt_freewill;
        public static string Opt_On;
        public static string Opt_Off;
        public static string Opt_Change;
        /// <summary>
        /// Opt_screenType is an array beside single strings such as Opt_On and Opt_Off; its length
        /// is set only by whatever array is assigned.
        /// </summary>
        public static string[] Opt_screenType;

        /// <summary>
        /// These are two separate arrays, and nothing here ties their lengths together, so an index
        /// that is valid for one may be out of range for the other.
        /// </summary>
        public static string[] MoodLevelMes;
        public static string[] MoodRateMes;

        public static string Mes_InRoomNoFurnitureVoc;
        public static string Mes_InRoomNoFurniture;
        public static string Mes_InRoomWantFurniture;
        public static string Mes_InRoomNoWord;
        public static string Mes_InRoomTempHot;
        public static string Mes_InRoomTempCold;
        public static string Mes_InRoomShuzokuBad;
        public static string Mes_InRoomIll;
        public static string Mes_InRoomTainou;
        public static string Mes_InRoomLowKati;
        public static string Mes_InRoomTainouYaba;
        public static string Mes_InRoomStplus;
        public static string Mes_InRoomStminus;
        public static string Mes_InRoomManzoku;
        public static string Mes_InRoomWeather;
        public static string Mes_InRoomNoroi;

        public static string Mes_KanbanAddKagu;
        public static string Mes_KanbanAddMonster;

        public static string Win_Hp;
        public static string Win_Gold;
        public static string Win_Yatin;
        public static string Win_Mood;
        public static string Win_MyGold;
        public static string Win_Nin;
        public static string Win_Hiki;
        public static string Win_Ko;
        public static string Win_Time;
        public static string Heya;
        public static string MaouBeya;
        public static string Mes_KanbanTassei;
        public static string Mes_KanbanTasseiInFight;

        public static string Mes_controlJoin;
        public static string Mes_controlReject;
        public static string Mes_controlCheck;
        public static string Mes_controlEscape;
        public static string Mes_controlCannotEscape;
        public static string Mes_controlFight;
        public static string Mes_controlKnock;
        public static string Mes_controlMod;
        public static string Mes_controlYatin;
        public static string Mes_controlChange;
        public static string Mes_controlChangeOk;
        public static string Mes_controlLockOn;
        public static string Mes_controlLockOff;
        public static string Mes_controlPageChange;
        public static string Mes_controlScroll;
        public static string Mes_controlOut;
        public static string Mes_controlMaouRoomIn;
        public static string Mes_controlKanban;
        public static string Mes_controlInRoomBack;
        public static string Mes_controlInRoomGoOut;
        public static string Mes_controlInRoomBuy;
        public static string Mes_controlInRoomBuyOther;
        public static string Mes_controlInRoomBuySelect;
        public static string Mes_controlInRoomSell;
        public static string Mes_controlOK;
        public static string Mes_controlNG;
        public static string Mes_controlNext;
        public static string Mes_MaouRoomDesc;

        public static string Mes_InRoomSell;
        public static string Mes_InRoomBuy;
        public static string Mes_InRoomNedanVal;
        public static string Mes_InRoomKaguHelp;

        public static string Sel_return;
        public static string Sel_save;
        public static string Sel_load;
        public static string Sel_autosave;
        public static string Sel_option;
        public static string Sel_control;
        public static string Sel_quit;
        public static string[] Mes_InRoomMaouSel;
        public static string[] Mes_InRoomMaouDesc;
        public static string Mes_controlMaouRoomZoutiku;
        public static string[] Mes_ZouchikuMes;
        public static string[] Mes_ZouchikuMesAdd;

        public static string ChangeEventDialogue;
        public static string QuitDialogue;
        public static string TitleDialogue;
        public static string SavedDialogue;
        public static string OnSaveDialogue;

        public static string[] Mes_InRoomMaouEnemy;

        public static string[] Mes_AttackKyori;
        public static string[] Mes_AttackType;

        public static string Mes_Hatena;
        public static string Mes_Rank;
        public static string TimeHyouji;

        public static string Mes_MaouLove;
        public static string[] Mes_MaouLoveRank;

        public static string Mes_MonsterVersus;

        public static string[] Mes_MaouRecord;

        public static string CreditMes;

        public static string[] TutorialMenuMes;
        public static string[] Tutorial;


      
        /// <summary>
        /// MonsterVocation holds Vocation objects rather than text, so this class carries game data
        /// as well as messages; a null array and a null element both fail only when accessed.
        /// </summary>
        public static Vocation[] MonsterVocation ;

        public static string[] FurnitureTypeName;

        public static string[] FurnitureTypeDescription;

        /// <summary>
        /// The furniture field holds Furniture objects and is named in lower case, unlike the
        /// string fields around it.
        /// </summary>
        public static Furniture[] furniture;

        public static string[] ShuzokuName;

        /// <summary>
        /// These three int arrays are null until assigned; once an array is created with new, any
        /// element not yet filled reads as 0, not null.
        /// </summary>
        public static int[] MonsterVersus;
        public static int[] MonsterMoodPlus;
        public static int[] MonsterMoodMinus;
        
        public static string[] ShuzokuDescription;

        public static string[] MonsterTypeName;
        /// <summary>
        /// Each of these fields is an array of lists, so there are two levels of null: the array
        /// itself, and each slot, which stays null in a new array until a List&lt;string&gt; is
        /// stored there. Reading MonsterNameHead[i].Count needs both the array and slot i to be
        /// set.
        /// </summary>
        public static List<string>[] MonsterNameHead;
        public static List<string>[] MonsterNameLast;
        public static List<string>[] MonsterNameLastF;
        public static List<string>[] MonsterGobi;
        public static string[] MonsterDescription;
        public static string[] MonsterDesc2;

        /// <summary>
        /// The hero fields use the same array-of-lists shape for HeroNameHead and HeroNameLast, but
        /// there are no hero fields matching MonsterNameLastF or MonsterGobi.
        /// </summary>
        public static string[] HeroTypeName;
        public static List<string>[] HeroNameHead;
        public static List<string>[] HeroNameLast;
        public static string[] HeroLevelName;
        public static string[] HeroDescription;

        /// <summary>
        /// defaultParty is a single field, not an array, so the program has one EnemyParty under
        /// this name at any time.
        /// </summary>
        public static EnemyParty defaultParty;
        /// <summary>
        /// kanbanEvent is an array of KanbanEvent values and follows the same null-until-assigned
        /// rule as the other arrays.
        /// </summary>
        public static KanbanEvent[] kanbanEvent;
    }
}
