namespace TZ_Gen_Boot {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Shows a progress bar while the image is built on a background worker. The caller sets Param
    /// before ShowDialog. DialogResult becomes OK only when WriteWithSysbin succeeds, and every
    /// other path leaves it unset.
    /// </summary>
    public class GenProgressForm : Form {

        private IContainer components = null;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorkerGen;

        // 起動時パラメータ
        public WriteParam Param;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerGen = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(260, 23);
            this.progressBar.TabIndex = 0;
            // 
            // backgroundWorkerGen
            // 
            this.backgroundWorkerGen.WorkerReportsProgress = true;
            this.backgroundWorkerGen.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroudWorkerGen_DoWork);
            this.backgroundWorkerGen.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGen_ProgressChanged);
            this.backgroundWorkerGen.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroudWorkerGen_Completed);
            // 
            // GenProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 51);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "生成中...";
            this.Shown += new System.EventHandler(this.FormShown);
            this.ResumeLayout(false);
        }

        public GenProgressForm() {
            InitializeComponent();
        }

        private void FormShown(Object sender, EventArgs e) {
            // The worker starts on Shown so the window is visible before the work begins.
            backgroundWorkerGen.RunWorkerAsync();
        }

        // アプリバイナリ生成処理
        private void backgroudWorkerGen_DoWork(Object sender, DoWorkEventArgs e) {
            FileStream srcAppStream = null;
            FileStream dstAppStream = null;

            try {
                // 物理サイズのみ必要なので、FileInfoで取得する
                FileInfo sysbinFileInfo = new FileInfo(Param.SysbinFilePath);
                FileInfo fwFileInfo = new FileInfo(Param.FwFilePath);

                // セットアップ・パラメータチェック
                var strMessage = "";
                if (sysbinFileInfo.Exists == false) {
                    strMessage += "Sysbinファイルが存在しません.(" + Param.SysbinFilePath + ")\r\n";
                }
                if (fwFileInfo.Exists == false) {
                    strMessage += "ファームウェアファイルが存在しません.(" + Param.FwFilePath + ")\r\n";
                }

                // Both missing files are listed in one message. Returning here still raises
                // Completed, which closes the form without OK.
                if (strMessage != "") {                          // エラーメッセージがたまっていたら
                    MessageBox.Show(strMessage, ""
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                    return;
                }

                // Sysbin + パディングサイズ + FW
                uint AppBinSize = (uint)(sysbinFileInfo.Length + fwFileInfo.Length);

                // 総和 % 4 == 0になるようにパディング
                // 4の倍数になっているかチェック
                int PaddingSize = 0;
                // For example, a sysbin of 0x1235 bytes has remainder 1, so 3 zero bytes are
                // added. A length that is already a multiple of 4 adds none.
                if (sysbinFileInfo.Length % 4 != 0) {
                    PaddingSize = (int)(4 - (sysbinFileInfo.Length % 4));
                    AppBinSize += (uint)PaddingSize;
                }

                // ファイルコピー
                File.Copy(Param.SysbinFilePath, Param.OutputFilePath, true);
                // This is the sysbin share of the total. For example, 4661 * 100 / (4661 + 3 +
                // 2500) = 65. If both files are empty, the total is 0, the division throws, and
                // the catch shows the message.
                int percent = (int)((sysbinFileInfo.Length * 100) / AppBinSize);
                backgroundWorkerGen.ReportProgress(percent);

                // ファイルストリーム
                srcAppStream = File.OpenRead(Param.FwFilePath);
                // OpenWrite does not truncate, so the seek below appends after the sysbin that
                // File.Copy just wrote.
                dstAppStream = File.OpenWrite(Param.OutputFilePath);

                // ファイルの終端にパディングを付けて結合する
                dstAppStream.Seek(0, SeekOrigin.End);

                // 1K buffer
                var buffer = new byte[1024];

                // 必要な場合はパディングをする
                if (PaddingSize != 0) {
                    // Padding is at most 3 bytes, so it always fits in the buffer.
                    Array.Clear(buffer, 0, PaddingSize);
                    dstAppStream.Write(buffer, 0, PaddingSize);
                }

                int readSize = 0;
                // The loop ends at the length read up front, or earlier if the stream ends first.
                for (int pos = 0; pos < fwFileInfo.Length; ) {
                    readSize = srcAppStream.Read(buffer, 0, buffer.GetLength(0));

                    if (readSize == 0) {
                        break;
                    }

                    dstAppStream.Write(buffer, 0, readSize);
                    pos += readSize;
                }

                srcAppStream.Close();
                dstAppStream.Close();

                // The firmware begins in flash after the sysbin and its padding.
                if (Param.LoadSource == LoaderParamFormat.LOAD_SOURCE_SPI_FLASH) {
                    ((LoadSourceParamSpiFlash)Param.LoadSourceParam).Offset
                     = (uint)(SysbinFormat.SYSBIN_BASE + PaddingSize + sysbinFileInfo.Length);
                }

                // Both streams are closed before this, so the output file is complete when the
                // loader parameters are written.
                if (Param.WriteWithSysbin()) {// Sysbinマージ
                    this.DialogResult = DialogResult.OK;
                }

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, ""
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                if (srcAppStream != null) {
                    srcAppStream.Close();
                }
                if (dstAppStream != null) {
                    dstAppStream.Close();
                }
            }
        }

        // 生成処理の進捗状況表示
        private void backgroundWorkerGen_ProgressChanged(Object sender, ProgressChangedEventArgs e) {
            // The percent is always 0 to 100, which fits the bar's default range.
            progressBar.Value = e.ProgressPercentage;
        }

        // 処理終了時イベントハンドラ
        private void backgroudWorkerGen_Completed(Object sender, RunWorkerCompletedEventArgs e) {
            try {
                // Closing here ends ShowDialog with whatever DialogResult DoWork left.
                this.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
        }
    }
}
