/*
 * Runs the built executable as a child process in command-line mode and checks what it produces.
 * Run quotes each argument, starts the exe under mono with path mapping turned on, and returns
 * standard output followed by standard error. One test serializes settings to XML the way the main
 * window saves them for TZ3000, then builds an image from those settings. ImageAssert compares
 * that image against the sysbin shipped beside the exe. The other test checks the usage text and
 * that a missing settings file leaves no output image.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;

namespace TZ_Gen_Boot
{
    /// <summary>
    /// Runs the built exe under mono, so that it reads its sysbin from its own startup folder.
    /// </summary>
    public class CmdLineTests
    {
        static readonly string ExePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TZ_Gen_Boot.exe");

        static string Run(params string[] args)
        {
            // Each argument is wrapped in double quotes so that a path with spaces stays a single
            // argument.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + ExePath + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            // The saved sysbin path uses backslashes, and this setting lets mono resolve them on
            // other platforms.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to its end before standard error, and both go into one
                // string, so a test can match text from either stream.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void CommandLineBuildsImageFromSavedSettings()
        {
            string dir = ImageAssert.NewDir();
            // As button_save_config_Click writes it for TZ3000.
            ConfigParam config = new ConfigParam();
            config.CpuString = "TZ3000";
            // The path starts with a backslash and is resolved against the exe's own folder, which
            // is where the test reads the expected sysbin from.
            config.SysbinFilePath = @"\sysbin\TZ3000\sysbin_tz3000.bin";
            config.LoadAddress = 0x40000000;
            config.JumpAddressList.Add(new JumpAddress { Value = 0x40000100 });
            config.JumpAddressList.Add(new JumpAddress { Value = 0x40000200 });
            string configPath = Path.Combine(dir, "config.xml");
            using (FileStream fs = new FileStream(configPath, FileMode.Create))
            {
                new XmlSerializer(typeof(ConfigParam)).Serialize(fs, config);
            }
            byte[] fw = Enumerable.Range(0, 1500).Select(i => (byte)(i * 3)).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "fw.bin"), fw);

            Run(configPath, Path.Combine(dir, "fw.bin"), Path.Combine(dir, "out.bin"));

            byte[] sysbin = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(ExePath), "sysbin", "TZ3000", "sysbin_tz3000.bin"));
            // The info-area offset is taken from the 32-bit value at offset 0x130 of the TZ3000
            // sysbin, and the two jump addresses are expected in the order they were added.
            ImageAssert.Equal(sysbin, fw, BitConverter.ToUInt32(sysbin, 0x130), 0x40000000, new uint[] { 0x40000100, 0x40000200 },
                File.ReadAllBytes(Path.Combine(dir, "out.bin")));
        }

        [Fact]
        public void CommandLineReportsWrongArgumentsAndMissingSettings()
        {
            // Two arguments instead of three must give the usage line.
            Assert.Contains("Usage : TZ_Gen_Boot.exe config_file input_file output_file", Run("a", "b"));

            string dir = ImageAssert.NewDir();
            string output = Run(Path.Combine(dir, "none.xml"), Path.Combine(dir, "fw.bin"), Path.Combine(dir, "out.bin"));
            // The settings file does not exist, so its name must appear in the output and no image
            // may be written.
            Assert.Contains("none.xml", output);
            Assert.False(File.Exists(Path.Combine(dir, "out.bin")));
        }
    }
}
