/*
 * Holds the mutable per-agent state: movement, target, timers, location, combat stats and personal
 * data. The constructor sets defaults for a freshly spawned agent that starts off-screen on floor
 * 0. The three stat properties read the stored base values and add weather and room-mood bonuses
 * through AgentControl and AgentDatas, so callers that need effective combat values should use
 * them rather than the raw fields.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// エージェントの状態
    /// </summary>
    public class AgentState
    {
        /// <summary>
        /// addStatusに渡す能力の種類（怠け癖は魔法防御力として扱う）
        /// </summary>
        public static class states
        {
            public const int lazy = 3;
        }

        public AgentMove move;
        public AgentTarget target;
        public int targetNum;
        public int waitNum;
        public double tick;
        public double longtick;
        public double bartick;
        public Animation anim;
        public Animation stateAnim;
        public Vector2 position;
        public byte id;
        public byte type;
        public int serial;
        public int floor;
        public int dir;
        public AgentField field;
        public int roomNum;
        public int roomTNum;
        public AgentMove oldmove;
        public float hitpoint;
        public float hitpoint_max;
        public float attackpower;
        public float defence;
        public float defenceFar;
        public bool finished;
        public byte sex;
        public string personalName;
        public int level;
        public bool isChild;
        public int vocation;
        public int day;
        public bool escape;
        public int lover;
        public int[] parent;
        public AgentOutDoing doOut;
        public AgentRoomDoing doRoom;
        public float atr_active;
        public float atr_playful;
        public float atr_brave;
        public float atr_desire;
        public float atr_clean;
        public float atr_charm;
        public int wantKagu;
        public float hitpoint_add;
        public float attackpower_add;
        public float defence_add;
        public float defenceFar_add;
        public float hitpoint_par;
        public float attackpower_par;
        public float defence_par;
        public float defenceFar_par;
        public float hitpoint_smax;
        public float attackpower_smax;
        public float defence_smax;
        public float defenceFar_smax;
        public int wantKaguLine;

        public FurnitureUse inRoomDoing = new FurnitureUse();
        public List<int> effected = new List<int>();

        /// <summary>
        /// 天気と部屋の雰囲気を反映した攻撃力
        /// </summary>
        public float AttackPower
        {
            get
            {
                // Only type 0 (Monster in AgentType) is scaled by the weather factor for its id;
                // heroes and effects keep the raw value.
                float power = (type == 0) ? attackpower * AgentControl.calcWeatherStatus(id) : attackpower;
                // A negative roomNum means the agent has no room, so no mood bonus and no clamping
                // apply; the possibly weather-scaled value is returned as is.
                if (roomNum >= 0)
                {
                    // The power is multiplied by five when vocation equals 108, then the room mood
                    // times the monster's GrowAttack is added. Example: power 12, mood 5,
                    // GrowAttack 2 gives 12 + 10 = 22, which is then clamped to the range 1 to
                    // Setting.AttackPowerMax.
                    float result = ((vocation == 108) ? power * 5f : power) + AgentControl.calcMoodStatus(roomNum) * AgentDatas.MonsterData[id].GrowAttack;
                    if (result < 1f) return 1f;
                    if (result > Setting.AttackPowerMax) return Setting.AttackPowerMax;
                    return result;
                }
                return power;
            }
        }

        /// <summary>
        /// 天気と部屋の雰囲気を反映した防御力
        /// </summary>
        public float Defence
        {
            get
            {
                float value = (type == 0) ? defence * AgentControl.calcWeatherStatus(id) : defence;
                if (roomNum >= 0)
                {
                    // Defence is a fraction, so the mood bonus is scaled by 0.01. Example: defence
                    // 0.3, mood 10, GrowDefence 0.5 gives 0.3 + 0.05 = 0.35, kept within 0 to
                    // 0.99.
                    float result = value + AgentControl.calcMoodStatus(roomNum) * 0.01f * AgentDatas.MonsterData[id].GrowDefence;
                    if (result < 0f) return 0f;
                    if (result > 0.99f) return 0.99f;
                    return result;
                }
                return value;
            }
        }

        /// <summary>
        /// 天気と部屋の雰囲気を反映した遠距離防御力
        /// </summary>
        public float DefenceFar
        {
            get
            {
                float value = (type == 0) ? defenceFar * AgentControl.calcWeatherStatus(id) : defenceFar;
                if (roomNum >= 0)
                {
                    // Same formula and 0 to 0.99 clamp as Defence, but using GrowDefenceFar for
                    // the far-range value.
                    float result = value + AgentControl.calcMoodStatus(roomNum) * 0.01f * AgentDatas.MonsterData[id].GrowDefenceFar;
                    if (result < 0f) return 0f;
                    if (result > 0.99f) return 0.99f;
                    return result;
                }
                return value;
            }
        }

        public AgentState()
        {
            field = AgentField.Field;
            move = AgentMove.Spawn;
            oldmove = AgentMove.Wait;
            target = AgentTarget.None;
            targetNum = -1;
            waitNum = 0;
            roomNum = -1;
            roomTNum = -1;
            tick = 0;
            longtick = 0;
            // bartick starts at -1, unlike tick and longtick, which start at 0.
            bartick = -1;
            floor = 0;
            dir = 0;
            day = 1;
            wantKagu = -1;
            wantKaguLine = 0;
            isChild = false;
            finished = false;
            escape = false;
            lover = -1;
            doOut = AgentOutDoing.Back;
            doRoom = AgentRoomDoing.Other;
            // Each parent entry is a random value from -10000 to -1, so a new agent's parent ids
            // are always negative.
            parent = new int[] { -Setting.rand.Next(10000) - 1, -Setting.rand.Next(10000) - 1 };
            // The agent starts 50 units left of the origin, at the Y of floor 0 in the current
            // mansion type's layout, so MyGameData.mansion must be set before any AgentState is
            // built.
            position = new Vector2(-50f, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor].Y);
            anim = new Animation();
            effected.Clear();
            hitpoint_add = 0f;
            attackpower_add = 0f;
            defence_add = 0f;
            defenceFar_add = 0f;
            hitpoint_par = 0f;
            attackpower_par = 0f;
            defence_par = 0f;
            defenceFar_par = 0f;
            hitpoint_smax = 10f;
            attackpower_smax = 0f;
            defence_smax = 0f;
            defenceFar_smax = 0f;
        }
    }
}
