/*
 * Sets up log4net logging, checks that there is exactly one command-line argument and that it is a
 * usable address, then hands that address to a new instance of the chosen protocol type.
 */
using System;
using log4net;
using log4net.Config;
using Miletia.ClientGateway.Protocols;

namespace Miletia.ClientGateway
{
    public static class Utils
    {
        public static readonly ILog Logger = LogManager.GetLogger(typeof(Utils));

        public static string ApplicationName => typeof(Utils).Assembly.GetName().Name;

        public static void InitializeApp<T>(string[] args) where T : IProtocol, new()
        {
            BasicConfigurator.Configure();
            Uri uri;
            // A missing or extra argument, a relative string or a URI with an empty host ends in
            // the usage error.
            if (args.Length != 1 || !Uri.TryCreate(args[0], UriKind.Absolute, out uri) || uri.Host == "")
                throw new LocalizedException("Usage: " + ApplicationName + " vnc://host[:port]");
            new T().Launch(uri);
        }
    }
}
