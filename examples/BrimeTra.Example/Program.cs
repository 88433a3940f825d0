// A payroll program's part: creates the transmitter named on the command line, points it at the
// service, installs and sets its certificates, and runs Ping, CheckInteroperability (signed, then
// encrypted) and DeclareSalary on the declaration file given, printing what comes back or the error.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using BrimeTra;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: BrimeTra.Example.exe Transmitter5|Transmitter4|Transmitter3 <url> <declaration.xml> <certificate folder> [pfx password]");
            return 2;
        }
        string dir = args[3], password = args.Length > 4 ? args[4] : "";
        var declaration = new XmlDocument();
        declaration.Load(args[2]);
        var receiver = new X509Certificate2(dir + "/receiver.cer");
        var transmitter = new X509Certificate2(dir + "/transmitter.pfx", password, X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
        if (args[0] == "Transmitter5")
        {
            var t = new Transmitter5();
            Run("InstallCertificates", () => { t.InstallCertificates(dir + "/root.cer", dir + "/receiver.cer", dir + "/transmitter.pfx", password, false); return "installed"; });
            AddToStores(receiver, transmitter);
            t.SetReceiverCertificate(receiver.Thumbprint, Transmitter5.CertificateSearchMode.FindByThumbprint);
            t.SetTransmitterCertificate(transmitter.Thumbprint, Transmitter5.CertificateSearchMode.FindByThumbprint);
            t.SetUrl(args[1]);
            Run("Ping", () => { t.Ping("example 1.0", "", out DateTime time); return time.ToString("o"); });
            foreach (bool encrypt in new[] { false, true })
            {
                t.SetEncryption(encrypt);
                Run("CheckInteroperability" + (encrypt ? " (encrypted)" : " (signed)"), () => { t.CheckInteroperability("example 1.0", "Example"); return "passed"; });
            }
            Run("DeclareSalary", () => { t.DeclareSalary(declaration, out _, out _, out _, out string jobKey, out _); return "job key " + jobKey; });
        }
        else
        {
            Transmitter4 t = args[0] == "Transmitter3" ? new Transmitter3() : new Transmitter4();
            Run("InstallCertificates", () => { t.InstallCertificates(dir + "/root.cer", dir + "/receiver.cer", dir + "/transmitter.pfx", password); return "installed"; });
            AddToStores(receiver, transmitter);
            t.SetReceiverCertificate(receiver.Thumbprint, Transmitter4.CertificateSearchMode.FindByThumbprint);
            t.SetTransmitterCertificate(transmitter.Thumbprint, Transmitter4.CertificateSearchMode.FindByThumbprint);
            t.SetUrl(args[1]);
            Run("Ping", () => { t.Ping(out DateTime time); return time.ToString("o"); });
            foreach (bool encrypt in new[] { false, true })
            {
                t.SetEncryption(encrypt);
                Run("CheckInteroperability" + (encrypt ? " (encrypted)" : " (signed)"), () => { t.CheckInteroperability("Example"); return "passed"; });
            }
            Run("DeclareSalary", () => { t.DeclareSalary(declaration, out _, out _, out _, out string jobKey, out _); return "job key " + jobKey; });
            Run("SynchronizeContract", () => { t.SynchronizeContract(declaration, out _, out _, out _, out string jobKey, out _); return "job key " + jobKey; });
        }
        return 0;
    }

    /// <summary>Where InstallCertificates refuses them (no licence), the certificates are put in the user's stores as an installer would.</summary>
    static void AddToStores(X509Certificate2 receiver, X509Certificate2 transmitter)
    {
        foreach (var (name, certificate) in new[] { (StoreName.TrustedPeople, receiver), (StoreName.My, transmitter) })
        {
            var store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            store.Close();
        }
    }

    static void Run(string job, Func<string> call)
    {
        try { Console.WriteLine(job + ": " + call()); }
        catch (Exception e) { Console.WriteLine(job + ": " + e.GetType().Name + ": " + e.Message); }
    }
}
