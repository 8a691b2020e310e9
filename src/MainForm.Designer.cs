namespace TZ_Gen_Boot
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_FW_JUMP_ADDRESS0 = new System.Windows.Forms.Label();
			this.textBox_FW_JUMP_ADDRESS0 = new System.Windows.Forms.TextBox();
			this.label_FW_JUMP_ADDRESS1 = new System.Windows.Forms.Label();
			this.button_exit = new System.Windows.Forms.Button();
			this.button_output = new System.Windows.Forms.Button();
			this.label_OutputDir = new System.Windows.Forms.Label();
			this.textBox_FW_JUMP_ADDRESS1 = new System.Windows.Forms.TextBox();
			this.textBox_OUTPUT_FILE_PATH = new System.Windows.Forms.TextBox();
			this.button_FW_FILE_PATH = new System.Windows.Forms.Button();
			this.button_OUTPUT_FILE_PATH = new System.Windows.Forms.Button();
			this.label_FW_LOAD_ADDRESS = new System.Windows.Forms.Label();
			this.groupBox_FW = new System.Windows.Forms.GroupBox();
			this.textBox_FW_LOAD_ADDRESS = new System.Windows.Forms.TextBox();
			this.label_FW_FILE_PATH = new System.Windows.Forms.Label();
			this.textBox_FW_FILE_PATH = new System.Windows.Forms.TextBox();
			this.label_sysbin_file = new System.Windows.Forms.Label();
			this.comboBox_sysbin_file = new System.Windows.Forms.ComboBox();
			this.textBox_sysbin_desc = new System.Windows.Forms.TextBox();
			this.comboBox_cpu = new System.Windows.Forms.ComboBox();
			this.label_cpu = new System.Windows.Forms.Label();
			this.button_save_config = new System.Windows.Forms.Button();
			this.groupBox_FW.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_FW_JUMP_ADDRESS0
			// 
			this.label_FW_JUMP_ADDRESS0.AutoSize = true;
			this.label_FW_JUMP_ADDRESS0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_FW_JUMP_ADDRESS0.Location = new System.Drawing.Point(16, 97);
			this.label_FW_JUMP_ADDRESS0.Name = "label_FW_JUMP_ADDRESS0";
			this.label_FW_JUMP_ADDRESS0.Size = new System.Drawing.Size(135, 12);
			this.label_FW_JUMP_ADDRESS0.TabIndex = 5;
			this.label_FW_JUMP_ADDRESS0.Text = "実行開始アドレス CPU0";
			// 
			// textBox_FW_JUMP_ADDRESS0
			// 
			this.textBox_FW_JUMP_ADDRESS0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_FW_JUMP_ADDRESS0.Location = new System.Drawing.Point(48, 110);
			this.textBox_FW_JUMP_ADDRESS0.Name = "textBox_FW_JUMP_ADDRESS0";
			this.textBox_FW_JUMP_ADDRESS0.Size = new System.Drawing.Size(109, 19);
			this.textBox_FW_JUMP_ADDRESS0.TabIndex = 6;
			// 
			// label_FW_JUMP_ADDRESS1
			// 
			this.label_FW_JUMP_ADDRESS1.AutoSize = true;
			this.label_FW_JUMP_ADDRESS1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_FW_JUMP_ADDRESS1.Location = new System.Drawing.Point(16, 139);
			this.label_FW_JUMP_ADDRESS1.Name = "label_FW_JUMP_ADDRESS1";
			this.label_FW_JUMP_ADDRESS1.Size = new System.Drawing.Size(135, 12);
			this.label_FW_JUMP_ADDRESS1.TabIndex = 7;
			this.label_FW_JUMP_ADDRESS1.Text = "実行開始アドレス CPU1";
			// 
			// button_exit
			// 
			this.button_exit.Location = new System.Drawing.Point(103, 445);
			this.button_exit.Name = "button_exit";
			this.button_exit.Size = new System.Drawing.Size(75, 23);
			this.button_exit.TabIndex = 20;
			this.button_exit.Text = "終了";
			this.button_exit.UseVisualStyleBackColor = true;
			this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
			// 
			// button_output
			// 
			this.button_output.Location = new System.Drawing.Point(16, 445);
			this.button_output.Name = "button_output";
			this.button_output.Size = new System.Drawing.Size(75, 23);
			this.button_output.TabIndex = 11;
			this.button_output.Text = "生成";
			this.button_output.UseVisualStyleBackColor = true;
			this.button_output.Click += new System.EventHandler(this.button_output_Click);
			// 
			// label_OutputDir
			// 
			this.label_OutputDir.AutoSize = true;
			this.label_OutputDir.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_OutputDir.Location = new System.Drawing.Point(9, 399);
			this.label_OutputDir.Name = "label_OutputDir";
			this.label_OutputDir.Size = new System.Drawing.Size(69, 12);
			this.label_OutputDir.TabIndex = 17;
			this.label_OutputDir.Text = "出力ファイル";
			// 
			// textBox_FW_JUMP_ADDRESS1
			// 
			this.textBox_FW_JUMP_ADDRESS1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_FW_JUMP_ADDRESS1.Location = new System.Drawing.Point(48, 152);
			this.textBox_FW_JUMP_ADDRESS1.Name = "textBox_FW_JUMP_ADDRESS1";
			this.textBox_FW_JUMP_ADDRESS1.Size = new System.Drawing.Size(109, 19);
			this.textBox_FW_JUMP_ADDRESS1.TabIndex = 8;
			// 
			// textBox_OUTPUT_FILE_PATH
			// 
			this.textBox_OUTPUT_FILE_PATH.AllowDrop = true;
			this.textBox_OUTPUT_FILE_PATH.Location = new System.Drawing.Point(27, 414);
			this.textBox_OUTPUT_FILE_PATH.Name = "textBox_OUTPUT_FILE_PATH";
			this.textBox_OUTPUT_FILE_PATH.Size = new System.Drawing.Size(279, 19);
			this.textBox_OUTPUT_FILE_PATH.TabIndex = 18;
			this.textBox_OUTPUT_FILE_PATH.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileNameDragDrop);
			this.textBox_OUTPUT_FILE_PATH.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileNameDragEnter);
			// 
			// button_FW_FILE_PATH
			// 
			this.button_FW_FILE_PATH.Location = new System.Drawing.Point(304, 34);
			this.button_FW_FILE_PATH.Name = "button_FW_FILE_PATH";
			this.button_FW_FILE_PATH.Size = new System.Drawing.Size(27, 23);
			this.button_FW_FILE_PATH.TabIndex = 2;
			this.button_FW_FILE_PATH.Text = "...";
			this.button_FW_FILE_PATH.UseVisualStyleBackColor = true;
			this.button_FW_FILE_PATH.Click += new System.EventHandler(this.button_FW_FILE_PATH_Click);
			// 
			// button_OUTPUT_FILE_PATH
			// 
			this.button_OUTPUT_FILE_PATH.Location = new System.Drawing.Point(312, 412);
			this.button_OUTPUT_FILE_PATH.Name = "button_OUTPUT_FILE_PATH";
			this.button_OUTPUT_FILE_PATH.Size = new System.Drawing.Size(27, 23);
			this.button_OUTPUT_FILE_PATH.TabIndex = 19;
			this.button_OUTPUT_FILE_PATH.Text = "...";
			this.button_OUTPUT_FILE_PATH.UseVisualStyleBackColor = true;
			this.button_OUTPUT_FILE_PATH.Click += new System.EventHandler(this.button_OUTPUT_FILE_PATH_Click);
			// 
			// label_FW_LOAD_ADDRESS
			// 
			this.label_FW_LOAD_ADDRESS.AutoSize = true;
			this.label_FW_LOAD_ADDRESS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_FW_LOAD_ADDRESS.Location = new System.Drawing.Point(16, 59);
			this.label_FW_LOAD_ADDRESS.Name = "label_FW_LOAD_ADDRESS";
			this.label_FW_LOAD_ADDRESS.Size = new System.Drawing.Size(100, 12);
			this.label_FW_LOAD_ADDRESS.TabIndex = 3;
			this.label_FW_LOAD_ADDRESS.Text = "ロード先のアドレス";
			// 
			// groupBox_FW
			// 
			this.groupBox_FW.Controls.Add(this.label_FW_JUMP_ADDRESS0);
			this.groupBox_FW.Controls.Add(this.textBox_FW_JUMP_ADDRESS0);
			this.groupBox_FW.Controls.Add(this.label_FW_JUMP_ADDRESS1);
			this.groupBox_FW.Controls.Add(this.textBox_FW_JUMP_ADDRESS1);
			this.groupBox_FW.Controls.Add(this.button_FW_FILE_PATH);
			this.groupBox_FW.Controls.Add(this.label_FW_LOAD_ADDRESS);
			this.groupBox_FW.Controls.Add(this.textBox_FW_LOAD_ADDRESS);
			this.groupBox_FW.Controls.Add(this.label_FW_FILE_PATH);
			this.groupBox_FW.Controls.Add(this.textBox_FW_FILE_PATH);
			this.groupBox_FW.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.groupBox_FW.Location = new System.Drawing.Point(9, 210);
			this.groupBox_FW.Name = "groupBox_FW";
			this.groupBox_FW.Size = new System.Drawing.Size(354, 183);
			this.groupBox_FW.TabIndex = 16;
			this.groupBox_FW.TabStop = false;
			this.groupBox_FW.Text = "ファームウェア";
			// 
			// textBox_FW_LOAD_ADDRESS
			// 
			this.textBox_FW_LOAD_ADDRESS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_FW_LOAD_ADDRESS.Location = new System.Drawing.Point(48, 72);
			this.textBox_FW_LOAD_ADDRESS.Name = "textBox_FW_LOAD_ADDRESS";
			this.textBox_FW_LOAD_ADDRESS.Size = new System.Drawing.Size(109, 19);
			this.textBox_FW_LOAD_ADDRESS.TabIndex = 4;
			// 
			// label_FW_FILE_PATH
			// 
			this.label_FW_FILE_PATH.AutoSize = true;
			this.label_FW_FILE_PATH.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_FW_FILE_PATH.Location = new System.Drawing.Point(16, 19);
			this.label_FW_FILE_PATH.Name = "label_FW_FILE_PATH";
			this.label_FW_FILE_PATH.Size = new System.Drawing.Size(56, 12);
			this.label_FW_FILE_PATH.TabIndex = 0;
			this.label_FW_FILE_PATH.Text = "ファイル名";
			// 
			// textBox_FW_FILE_PATH
			// 
			this.textBox_FW_FILE_PATH.AllowDrop = true;
			this.textBox_FW_FILE_PATH.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox_FW_FILE_PATH.Location = new System.Drawing.Point(48, 34);
			this.textBox_FW_FILE_PATH.Name = "textBox_FW_FILE_PATH";
			this.textBox_FW_FILE_PATH.Size = new System.Drawing.Size(249, 19);
			this.textBox_FW_FILE_PATH.TabIndex = 1;
			this.textBox_FW_FILE_PATH.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileNameDragDrop);
			this.textBox_FW_FILE_PATH.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileNameDragEnter);
			// 
			// label_sysbin_file
			// 
			this.label_sysbin_file.AutoSize = true;
			this.label_sysbin_file.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_sysbin_file.Location = new System.Drawing.Point(5, 57);
			this.label_sysbin_file.Name = "label_sysbin_file";
			this.label_sysbin_file.Size = new System.Drawing.Size(89, 12);
			this.label_sysbin_file.TabIndex = 12;
			this.label_sysbin_file.Text = "SYSBINファイル";
			// 
			// comboBox_sysbin_file
			// 
			this.comboBox_sysbin_file.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_sysbin_file.FormattingEnabled = true;
			this.comboBox_sysbin_file.Location = new System.Drawing.Point(27, 72);
			this.comboBox_sysbin_file.Name = "comboBox_sysbin_file";
			this.comboBox_sysbin_file.Size = new System.Drawing.Size(336, 20);
			this.comboBox_sysbin_file.TabIndex = 13;
			this.comboBox_sysbin_file.SelectedIndexChanged += new System.EventHandler(this.comboBox_sysbin_file_SelectIndexChanged);
			// 
			// textBox_sysbin_desc
			// 
			this.textBox_sysbin_desc.AcceptsReturn = true;
			this.textBox_sysbin_desc.Location = new System.Drawing.Point(27, 99);
			this.textBox_sysbin_desc.Multiline = true;
			this.textBox_sysbin_desc.Name = "textBox_sysbin_desc";
			this.textBox_sysbin_desc.ReadOnly = true;
			this.textBox_sysbin_desc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_sysbin_desc.Size = new System.Drawing.Size(336, 105);
			this.textBox_sysbin_desc.TabIndex = 21;
			this.textBox_sysbin_desc.WordWrap = false;
			// 
			// comboBox_cpu
			// 
			this.comboBox_cpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_cpu.FormattingEnabled = true;
			this.comboBox_cpu.Items.AddRange(new object[] {
									"TZ2000",
									"TZ3000"});
			this.comboBox_cpu.Location = new System.Drawing.Point(26, 29);
			this.comboBox_cpu.Name = "comboBox_cpu";
			this.comboBox_cpu.Size = new System.Drawing.Size(336, 20);
			this.comboBox_cpu.TabIndex = 22;
			this.comboBox_cpu.SelectedIndexChanged += new System.EventHandler(this.comboBox_cpu_SelectIndexChanged);
			// 
			// label_cpu
			// 
			this.label_cpu.AutoSize = true;
			this.label_cpu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_cpu.Location = new System.Drawing.Point(5, 10);
			this.label_cpu.Name = "label_cpu";
			this.label_cpu.Size = new System.Drawing.Size(31, 12);
			this.label_cpu.TabIndex = 23;
			this.label_cpu.Text = "CPU";
			// 
			// button_save_config
			// 
			this.button_save_config.Location = new System.Drawing.Point(231, 445);
			this.button_save_config.Name = "button_save_config";
			this.button_save_config.Size = new System.Drawing.Size(75, 23);
			this.button_save_config.TabIndex = 24;
			this.button_save_config.Text = "設定保存";
			this.button_save_config.UseVisualStyleBackColor = true;
			this.button_save_config.Click += new System.EventHandler(this.button_save_config_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(388, 475);
			this.Controls.Add(this.button_save_config);
			this.Controls.Add(this.label_cpu);
			this.Controls.Add(this.comboBox_cpu);
			this.Controls.Add(this.textBox_sysbin_desc);
			this.Controls.Add(this.button_exit);
			this.Controls.Add(this.button_output);
			this.Controls.Add(this.label_OutputDir);
			this.Controls.Add(this.textBox_OUTPUT_FILE_PATH);
			this.Controls.Add(this.comboBox_sysbin_file);
			this.Controls.Add(this.button_OUTPUT_FILE_PATH);
			this.Controls.Add(this.groupBox_FW);
			this.Controls.Add(this.label_sysbin_file);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "TZブートイメージ生成ツール";
			this.groupBox_FW.ResumeLayout(false);
			this.groupBox_FW.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label_FW_JUMP_ADDRESS0;
		private System.Windows.Forms.TextBox textBox_FW_JUMP_ADDRESS0;
		private System.Windows.Forms.Label label_FW_JUMP_ADDRESS1;
		private System.Windows.Forms.Button button_exit;
		private System.Windows.Forms.Button button_output;
		private System.Windows.Forms.Label label_OutputDir;
		private System.Windows.Forms.TextBox textBox_FW_JUMP_ADDRESS1;
		private System.Windows.Forms.TextBox textBox_OUTPUT_FILE_PATH;
		private System.Windows.Forms.Button button_FW_FILE_PATH;
		private System.Windows.Forms.Button button_OUTPUT_FILE_PATH;
		private System.Windows.Forms.Label label_FW_LOAD_ADDRESS;
		private System.Windows.Forms.GroupBox groupBox_FW;
		private System.Windows.Forms.TextBox textBox_FW_LOAD_ADDRESS;
		private System.Windows.Forms.Label label_FW_FILE_PATH;
		private System.Windows.Forms.TextBox textBox_FW_FILE_PATH;
		private System.Windows.Forms.Label label_sysbin_file;
		private System.Windows.Forms.ComboBox comboBox_sysbin_file;
		private System.Windows.Forms.TextBox textBox_sysbin_desc;
		private System.Windows.Forms.ComboBox comboBox_cpu;
		private System.Windows.Forms.Label label_cpu;
		private System.Windows.Forms.Button button_save_config;
	}
}
