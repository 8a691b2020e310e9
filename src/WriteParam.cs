/*
 * Patches loader parameters into an output file that begins with a sysbin image. WriteWithSysbin
 * reads a 32-bit little-endian pointer from a CPU-dependent table offset in the file. Write then
 * stores the load source, load address, firmware length, jump addresses and the
 * load-source-specific block at fixed offsets from that pointer. All 32-bit values go through
 * ConvWriteEndian32 and ConvReadEndian32, so the file layout is little-endian on any host.
 * SysbinFileInfoList separately reads a Shift_JIS comma-separated list into SysbinFileInfo
 * entries.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TZ_Gen_Boot
{
    /// <summary>
    /// sysbinフォーマット定義
    /// </summary>
    class SysbinFormat
    {
        // ファームウェア部先頭アドレス
        public const UInt32 SYSBIN_BASE = 0x4800;
        // 内蔵ブートファームウェア情報部CPU情報格納オフセット(固定値ではない)
        public static UInt32 TOC_CPU_FW_OFFSET(string cpu_string)
        {
            // Only the exact string "TZ2000" selects 0x170; any other value, including null, falls
            // to 0x130.
            UInt32 ret;
            switch (cpu_string)
            {
                case "TZ2000":
                    ret = 0x170;
                    break;
                default:
                    ret = 0x130;
                    break;
            }
            return ret;
        }

    }

    /// <summary>
    /// ローダーパラメータフォーマット定義
    /// </summary>
    class LoaderParamFormat
    {
        // ロード時の設定オフセット
        public const UInt32 OFFSET_LOAD_SOURCE = 0x4;
        public const UInt32 OFFSET_LOAD_ADDRESS = 0x8;
        public const UInt32 OFFSET_LOAD_LEN = 0xC;
        public const UInt32 OFFSET_JUMP_ADDRESS = 0x10;

        /// <summary>
        /// Same value as OFFSET_PARAM_SPI_FLASH_OFFSET, which is the one LoadSourceParamSpiFlash
        /// adds to the pointer.
        /// </summary>
        public const UInt32 OFFSET_LOAD_SOURCE_DEP = 0x40;

        // ロードソースの値群
        public const UInt32 LOAD_SOURCE_SPI_FLASH = 0x1;

        // *** ロードソース依存のパラメータのオフセット ***
        // LOAD_SOURCE_SPI_FLASH
        public const UInt32 OFFSET_PARAM_SPI_FLASH_OFFSET = 0x40;
    }

    /// <summary>
    /// sysbinファイル情報(リストファイルの1行分)
    /// </summary>
    class SysbinFileInfo
    {
        public string FileName;     // sysbinファイル名
        public string UI;           // リストの表示名
        public string Description;  // 説明
    }

    class SysbinFileInfoList
    {
        public List<SysbinFileInfo> L;

        public SysbinFileInfoList(string ListFilePath)
        {
            L = new List<SysbinFileInfo>();

            // CSVファイル読み込み
            Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(ListFilePath, System.Text.Encoding.GetEncoding("Shift_JIS"));
            parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
            parser.SetDelimiters(","); // 区切り文字はコンマ
            while (!parser.EndOfData)
            {
                // 1行読み込み
                string[] row = parser.ReadFields();
                SysbinFileInfo entry = new SysbinFileInfo();
                // Missing trailing fields leave the corresponding members null, so a one-field row
                // yields an entry with only FileName set.
                if (row.Count() >= 1) entry.FileName = row[0];
                if (row.Count() >= 2) entry.UI = row[1];
                if (row.Count() >= 3) entry.Description = row[2];
                L.Add(entry);
            }
            parser.Close();
        }
    }

    /// <summary>
    /// ロードソース情報アクセス用インタフェース
    /// </summary>
    public interface LoadSourceParamIF
    {
        bool Write(FileStream fs, UInt32 offset);
    }

    /// <summary>
    /// ロードソース情報(SPIフラッシュ)
    /// </summary>
    public class LoadSourceParamSpiFlash : LoadSourceParamIF
    {
        /// <summary>
        /// CmdLineApplication.Run sets this to where the firmware starts in the output before
        /// WriteWithSysbin is called; the WriteParam constructor sets it to 0.
        /// </summary>
        public UInt32 Offset;   // SPIフラッシュ上のFW格納オフセット

        public bool Write(FileStream fs, UInt32 offset)
        {
            byte[] buf = new byte[4];

            // offset is the pointer read from the sysbin table, so this field lands at pointer +
            // 0x40.
            fs.Seek(offset + LoaderParamFormat.OFFSET_PARAM_SPI_FLASH_OFFSET, SeekOrigin.Begin);
            WriteParam.ConvWriteEndian32(Offset, ref buf);
            fs.Write(buf, 0, 4);
            return true;
        }
    }

    /// <summary>
    /// 書き込みパラメータクラス
    /// </summary>
    public class WriteParam
    {
        public string CpuString;
        public UInt32 LoadSource;
        public string SysbinFilePath;
        public string FwFilePath;
        public string OutputFilePath;
        public UInt32 LoadAddress;
        public List<UInt32> JumpAddressList;
        public LoadSourceParamIF LoadSourceParam;         // ロードソース情報

        public WriteParam()
        {
            // デフォルト値をセット 
            LoadSource = LoaderParamFormat.LOAD_SOURCE_SPI_FLASH; // default値はSPIFLASH
            // Write calls LoadSourceParam unconditionally, so this default keeps it non-null
            // unless a caller replaces it.
            LoadSourceParam = new LoadSourceParamSpiFlash(); // default値はSPIFLASH用パラメータを生成
            (LoadSourceParam as LoadSourceParamSpiFlash).Offset = 0; // default値は0
            JumpAddressList = new List<UInt32>();
        }


        /// <summary>
        /// SysbinファイルにFWイメージを結合して出力する
        /// OutputFilePathにフルパスを入れておくこと
        /// </summary>
        /// <returns>true : success</returns>
        public bool WriteWithSysbin()
        {
            // OutputFilePath must name an existing file; FileMode.Open throws if it does not, and
            // that exception reaches the caller instead of becoming false.
            using (FileStream fs = new FileStream(OutputFilePath, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] buf = new byte[4];

                // Sysbinファイルのファームウェア情報部オフセットを読む
                fs.Seek(SysbinFormat.TOC_CPU_FW_OFFSET(CpuString), SeekOrigin.Begin);
                int len = fs.Read(buf, 0, 4);

                // Fewer than 4 bytes means the file ends before the table entry, so nothing is
                // written.
                if (len != 4)
                {
                    fs.Close();
                    return false; // ファイル終了しちゃった
                }

                // For example, bytes 00 10 00 00 at the table offset give pointer 0x1000, so the
                // load address is written at 0x1008.
                UInt32 uint_offset = ConvReadEndian32(ref buf);
                bool ret = Write(fs, uint_offset);
                fs.Close();

                return ret;
            }

        }

        /// <summary>
        /// FWの各パラメータをファイルに出力
        /// </summary>
        /// <param name="fs">出力先File</param>
        /// <param name="offset">ファームウェア情報部先頭のオフセット</param>
        /// <returns>True : Success</returns>
        private bool Write(FileStream fs, UInt32 offset)
        {
            try
            {
                byte[] buf = new byte[4];

                // ロードソース
                fs.Seek(offset + LoaderParamFormat.OFFSET_LOAD_SOURCE, SeekOrigin.Begin);
                ConvWriteEndian32(LoadSource, ref buf);
                fs.Write(buf, 0, 4);

                // ロードアドレス
                fs.Seek(offset + LoaderParamFormat.OFFSET_LOAD_ADDRESS, SeekOrigin.Begin);
                ConvWriteEndian32(LoadAddress, ref buf);
                fs.Write(buf, 0, 4);

                // ロード領域長
                fs.Seek(offset + LoaderParamFormat.OFFSET_LOAD_LEN, SeekOrigin.Begin);
                // The length comes from the firmware file itself, not the padded output, so the 0
                // to 3 padding bytes are not counted.
                FileInfo fi = new FileInfo(FwFilePath);
                ConvWriteEndian32((UInt32)fi.Length, ref buf);
                fs.Write(buf, 0, 4);

                // Jumpアドレス列
                fs.Seek(offset + LoaderParamFormat.OFFSET_JUMP_ADDRESS, SeekOrigin.Begin);
                // Entries are written back to back, 4 bytes each, so the third address lands at
                // pointer + 0x18; an empty list writes nothing here.
                foreach (UInt32 val in JumpAddressList)
                {
                    ConvWriteEndian32(val, ref buf);
                    fs.Write(buf, 0, 4);
                }
                // ロードソース依存パラメータ
                return LoadSourceParam.Write(fs, offset);

            }
            catch (Exception)
            {
                // Any exception in the seeks or writes, including a null LoadSourceParam, becomes
                // a false result instead of propagating.
                return false;
            }
        }

        /// <summary>
        /// Writes the least significant byte first, so 0x12345678 becomes 78 56 34 12; byte_data
        /// must hold at least 4 bytes.
        /// </summary>
        public static void ConvWriteEndian32(UInt32 uint_val, ref byte[] byte_data)
        {
            byte_data[0] = (byte)(uint_val & 0xff);
            byte_data[1] = (byte)((uint_val >> 8) & 0xff);
            byte_data[2] = (byte)((uint_val >> 16) & 0xff);
            byte_data[3] = (byte)((uint_val >> 24) & 0xff);
        }

        public static UInt32 ConvReadEndian32(ref byte[] byte_data)
        {
            // Inverse of ConvWriteEndian32: bytes 78 56 34 12 give 0x12345678.
            return (UInt32)byte_data[3] << 24 | (UInt32)byte_data[2] << 16 | (UInt32)byte_data[1] << 8 | byte_data[0];
        }
    };
}
