/*
 * Tests the updater: a round trip of the file-time map saved as dic.xml, and a full run of
 * Update.exe in its own process against a server folder taken from FTP_ROOT. The full run compiles
 * tiny programs stamped with file versions, builds a program folder and a publish folder whose
 * files differ in write time, writes the version text, dic.xml and two zips into the server
 * folder, then runs the updater under mono and checks which files it replaced and what arguments
 * the setup received.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Ionic.Zip;
using Xunit;
using _Update;

namespace Tests
{
    public class UpdateTests
    {
        [Fact]
        public void DicXmlRoundTrip()
        {
            string path = Path.GetTempFileName();
            var map = new Dictionary<string, DateTime> { { "Lib.dll", new DateTime(2016, 5, 1, 10, 20, 30) } };
            SerializeTest.Serialize(path, new SerializeTest { Map_list = map });
            // The contract namespace is what dic.xml files already on the server carry.
            Assert.Contains("http://schemas.datacontract.org/2004/07/_Update", File.ReadAllText(path));
            // Dictionary equality compares every key and value, so the time must come back
            // exactly.
            Assert.Equal(map, SerializeTest.DeSerialize(path).Map_list);
        }

        /// <summary>
        /// Compiles a console program whose Main holds only body, stamped with the given file
        /// version; any compile error fails the test.
        /// </summary>
        static void Exe(string path, string version, string body) =>
            Assert.Empty(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = path },
                "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")] class P { static void Main(string[] a) { " + body + " } }").Errors);

        static void Write(string path, string text, DateTime time)
        {
            File.WriteAllText(path, text);
            // The write time is set after writing, since writing would overwrite it.
            File.SetLastWriteTime(path, time);
        }

        // Update.exe, started from another folder, takes a newer version (1.10 after 1.9) from the update server
        // stand-in, finds in dic.xml one file older and one newer than the program folder's, downloads Files.zip and
        // the setup, copies only the newer file and starts the setup with the program's name.
        [Fact]
        public void OnlineUpdateDownloadsAndAppliesANewerVersion()
        {
            string server = Environment.GetEnvironmentVariable("FTP_ROOT") + "/httpdocs/";
            string tmp = Path.Combine(Path.GetTempPath(), "update-test-" + Guid.NewGuid().ToString("N"));
            string prog = Path.Combine(tmp, "prog"), pub = Path.Combine(tmp, "pub");
            Directory.CreateDirectory(prog);
            Directory.CreateDirectory(pub);
            foreach (var f in new[] { "Update.exe", "Lib.dll", "DotNetZip.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(prog, f));
            // Numerically 1.10 is newer than 1.9, though as text it sorts before it, so only a
            // numeric comparison sees an update.
            Exe(Path.Combine(prog, "Loan.exe"), "1.9.0.0", "");
            // The setup writes its arguments, joined by spaces, to setup.txt, proving it was
            // started and with what.
            Exe(Path.Combine(pub, "Setup.exe"), "1.10.0.0", "System.IO.File.WriteAllText(@\"" + tmp + "/setup.txt\", string.Join(\" \", a));");
            // A is older here than on the server and B newer, so only A should be replaced.
            Write(Path.Combine(prog, "A.dll"), "old A", new DateTime(2020, 1, 1));
            Write(Path.Combine(prog, "B.dll"), "new B", new DateTime(2022, 1, 1));
            Write(Path.Combine(pub, "A.dll"), "new A", new DateTime(2021, 1, 1));
            Write(Path.Combine(pub, "B.dll"), "old B", new DateTime(2021, 1, 1));

            Directory.CreateDirectory(server + "update");
            File.WriteAllText(server + "update/Loan.txt", "1.10.0.0\nSetup\n");
            SerializeTest.Serialize(server + "update/dic.xml", new SerializeTest { Map_list = new Dictionary<string, DateTime> {
                { "A.dll", new DateTime(2021, 1, 1) }, { "B.dll", new DateTime(2021, 1, 1) } } });
            // An empty directory path puts each entry at the zip's root.
            using (var zip = new ZipFile()) { zip.AddFile(Path.Combine(pub, "A.dll"), ""); zip.AddFile(Path.Combine(pub, "B.dll"), ""); zip.Save(server + "Files.zip"); }
            using (var zip = new ZipFile()) { zip.AddFile(Path.Combine(pub, "Setup.exe"), ""); zip.Save(server + "Setup.zip"); }

            // The working directory is not the program folder, and the argument names the program
            // to update.
            var run = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(prog, "Update.exe") + "\" Loan") { WorkingDirectory = tmp, UseShellExecute = false });
            bool ended = run.WaitForExit(30000);
            if (!ended) run.Kill();
            Assert.True(ended, "Update.exe did not end");
            // The setup may still be running when Update.exe ends: wait up to 50 × 100 ms = 5 s
            // for a non-empty setup.txt.
            for (int i = 0; i < 50 && !(File.Exists(tmp + "/setup.txt") && new FileInfo(tmp + "/setup.txt").Length > 0); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("Loan", File.ReadAllText(tmp + "/setup.txt"));
            Assert.Equal("new A", File.ReadAllText(Path.Combine(prog, "A.dll")));
            // B keeps the program folder's own newer copy.
            Assert.Equal("new B", File.ReadAllText(Path.Combine(prog, "B.dll")));
            Directory.Delete(tmp, true);
        }
    }
}
