using System;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Contexts;

namespace Server
{
    // Starts the server.
    internal class ServerStartup
    {
        // Serves until <return> or the end of the input.
        static void Main()
        {
            // Run each incoming call under its caller's signed-in name.
            Context.RegisterDynamicProperty(new Stubs.SignIn(), null, null);

            // Open the channel and register the objects from Server.exe.config.
            RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);

            Console.WriteLine("Server started, press <return> to exit.");
            Console.ReadLine();
        }
    }
}
