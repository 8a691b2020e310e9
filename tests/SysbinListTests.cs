/*
 * Checks how SysbinFileInfoList reads the per-CPU CSV lists, named "sysbinlist" plus the CPU
 * string. The first test reads the shipped lists from the test output folder. It checks their file
 * names in order, the label and two-line description of the first TZ2000 row, and the empty label
 * of the second row. The second test copies the exe to a temp folder beside a one-column TZ2000
 * list and starts it with no arguments so the main window loads that list. It passes only if the
 * process is still running after five seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace TZ_Gen_Boot
{
    public class SysbinListTests
    {
        // The shipped lists, read as comboBox_cpu_SelectIndexChanged reads them.
        static SysbinFileInfoList Shipped(string cpu)
        {
            return new SysbinFileInfoList(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysbinlist" + cpu + ".csv"));
        }

        [Fact]
        public void ShippedListsHoldRowsInOrder()
        {
            SysbinFileInfoList tz2000 = Shipped("TZ2000");
            Assert.Equal(new[] { "sysbin_tz2000_a.bin", "sysbin_tz2000_b.bin" }, tz2000.L.Select(e => e.FileName));
            Assert.Equal("TZ2000 SPIフラッシュブート", tz2000.L[0].UI);
            // Carriage returns are removed before splitting, so CRLF and LF line ends each count
            // as one break.
            Assert.Equal(2, tz2000.L[0].Description.Replace("\r", "").Split('\n').Length);
            Assert.Equal("", tz2000.L[1].UI);

            SysbinFileInfoList tz3000 = Shipped("TZ3000");
            Assert.Equal(new[] { "sysbin_tz3000.bin" }, tz3000.L.Select(e => e.FileName));
        }

        [Fact]
        public void MainWindowStartsWithRowHoldingFileNameAlone()
        {
            // A row with no label or description column leaves UI and Description null.
            string dir = ImageAssert.NewDir();
            // The exe is copied so that its startup folder holds the test's own list instead of
            // the shipped one.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TZ_Gen_Boot.exe"), Path.Combine(dir, "TZ_Gen_Boot.exe"));
            File.WriteAllText(Path.Combine(dir, "sysbinlistTZ2000.csv"), "sysbin_tz2000_a.bin\r\n");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "TZ_Gen_Boot.exe") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // A fault while MainForm loads the list ends the process at once; the window stays up.
                bool exited = p.WaitForExit(5000);
                // A process that is still running is killed so that no window is left open after
                // the test.
                if (!exited) p.Kill();
                // Standard error is read only when the process exited, so its fault text appears
                // in the failure message.
                Assert.False(exited, exited ? p.StandardError.ReadToEnd() : "");
            }
        }
    }
}
