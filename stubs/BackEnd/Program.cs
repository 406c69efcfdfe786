// Stands in for the SDK's back end (not in this code): starts BackEndServer on the address the
// local server configuration names, or on the URL given as the first argument.
namespace talretra.BackEnd
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var app = BackEndServer.Create(args.Length > 0 ? args[0] : BackEndServer.DefaultUrl);
            Console.WriteLine("Stand-in back end listening on " + (args.Length > 0 ? args[0] : BackEndServer.DefaultUrl));
            await app.RunAsync();
        }
    }
}
