using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace BrimeTra.Tests
{
    /// <summary>Certificates made for the run (examples/make-certificates.sh) and the stand-in service started on a free loopback port.</summary>
    public sealed class StandInService : IDisposable
    {
        public const string Password = "test";
        public readonly string CertificateFolder = Path.Combine(Path.GetTempPath(), "brimetra-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        /// <summary>The example's folder (examples/declaration.xml, the declaration every transmitter takes).</summary>
        public readonly string Examples;
        private readonly Process process;

        public StandInService()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.File.Exists(Path.Combine(root, "BrimeTra.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Examples = Path.Combine(root, "examples");
            Run("bash", Path.Combine(Examples, "make-certificates.sh") + " " + CertificateFolder + " " + Password);
            AddToStores();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            Directory.CreateDirectory(File("jobs"));
            process = Process.Start(new ProcessStartInfo("mono", string.Join(" ", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrireLioService.exe"),
                port, Path.Combine(CertificateFolder, "receiver.pfx"), Password, File("jobs"))) { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine();
        }

        public string File(string name) { return Path.Combine(CertificateFolder, name); }

        /// <summary>A job's request as the service keeps it.</summary>
        public string Kept(string jobKey) { return File(Path.Combine("jobs", jobKey + ".xml")); }

        /// <summary>Puts the run's certificates where a payroll program's installer leaves them (the current user's stores).</summary>
        private void AddToStores()
        {
            Add(StoreName.Root, new X509Certificate2(File("root.cer")));
            Add(StoreName.TrustedPeople, new X509Certificate2(File("receiver.cer")));
            Add(StoreName.My, new X509Certificate2(File("receiver.cer")));
            Run("certmgr", "-add -c -p " + Password + " My " + File("transmitter.pfx"));
        }

        private static void Add(StoreName name, X509Certificate2 certificate)
        {
            var store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            store.Close();
        }

        private static void Run(string file, string arguments)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(file + " " + arguments + " failed");
            }
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
            Directory.Delete(CertificateFolder, true);
        }
    }
}
