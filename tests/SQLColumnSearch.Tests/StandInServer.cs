/*
 * Launches SqlServerStandIn through dotnet on the tests/data databases at a free loopback port,
 * waits for its ready line, and exposes the server name; Connect logs in through dbsHandler and
 * Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace SQLColumnSearch.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on the test databases in tests/data, on a free loopback port.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        public const string User = "sa";
        public const string Password = "Secret1";
        public readonly string Name;
        private readonly Process process;

        public StandInServer()
        {
            // The tests run from tests/SQLColumnSearch.Tests/bin/<configuration>/net48.
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // Five parents up from net48 pass the configuration, bin, SQLColumnSearch.Tests and
            // tests folders to reach the root.
            var root = output.Parent.Parent.Parent.Parent.Parent.FullName;
            // The tests' configuration folder name picks the matching build, so a Debug run starts
            // the Debug build.
            var standIn = Path.Combine(root, "stubs", "SqlServer", "bin", output.Parent.Name, "net10.0", "SqlServerStandIn.dll");
            // Port 0 lets the system pick a free port, which is read back and released so the
            // process can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            process = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}\" \"{1}\" {2} {3} {4}", standIn, Path.Combine(root, "tests", "data"), port, User, Password))
            {
                // Redirecting standard output needs the shell off.
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The stand-in prints one line once it listens.
            if (process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("The SQL Server stand-in did not start: " + standIn);
            }
            // The comma form names a SQL Server port.
            Name = string.Format("localhost,{0}", port);
            // A folder per port keeps each run's settings apart.
            Configuration.AppDataFolderName = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SQLColumnSearch.Tests" + port)).FullName;
        }

        /// <summary>
        /// Connects afresh, so no tables are skipped and every type is used.
        /// </summary>
        public DB Connect(string database)
        {
            dbsHandler.Connect(Name, User, Password);
            Assert.True(dbsHandler.isConnected, dbsHandler.ConnectionError);
            return dbsHandler.MyDBServer[Name][database];
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    /// <summary>
    /// Test classes in this collection share one instance, made once and disposed after all of
    /// them.
    /// </summary>
    [CollectionDefinition("SQL Server stand-in")]
    public class StandInCollection : ICollectionFixture<StandInServer>
    {
    }
}
