#region Using Statements
#endregion

namespace Maison
{
#if WINDOWS || XBOX
    static class Program
    {
        static void Main()
        {
            using (Maison game = new Maison())
            {
                game.Run();
            }
        }
    }
#endif
}
