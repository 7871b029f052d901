using System;
using System.IO;
using System.Linq;
using System.Net;
using ATWebServices;
using Xunit;

namespace CysaDex.Tests
{
    // Starts the AT stand-in in this process and sends the library's requests to it as their HTTP proxy.
    public class StandInFixture : IDisposable
    {
        public static readonly string DataDir = Path.Combine(FindRoot(), "stubs", "ATWebServices", "data");

        public ATStandIn Server { get; private set; }
        public string AtCertSN { get; private set; }
        public string ClientCertSN { get; private set; }

        public StandInFixture()
        {
            Server = new ATStandIn();
            Server.Start(DataDir, 0);
            // Start runs first so that Port is known; DefaultWebProxy is a static, process-wide
            // setting.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Server.Port);
            // Each line must be KEY=VALUE with no further '='; only the value is trimmed.
            var serials = File.ReadAllLines(Path.Combine(DataDir, "serials.env")).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1].Trim());
            AtCertSN = serials["AT_CERT_SN"];
            ClientCertSN = serials["CLIENT_CERT_SN"];
        }

        public T Service<T>() where T : ATService
        {
            return Server.Service<T>();
        }

        public void Dispose()
        {
            Server.Stop();
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "CysaDex.csproj")))
            {
                // BaseDirectory ends in a separator; without trimming it, GetDirectoryName would
                // return the same directory.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    /// <summary>
    /// xUnit shares one StandInFixture instance among every test class in the "AT" collection.
    /// </summary>
    [CollectionDefinition("AT")]
    public class ATCollection : ICollectionFixture<StandInFixture>
    {
    }
}
