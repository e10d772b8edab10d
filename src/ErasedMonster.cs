/*
 * Records the identity of a monster that has left through a door, so it can be listed after the
 * live agent is gone.
 */
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// ドアで消滅させたエージェントクラス
    /// </summary>
    public class ErasedMonster
    {
        public string personalName;
        public int vocation;
        public int day;
        public byte id;
        public byte sex;
        public int roomNum;
        public bool isChild;
        public int[] parent;
        public int lover;

        public string reason;//追い出した理由
        public bool isDead;//倒された

        public ErasedMonster()
        {            
        }

        public ErasedMonster( ref AgentState state, string reason )
        {
            this.personalName = state.personalName;
            this.vocation = state.vocation;
            this.day = state.day;
            this.id = state.id;
            this.sex = state.sex;
            this.roomNum = state.roomNum;
            this.isChild = state.isChild;
            // Arrays are reference types, so this shares the state's parent array rather than
            // copying it.
            this.parent = state.parent;
            this.lover = state.lover;
            this.reason = reason;
            // A hitpoint of zero or below marks the monster as dead.
            if( 0 < state.hitpoint) isDead = false;
            else isDead = true;
        }
    }    
}
