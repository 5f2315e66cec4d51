// Stand-in for the Microsoft XNA Framework 3.1: the game names this namespace and uses nothing in
// it, so it holds one empty class.
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide { }
}
