/*
 * Turns an attack or visual effect into an agent that follows the normal agent update path. The
 * constructor shifts the given side type by two, links the effect to its target by serial, and
 * picks a burn, big-burn or love animation from the effect id. Each Update runs the shared
 * AgentControl logic and then advances the effect animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// Effect Agent : エフェクトの扱いのエージェント
    /// </summary>
    public class EffectAgent : Agent
    {
        public EffectAgent(byte id, Vector2 tPosition, int tFloor, int tDir, float tAttackPower, int tSerial, byte type)
        {
            this.State = new AgentState();
            // Adding 2 maps side 0 to MonsterEffect and side 1 to HeroEffect in AgentType.
            this.State.type = (byte)(type + 2);

            this.State.id = id;
            this.State.serial = NewSerial();
            this.State.move = AgentMove.Move;
            this.State.target = AgentTarget.Agent;
            // targetNum holds the target agent's serial rather than a list index, while the effect
            // takes a fresh serial of its own.
            this.State.targetNum = tSerial;
            this.State.hitpoint = 1;
            this.State.position = tPosition;
            this.State.floor = tFloor;
            this.State.dir = tDir;
            this.State.attackpower = tAttackPower;
            // Ids not named in this switch keep the animation state that the new AgentState's
            // Animation starts with.
            switch (id)
            {
                case (byte)AnimeType.Fire:
                case (byte)AnimeType.Fuda:
                case (byte)AnimeType.Inazuma:
                case (byte)AnimeType.Rs_attack:
                case (byte)AnimeType.Shield:
                    this.State.anim.State = AnimationState.Burn;
                    break;

                case (byte)AnimeType.Capcure:
                case (byte)AnimeType.Furadanco:
                    this.State.anim.State = AnimationState.BigBurn;
                    break;

                case (byte)AnimeType.Heart:
                    this.State.anim.State = AnimationState.Love;
                    break;
            }
        }

        /// <summary>
        /// Leaves State unassigned; the fields must be filled in before Update runs.
        /// </summary>
        public EffectAgent()
        {
        }

        //================================================================================
        /// <summary>
        /// AgentControlで総合的に計算
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="cursorControl"></param>
        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            AgentControl.Update(ref this.State, ref gameTime);
            AnimationUpdate.EffectAnimUpdate(gameTime, ref this.State.anim);
            if (this.State.id == (int)AfterEffect.Firepum || this.State.id == (int)AfterEffect.Rs_defence)
            {
                // The rotation step is proportional to both dir and elapsed time. For example, dir
                // 1 and gameTime 16 add 0.16 per update.
                this.State.anim.Rotation += this.State.dir * 0.01f * (float)(gameTime);
            }
        }
    }    
}
