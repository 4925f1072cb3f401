// Stand-in for the game's server: see README.md. Filled by the issue on the client and the server.
namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
