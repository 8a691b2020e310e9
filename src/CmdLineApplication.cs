/*
 * Builds a boot image from three command-line paths: XML config, firmware and output. Run
 * deserializes the config into ConfigParam and copies its fields and the paths into a WriteParam.
 * It then copies the sysbin file to the output, zero-pads it to a 4-byte boundary and appends the
 * firmware. Next it stores the firmware's position in the SPI flash parameter and calls
 * WriteParam.WriteWithSysbin to patch the loader fields inside the output. Argument, config and
 * file errors are printed and end the run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace TZ_Gen_Boot
{
    class CmdLineApplication
    {
        const string CmdLineUsage = " config_file input_file output_file";

        public string FwFilePath;
        public string OutputFilePath;
        public string ConfigFilePath;

        /// <summary>
        /// ensure validity of number of the command line parameter.
        /// </summary>
        /// <param name="CmdLine">config_file, input_file, output_file</param>
        /// <returns>true : valid</returns>
        bool CmdLineAnalize(string[] CmdLine)
        {
            // Exactly three arguments are required.
            if (CmdLine.Length != 3)
            {
                Console.Error.WriteLine("Usage : " + Path.GetFileName(Application.ExecutablePath) + CmdLineUsage);
                return false;
            }

            // Order is fixed: config, firmware, output; the paths themselves are not checked here.
            ConfigFilePath = CmdLine[0];
            FwFilePath = CmdLine[1];
            OutputFilePath = CmdLine[2];

            return true;

        }

        public void Run(string[] CmdLine)
        {
            if(!CmdLineAnalize(CmdLine))
            {
                return;
            }

            // Declared before the try so the catch can close the stream; a missing or malformed
            // config prints the exception message and returns before any output file exists.
            ConfigParam config = null;
            System.IO.FileStream fs_config = null;
            try
            {
                var reader = new System.Xml.Serialization.XmlSerializer(typeof(ConfigParam));
                fs_config = new System.IO.FileStream(ConfigFilePath, System.IO.FileMode.Open);
                config = (ConfigParam)reader.Deserialize(fs_config);
                fs_config.Close();

            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                if (fs_config != null)
                {
                    fs_config.Close();
                }
                return;
            }

            WriteParam param = new WriteParam();

            param.CpuString = config.CpuString;
            // The configured path is joined to the startup folder by plain concatenation with no
            // separator inserted, so the configured value supplies any separator itself.
            param.SysbinFilePath = Application.StartupPath + config.SysbinFilePath ;
            param.FwFilePath = FwFilePath;
            param.OutputFilePath = OutputFilePath;
            param.LoadAddress = config.LoadAddress;

            foreach (JumpAddress addr in config.JumpAddressList)
            {
                param.JumpAddressList.Add(addr.Value);
            }

            try
            {
                 FileInfo fi_sysbin = new FileInfo(param.SysbinFilePath);
                 FileInfo fi_fw = new FileInfo(param.FwFilePath);

                 // Both files are checked before anything is written, so both missing paths are
                 // reported together; this message goes to standard output, not the error stream.
                 string error_message = "";
                 if (!fi_sysbin.Exists)
                 {
                     error_message += "Sysbinファイルが存在しません.(" + param.SysbinFilePath + ")\r\n";
                 }
                 if (!fi_fw.Exists)
                 {
                     error_message += "ファームウェアファイルが存在しません.(" + param.FwFilePath + ")\r\n";
                 }
                 if (error_message != "")
                 {
                    Console.WriteLine(error_message);
                    return;
                 }

                UInt32 sys_size_total = (UInt32)(fi_sysbin.Length + fi_fw.Length);
                int sys_0conv_len = 0;

                // FWを4バイトアラインメント
                if (fi_sysbin.Length % 4 != 0)
                {
                    // This is the number of zero bytes needed to bring the sysbin length up to a
                    // multiple of 4. For example, a 0x1235-byte sysbin gives 4 - 1 = 3. The same
                    // count is used below when the firmware's flash offset is set to SYSBIN_BASE +
                    // padding + sysbin length, here 0x4800 + 3 + 0x1235 = 0x5A38.
                    sys_0conv_len = (int)(4 - (fi_sysbin.Length % 4));
                    sys_size_total += (UInt32)sys_0conv_len;
                }

                // sysbinから出力先へコピー
                System.IO.File.Copy(param.SysbinFilePath, param.OutputFilePath, true);

                // FWを出力先に追記モードで結合
                using (FileStream fs_src = System.IO.File.OpenRead(param.FwFilePath))
                using (FileStream fs_dst = System.IO.File.OpenWrite(param.OutputFilePath))
                {
                    
                    // The output already holds the copied sysbin, so appending starts at its end;
                    // the padding of at most 3 bytes fits in buf.
                    fs_dst.Seek(0, SeekOrigin.End);

                    byte[] buf = new byte[1024];

                    // 0 fill
                    if (sys_0conv_len != 0)
                    {
                        System.Array.Clear(buf, 0, sys_0conv_len);
                        fs_dst.Write(buf, 0, sys_0conv_len);
                    }

                    int src_read_len = 0;

                    // append
                    int total_read_len = 0;
                    // Stops at the firmware length seen by the existence check, or earlier if Read
                    // returns 0 at end of file.
                    while (total_read_len < fi_fw.Length)
                    {
                        src_read_len = fs_src.Read(buf, 0, buf.GetLength(0));
                        if (src_read_len == 0) break; // ファイル終了

                        fs_dst.Write(buf, 0, src_read_len);
                        total_read_len += src_read_len;
                    }
                }

                // ロードソースによって追加チェック 
                if (param.LoadSource == LoaderParamFormat.LOAD_SOURCE_SPI_FLASH)
                {
                    // LoadSourceParamのOffsetにFWの格納オフセットを上書きする

                    (param.LoadSourceParam as LoadSourceParamSpiFlash).Offset = (UInt32)(SysbinFormat.SYSBIN_BASE + sys_0conv_len + fi_sysbin.Length);

                }

                // ローダーフォーマットを出力先に書き出す
                param.WriteWithSysbin();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);

            }

        }
   }
}
