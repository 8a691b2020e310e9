/*
 * Drives image generation through the progress dialog. Param writes a sysbin and a firmware file
 * into a temp folder and fills a WriteParam with TZ2000 addresses and paths. Generate then shows
 * GenProgressForm modally with that param and returns its dialog result. The first test plants an
 * info-area offset in the sysbin and checks the written image with ImageAssert. The second gives a
 * sysbin shorter than that offset and expects any result but OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TZ_Gen_Boot
{
    public class GenerateTests
    {
        // As button_output_Click fills it for TZ2000: one jump address.
        static WriteParam Param(string dir, byte[] sysbin, byte[] fw)
        {
            WriteParam param = new WriteParam();
            param.CpuString = "TZ2000";
            param.SysbinFilePath = Path.Combine(dir, "sysbin.bin");
            param.FwFilePath = Path.Combine(dir, "fw.bin");
            param.OutputFilePath = Path.Combine(dir, "out.bin");
            // The address is parsed from hexadecimal text, giving 0x80000000 here and 0x80000100
            // for the single jump address.
            param.LoadAddress = Convert.ToUInt32("80000000", 16);
            param.JumpAddressList = new List<uint> { Convert.ToUInt32("80000100", 16) };
            File.WriteAllBytes(param.SysbinFilePath, sysbin);
            File.WriteAllBytes(param.FwFilePath, fw);
            return param;
        }

        static DialogResult Generate(WriteParam param)
        {
            using (GenProgressForm form = new GenProgressForm())
            {
                form.Param = param;
                // ShowDialog blocks until the form closes, so the result reflects the finished
                // generation.
                return form.ShowDialog();
            }
        }

        [Fact]
        public void GenerateWritesImageAndLoaderParameters()
        {
            // 0x1235 bytes: 3 bytes of padding; TZ2000 keeps the info area offset at 0x170.
            byte[] sysbin = Enumerable.Range(0, 0x1235).Select(i => (byte)(i % 251)).ToArray();
            // This stores 0x1000 at offset 0x170, so the loader fields are written from 0x1004 up
            // to 0x1044. All of them fit inside the 0x1235-byte sysbin.
            ImageAssert.Put(sysbin, 0x170, 0x1000);
            byte[] fw = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();
            WriteParam param = Param(ImageAssert.NewDir(), sysbin, fw);

            Assert.Equal(DialogResult.OK, Generate(param));

            ImageAssert.Equal(sysbin, fw, 0x1000, 0x80000000, new uint[] { 0x80000100 }, File.ReadAllBytes(param.OutputFilePath));
        }

        [Fact]
        public void GenerateFailsWhenImageEndsBeforeInfoAreaOffset()
        {
            // A 0x100-byte sysbin ends before offset 0x170, so no info-area offset can be read
            // from it.
            WriteParam param = Param(ImageAssert.NewDir(), new byte[0x100], new byte[16]);

            Assert.NotEqual(DialogResult.OK, Generate(param));
        }
    }
}
