/*
 * Holds one message string and an integer type, which are always set together through SetMsg.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;

namespace Maison
{
    public class EventScreen
    {

        public string msg;
        public int type;

        public EventScreen()
        {
        }

        public void SetMsg(string tMsg, int tType)
        {
            this.msg = tMsg;
            this.type = tType;
        }
    }
}
