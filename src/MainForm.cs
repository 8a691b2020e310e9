/*
 * Collects a CPU choice, a sysbin entry, a firmware file, hex load and jump addresses and an
 * output path. It then either passes them to a progress dialog that builds the boot image or saves
 * them as an XML config. Changing the CPU reloads SysbinList from a per-CPU CSV, refills the
 * sysbin combo and shows or hides the second jump address. Generating and saving both index
 * SysbinList by the sysbin combo's selection, so the CPU handler must have run first. In both, a
 * bad address raises a message for that field and sets a shared flag, so every bad field is
 * reported before the action stops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace TZ_Gen_Boot
{
	/// <summary>
	/// ブートイメージ生成フォーム
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Replaced on every CPU change and null before the first one; item i of the sysbin combo
		/// is entry L[i] of this list.
		/// </summary>
		private SysbinFileInfoList SysbinList;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Setting the index raises the CPU SelectedIndexChanged handler, which loads
			// SysbinList and fills the sysbin combo; without this, SysbinList stays null and
			// generating or saving would throw.
			comboBox_cpu.SelectedIndex = 0;
		}
		private void button_exit_Click(object sender, EventArgs e)
		{
			// 閉じる
			this.Close();
		}
		/// <summary>
		/// Used by both path text boxes, and sender says which one gets the text; only the first of
		/// several dropped files is used.
		/// </summary>
		private void FileNameDragDrop(object sender, DragEventArgs e)
		{
		    string[] strFileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
		    TextBox Source = (TextBox)sender;
		    // TextBoxにファイル名を表示する
		    Source.Text = strFileName[0];
		}
		/// <summary>
		/// DragDrop is raised only if the effect set here is not None, so non-file drags never
		/// reach FileNameDragDrop.
		/// </summary>
		private void FileNameDragEnter(object sender, DragEventArgs e)
		{
			// ドロップされたデータはファイル？
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
					// なら、OKマーク
					e.Effect = DragDropEffects.All;
			} else {
			    // ファイル以外はNG
			    e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// The text box changes only when the dialog returns OK; cancelling keeps the previous
		/// path.
		/// </summary>
		private void button_FW_FILE_PATH_Click(object sender, EventArgs e)
		{
			//OpenFileDialogクラスのインスタンスを作成
			OpenFileDialog ofd = new OpenFileDialog();
			
			//[ファイルの種類]に表示される選択肢を指定する
			//指定しないとすべてのファイルが表示される
			ofd.Filter =
				"Binary file(*.bin)|*.bin|All files(*.*)|*.*";
			//[ファイルの種類]ではじめに
			//「Binary file」が選択されているようにする
			ofd.FilterIndex = 1;
			//存在しないファイルの名前が指定されたとき警告を表示する
			//デフォルトでTrueなので指定する必要はない
			ofd.CheckFileExists = true;

			//ダイアログを表示する
			if (ofd.ShowDialog() == DialogResult.OK)
			{
			    //OKボタンがクリックされたとき
			    //選択されたファイル名をテキストボックスに表示する
			    textBox_FW_FILE_PATH.Text = ofd.FileName;
			}
			ofd.Dispose();
		}
		/// <summary>
		/// Unlike the firmware dialog, a file that does not yet exist may be named, and an existing
		/// file asks before it is overwritten.
		/// </summary>
		void button_OUTPUT_FILE_PATH_Click(object sender, EventArgs e)
		{
			//SaveFileDialogクラスのインスタンスを作成
			SaveFileDialog sfd = new SaveFileDialog();
			
			//[ファイルの種類]に表示される選択肢を指定する
			//指定しないとすべてのファイルが表示される
			sfd.Filter =
				"Binary file(*.bin)|*.bin|All files(*.*)|*.*";
			//[ファイルの種類]で初めに選択されるもの
			//何番目のフィルタか（先頭が1）
			sfd.FilterIndex = 1;
			
			//存在しないファイルの名前も指定できるようにする
			sfd.CheckFileExists = false;

			//既に存在する場合上書き確認ダイアログを表示する
			sfd.OverwritePrompt = true;
			//ダイアログを表示する
			if (sfd.ShowDialog() == DialogResult.OK)
			{
			    textBox_OUTPUT_FILE_PATH.Text = sfd.FileName;
			}
			sfd.Dispose();
		}
		private void button_output_Click(object sender, EventArgs e)
		{
			WriteParam _Param = new WriteParam();
			bool _IsError = false;
			_Param.CpuString = comboBox_cpu.Text;

			_Param.SysbinFilePath = GetSysbinFilePath();
			_Param.FwFilePath = textBox_FW_FILE_PATH.Text;
			_Param.OutputFilePath = textBox_OUTPUT_FILE_PATH.Text;
			
			try
			{
				// Parsed as hex, so "8000" gives 32768 (0x8000); empty text, non-hex characters or
				// more than eight hex digits throw and are reported under the field's label.
				_Param.LoadAddress = Convert.ToUInt32(textBox_FW_LOAD_ADDRESS.Text, 16);
			}
			catch(Exception ex)
			{
				String Msg;
				Msg = this.label_FW_LOAD_ADDRESS.Text + "\r\n" + ex.Message;
				MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_IsError = true;
			}
			// Ordered CPU0 first, then CPU1 only when its box is visible, so the list has one
			// entry for TZ2000 and two for TZ3000.
			_Param.JumpAddressList = new List<uint>();
			try
			{
				_Param.JumpAddressList.Add(Convert.ToUInt32(textBox_FW_JUMP_ADDRESS0.Text, 16));
			}
			catch(Exception ex)
			{
				String Msg;
				Msg = this.label_FW_JUMP_ADDRESS0.Text + "\r\n" + ex.Message;
				MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				_IsError = true;
			}
			if (textBox_FW_JUMP_ADDRESS1.Visible)
			{
				try
				{
					_Param.JumpAddressList.Add(Convert.ToUInt32(textBox_FW_JUMP_ADDRESS1.Text, 16));
				}
				catch(Exception ex)
				{
					String Msg;
					Msg = this.label_FW_JUMP_ADDRESS1.Text + "\r\n" + ex.Message;
					MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					_IsError = true;
				}
			}
			// Checked only after all three fields, so one click reports every bad field, not just
			// the first.
			if (_IsError)
			{
				return;
			}
			GenProgressForm _GenProgressForm = new GenProgressForm();
			_GenProgressForm.Param = _Param;
			// The progress form does the generation; "成功" is shown only when it closes with OK.
			if (_GenProgressForm.ShowDialog() == DialogResult.OK)
			{
				MessageBox.Show("成功", "", MessageBoxButtons.OK);
			}
			_GenProgressForm.Dispose();
		}
		private void comboBox_sysbin_file_SelectIndexChanged(object sender, EventArgs e)
		{
			string _Desc = SysbinList.L[((ComboBox)sender).SelectedIndex].Description ?? "";
			// Removing CR first and then turning each LF into CRLF makes "a\nb" and "a\r\nb" both
			// show as "a\r\nb" in the multiline box.
			_Desc = _Desc.Replace("\r", "");
			_Desc = _Desc.Replace("\n", "\r\n");
			textBox_sysbin_desc.Text = _Desc;
		}
		private string GetSysbinFilePath()
		{
			// For TZ3000 and entry file "a.bin" this gives "<startup dir>\sysbin\TZ3000\a.bin".
			return Application.StartupPath + "\\sysbin\\" + comboBox_cpu.Text + "\\" + SysbinList.L[comboBox_sysbin_file.SelectedIndex].FileName;
		}

		private void comboBox_cpu_SelectIndexChanged(object sender, EventArgs e)
		{
			// The CPU name is part of the file name, e.g. "sysbinlistTZ2000.csv" in the startup
			// directory.
			SysbinList = new SysbinFileInfoList(Application.StartupPath + "\\sysbinlist" + comboBox_cpu.Text + @".csv");
			comboBox_sysbin_file.Items.Clear();
			for (int i=0; i<SysbinList.L.Count(); i++)
			{
				string FilePathOrUI;
				// The UI column is shown when set; an empty or missing one falls back to the file name.
				if (string.IsNullOrEmpty(SysbinList.L[i].UI))
				{
					FilePathOrUI = SysbinList.L[i].FileName;
				}
				else
				{
					FilePathOrUI = SysbinList.L[i].UI;
				}
				// Inserted at the same index as the list entry, so SelectedIndex can index
				// SysbinList.L directly.
				comboBox_sysbin_file.Items.Insert(i, FilePathOrUI);
			}
			comboBox_sysbin_file.SelectedIndex = 0;
			
			// Only these two names change visibility; any other text leaves the CPU1 fields as
			// they were.
			if (comboBox_cpu.Text == "TZ2000")
			{
				label_FW_JUMP_ADDRESS1.Visible = false;
				textBox_FW_JUMP_ADDRESS1.Visible = false;
			}
			if (comboBox_cpu.Text == "TZ3000")
			{
				label_FW_JUMP_ADDRESS1.Visible = true;
				textBox_FW_JUMP_ADDRESS1.Visible = true;
			}
		}

		private void button_save_config_Click(object sender, EventArgs e)
		{
			//SaveFileDialogクラスのインスタンスを作成
			SaveFileDialog sfd = new SaveFileDialog();
			
			//[ファイルの種類]に表示される選択肢を指定する
			//指定しないとすべてのファイルが表示される
			sfd.Filter =
				"XML file(*.xml)|*.xml|All files(*.*)|*.*";
			//[ファイルの種類]で初めに選択されるもの
			//何番目のフィルタか（先頭が1）
			sfd.FilterIndex = 1;
			
			//存在しないファイルの名前も指定できるようにする
			sfd.CheckFileExists = false;

			//既に存在する場合上書き確認ダイアログを表示する
			sfd.OverwritePrompt = true;
			//ダイアログを表示する
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				bool _IsError = false;
				ConfigParam _ConfigParam = new ConfigParam();
				_ConfigParam.CpuString = comboBox_cpu.Text;
				// Stored relative, starting with a backslash, without the startup directory that
				// GetSysbinFilePath prepends.
				_ConfigParam.SysbinFilePath = @"\sysbin\" + comboBox_cpu.Text + @"\" + SysbinList.L[comboBox_sysbin_file.SelectedIndex].FileName;
				
				try
				{
					_ConfigParam.LoadAddress = Convert.ToUInt32(textBox_FW_LOAD_ADDRESS.Text, 16);
				}
				catch(Exception ex)
				{
					String Msg;
					Msg = this.label_FW_LOAD_ADDRESS.Text + "\r\n" + ex.Message;
					MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					_IsError = true;
				}
				try
				{
					JumpAddress _JumpAddress = new JumpAddress();
					_JumpAddress.Value = Convert.ToUInt32(textBox_FW_JUMP_ADDRESS0.Text, 16);
					_ConfigParam.JumpAddressList.Add(_JumpAddress);
				}
				catch(Exception ex)
				{
					String Msg;
					Msg = this.label_FW_JUMP_ADDRESS0.Text + "\r\n" + ex.Message;
					MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					_IsError = true;
				}
				if (textBox_FW_JUMP_ADDRESS1.Visible)
				{
					try
					{
						JumpAddress _JumpAddress = new JumpAddress();
						_JumpAddress.Value = Convert.ToUInt32(textBox_FW_JUMP_ADDRESS1.Text, 16);
						_ConfigParam.JumpAddressList.Add(_JumpAddress);
					}
					catch(Exception ex)
					{
						String Msg;
						Msg = this.label_FW_JUMP_ADDRESS1.Text + "\r\n" + ex.Message;
						MessageBox.Show(Msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						_IsError = true;
					}
				}
				// The file is created only when every address parsed, so a failed save never
				// leaves a partial config.
				if (!_IsError)
				{
					try
					{
						// FileMode.Create truncates an existing file; a serializer error is shown
						// and the stream still closed, while a failure to open is caught by the
						// outer handler.
						FileStream fs = new FileStream(sfd.FileName, FileMode.Create);
						try
						{
							XmlSerializer xs = new XmlSerializer(typeof(ConfigParam));
							xs.Serialize(fs, _ConfigParam);
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						fs.Close();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}

			}
			sfd.Dispose();
		}
	}
}
