/*
 * Starts real engines and checks the startup path: one test waits for every startup step in
 * AlertLog.txt, then connects to the three bus ports and looks for the UDP port among bound
 * sockets. The other test writes a plain PASSWORD into the ini, expects the engine to rewrite it
 * as a comma-separated list of numbers, and checks that a restart keeps it and still reaches the
 * database.
 */
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace AlertEngine.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads PASSWORD from this engine's ini copy; it is empty when no such line exists.
        /// </summary>
        static string Password(Engine engine)
        {
            return Regex.Match(File.ReadAllText(engine.IniPath), "(?m)^PASSWORD=(.*)$").Groups[1].Value.Trim();
        }

        [Fact]
        public void TheEngineStartsEveryPartAndOpensItsEndpoints()
        {
            using (var engine = new Engine(5610).Start())
            {
                string[] steps =
                {
                    "PredefinedQuery.enc loaded", "Asset Master has been loaded.", "Market Statistics has been loaded.",
                    "Startup STP has been executed.", "Nesper configuration has been done.",
                    "MSMQ configuration for writting data in queue has been done.", "Database query has been loaded.",
                    "MSMQ configuration for reading data in queue has been done.",
                };
                // The last step can be logged after the console's startup line, so the test waits
                // for it before checking the rest.
                Assert.True(Engine.WaitFor(() => engine.AlertLog.Contains(steps[steps.Length - 1])), engine.AlertLog);
                foreach (string step in steps)
                    Assert.Contains(step, engine.AlertLog);
                Assert.DoesNotContain("Exception", engine.AlertLog);
                Assert.DoesNotContain("failed", engine.AlertLog);

                // The three bus endpoints accept connections and the feed's UDP port is bound.
                for (int port = 5611; port <= 5613; port++)
                    using (var client = new TcpClient("127.0.0.1", port))
                        Assert.True(client.Connected);
                // /proc/net/udp shows local ports as four hex digits; base 5610 gives UDP 5619,
                // which is 15F3.
                Assert.Contains(":" + engine.UdpPort.ToString("X4") + " ", File.ReadAllText("/proc/net/udp"));
            }
        }

        [Fact]
        public void APlainPasswordIsStoredEncryptedAndReadBackAtTheNextStart()
        {
            // The setting replaces the template's PASSWORD line with the plain value before the
            // first start.
            using (var engine = new Engine(5620, "PASSWORD=nesper").Start())
            {
                string stored = Password(engine);
                Assert.NotEqual("nesper", stored);
                Assert.Matches("^[0-9]+(,[0-9]+)+$", stored);

                engine.Restart();
                Assert.True(Engine.WaitFor(() => engine.AlertLog.Contains("Database query has been loaded.")), engine.AlertLog);
                // An "Access denied" in the log would mean the database rejected the password read
                // back from the rewritten ini.
                Assert.DoesNotContain("Access denied", engine.AlertLog);
                Assert.Equal(stored, Password(engine));
            }
        }
    }
}
