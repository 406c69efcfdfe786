// Stands in for the SDK's back end (not in this code): starts BackEndServer on the address the
// local server configuration names.
namespace talretra.BackEnd
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var app = BackEndServer.Create();
            Console.WriteLine("Stand-in back end listening on " + BackEndServer.DefaultUrl);
            await app.RunAsync();
        }
    }
}
