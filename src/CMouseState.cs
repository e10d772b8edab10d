/*
 * Plain value snapshot of one mouse reading: pointer position, scroll wheel value and the three
 * button states, all set together by the constructor so a reader gets a single consistent frame.
 */
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// マウスの状態（座標は拡大前の1280x720座標に変換済み）。
    /// Setting.GetMouseState() が作り、InputState などが読む
    /// </summary>
    public struct CMouseState
    {
        public int X;
        public int Y;
        public int ScrollWheelValue;
        public ButtonState LeftButton;
        public ButtonState MiddleButton;
        public ButtonState RightButton;

        public CMouseState(int x, int y, int scrollWheel, ButtonState leftButton, ButtonState middleButton, ButtonState rightButton)
        {
            X = x;
            Y = y;
            ScrollWheelValue = scrollWheel;
            LeftButton = leftButton;
            MiddleButton = middleButton;
            RightButton = rightButton;
        }
    }
}
