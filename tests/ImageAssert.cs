/*
 * Shared helpers for the tests. NewDir makes a fresh, uniquely named temp folder. Equal checks the
 * image length, the zero padding and the firmware tail. It then patches a copy of the sysbin with
 * the expected loader fields, placed at offsets from info, and compares that copy with the head of
 * the image. Put writes a uint into an array in BitConverter's byte order.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace TZ_Gen_Boot
{
    /// <summary>
    /// Checks a boot image: sysbin, zero padding to 4 bytes, firmware, and the loader parameters
    /// in the info area that the sysbin points to.
    /// </summary>
    static class ImageAssert
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tz_gen_boot_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Equal(byte[] sysbin, byte[] fw, uint info, uint load, uint[] jumps, byte[] image)
        {
            // This pads to a multiple of 4: a 0x1235-byte sysbin gives (4 - 1) % 4 = 3 bytes, and
            // a multiple of 4 gives 0.
            int pad = (4 - sysbin.Length % 4) % 4;
            Assert.Equal(sysbin.Length + pad + fw.Length, image.Length);
            Assert.Equal(new byte[pad], image.Skip(sysbin.Length).Take(pad).ToArray());
            Assert.Equal(fw, image.Skip(sysbin.Length + pad).ToArray());

            byte[] expected = (byte[])sysbin.Clone();
            Put(expected, info + 0x4, 1);
            Put(expected, info + 0x8, load);
            Put(expected, info + 0xC, (uint)fw.Length);
            for (uint i = 0; i < jumps.Length; i++)
            {
                // Jump addresses fill consecutive 4-byte slots starting at info + 0x10.
                Put(expected, info + 0x10 + 4 * i, jumps[i]);
            }
            // This field holds 0x4800 plus the padded sysbin length. For example, 0x4800 + 0x1238
            // = 0x5A38.
            Put(expected, info + 0x40, (uint)(0x4800 + sysbin.Length + pad));
            Assert.Equal(expected, image.Take(sysbin.Length).ToArray());
        }

        public static void Put(byte[] data, uint offset, uint value)
        {
            BitConverter.GetBytes(value).CopyTo(data, offset);
        }
    }
}
