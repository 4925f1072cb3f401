// The host's part: plays the game's scenes on the engine stand-in (see README.md). Filled by the issue on the stand-ins.
namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
