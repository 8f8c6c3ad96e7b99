/*
 * Edits one Modbus serial device entry in an XMLProject: its port, ID, nickname and a list of
 * register ranges. The caller sets Project, then DeviceKey to load an existing device, then
 * SetDeviceState to choose add or modify mode. Register ranges are kept twice, as rows in lvFC and
 * as RegProperty entries in listRegProperty at the same indexes, and the add and remove handlers
 * change both together. RecordSetDevice writes the fields, the ranges and the memory entries
 * derived from each address back into the project, saves it and asks the MDI parent to refresh its
 * driver view.
 */
using System;
using System.Windows.Forms;
using Project;
using ListDriver;
using System.Collections.Generic;

namespace ModbusSerial
{
	/// <summary>
	/// DeviceForm 的摘要描述。
	/// </summary>
	public class DeviceForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before DeviceKey or SetDeviceState, since both read from it at once.
		/// </summary>
		private Project.XMLProject _project;
		/// <summary>
		/// Driver section that every project call here works on; it is assigned to the project's
		/// DriverKey before reads and writes.
		/// </summary>
		private string _DriverKey = "ModbusSerial";
		/// <summary>
		/// Key of the device being edited; set by the DeviceKey setter or built by the add handler
		/// from port and ID.
		/// </summary>
		private string _DeviceKey = "";

		public Project.XMLProject Project
		{
			set{_project = value;}
		}

		public string DeviceKey
		{
			set
			{
				// The project is pointed at this driver and device first, so the two GetDevice
				// reads below come from that device's entries.
				_DeviceKey = value;
				_project.DriverKey = _DriverKey;
				_project.DeviceKey = _DeviceKey;
				this.txtID.Text = _project.GetDevice("ID");
				this.txtNickname.Text = _project.GetDevice("Nickname");
			}
		}
		/// <summary>
		/// "New" clears the inputs for a fresh device; "Modify" locks ID and port and rebuilds the
		/// register list from the project's RegisterNumber and indexed RegisterType, StartAddress
		/// and RegisterLength entries. Any other string changes nothing.
		/// </summary>
		public void SetDeviceState(string State)
		{
			switch(State)
			{
				case"New":
					this.btDeviceAdd.Enabled = true;
					this.btDeviceModify.Enabled = false;
					this.btDeviceRemove.Enabled = false;
					this.txtID.Enabled = true;
					this.cmbCom.Enabled = true;
					this.txtNickname.Enabled = true;
					this.txtID.Text = "1";
					this.cmbCom.Text = null;
					this.txtNickname.Text = null;					
					listRegProperty.Clear();
					addComToCombobox();
					break;
				case"Modify":
					this.btDeviceAdd.Enabled = false;
					this.btDeviceModify.Enabled = true;
					this.btDeviceRemove.Enabled = true;
					this.txtID.Enabled = false;//DeviceID can't modify
					this.txtNickname.Enabled = true;
					this.cmbCom.Enabled = false;
					listRegProperty.Clear();
					addComToCombobox();
					// Runs after addComToCombobox, so the drop-down list already holds the ports
					// the stored text can match.
					this.cmbCom.Text = _project.GetDevice("ComPort");
					if(ConvertToInt(_project.GetDevice("RegisterNumber")) > 0)
					{
						int RegisterNumber = ConvertToInt(_project.GetDevice("RegisterNumber"));
						string sRegType = "";
						int StartAddress = 0;
						int Length = 0;
						uint iType = 0;
						// Cleared here so the rows line up with listRegProperty, which was cleared
						// just above.
						this.lvFC.Items.Clear();
						for(int i=0;i<RegisterNumber;i++)
						{
							System.Windows.Forms.ListViewItem LvItem = new System.Windows.Forms.ListViewItem();
							RegProperty RegPr = new RegProperty();
							sRegType = _project.GetDevice("RegisterType" + i.ToString());
							StartAddress = ConvertToInt(_project.GetDevice("StartAddress" + i.ToString()));
							Length = ConvertToInt(_project.GetDevice("RegisterLength" + i.ToString()));
							switch (sRegType)
							{
								case "DO":
									iType = 1;
									RegPr.RegType = "DO";
									break;
								case "DI":
									iType = 10001;
									RegPr.RegType = "DI";
									break;
								case "AI":
									iType = 30001;
									RegPr.RegType = "AI";
									break;
								case "AO":
									iType = 40001;
									RegPr.RegType = "AO";
									break;
							}
							// The type offset turns a zero-based start into the displayed number;
							// AI with start 0 and length 10 shows "30001~30010", and DO with start
							// 4 and length 2 shows "00005~00006".
							LvItem.Text = (StartAddress + iType).ToString("00000") + "~" + (StartAddress + iType + Length - 1).ToString("00000");
							this.lvFC.Items.Add(LvItem);
							RegPr.StartAddress = StartAddress;
							RegPr.Length = Length;
							RegPr.SelectItem = LvItem.Text;
							listRegProperty.Add(RegPr);
						}
					}

					break;
			}
		}

		/// <summary>
		/// Same order and count as the lvFC rows; btRemoveFC_Click removes from both by row index.
		/// </summary>
		private System.Collections.Generic.List<RegProperty> listRegProperty = new System.Collections.Generic.List<RegProperty>();
		/// <summary>
		/// These four lists are rebuilt by RecordSetDevice on every save, one entry per address,
		/// grouped by register type.
		/// </summary>
		private System.Collections.Generic.List<MemoryProperty> listDOMemory = new System.Collections.Generic.List<MemoryProperty>();
        private System.Collections.Generic.List<MemoryProperty> listDIMemory = new System.Collections.Generic.List<MemoryProperty>();
        private System.Collections.Generic.List<MemoryProperty> listAIMemory = new System.Collections.Generic.List<MemoryProperty>();
        private System.Collections.Generic.List<MemoryProperty> listAOMemory = new System.Collections.Generic.List<MemoryProperty>();
        private System.Windows.Forms.Button btDeviceAdd;
		private System.Windows.Forms.Button btDeviceModify;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.TextBox txtID;
		private System.Windows.Forms.Label labID;
		private System.Windows.Forms.Button btDeviceRemove;
		private System.Windows.Forms.ComboBox cmbCom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView lvFC;
		private System.Windows.Forms.Button btAddFC;
		private System.Windows.Forms.Button btRemoveFC;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNickname;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;	
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DeviceForm()
		{
			//
			// Windows Form 設計工具需要此項呼叫。
			//
			InitializeComponent();
		}
		#region "ButtonClick Event"
		private void btDeviceAdd_Click(object sender, System.EventArgs e)
		{
			// For port "COM1" and ID "1" the key is "COM1ID1"; it is built before the empty check
			// but only used when both parts are present.
			_DeviceKey = cmbCom.Text + "ID" + txtID.Text;
			//設定Project檔的Driver路徑
			_project.DriverKey = _DriverKey;
			if(cmbCom.Text == "" || txtID.Text == "")
			{
				MessageBox.Show("There is no ComPort or ID edit.\n\rDevice is not added.");
			}
			else if (txtNickname.Text.Length > 0)
			{
				// A false result is reported as a duplicate ID, and nothing else is written in
				// that case.
				if (_project.DeviceAdd(_DeviceKey, txtNickname.Text))
				{
					//在Project檔增加NodeName
					RecordSetDevice();
				}
				else
				{
					MessageBox.Show("There is a same ID in the devices.\n\rDevice is not added.");
				}
					
			}
			else
			{
				// Without a nickname the device name defaults to port and ID, for example
				// "COM1_ID1".
				if(_project.DeviceAdd(_DeviceKey, cmbCom.Text + "_ID" + txtID.Text))
				{
					//在Project檔增加NodeName
					RecordSetDevice();
				}
				else
				{
					MessageBox.Show("There is a same ID in the devices.\n\rDevice is not added.");
				}				
			}
		}
		private void btDeviceModify_Click(object sender, System.EventArgs e)
		{
			// Re-selects this device in the project before RecordSetDevice overwrites its entries.
			_project.DriverKey = _DriverKey;
			_project.DeviceKey = _DeviceKey;
			RecordSetDevice();
		}
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btDeviceRemove_Click(object sender, System.EventArgs e)
		{
			// On failure only a message is shown; on success the parent's driver view is
			// refreshed.
			if(!_project.DeviceRemove(_DriverKey, _DeviceKey))
			{
				MessageBox.Show("Device not remove.");
			}
			else
			{
				ListDriver.IListDriver pForm = (this.MdiParent as ListDriver.IListDriver);
				pForm.RefreshDriver();  
			}
		}
		#endregion

		/// <summary>
		/// New ranges go into the list view and listRegProperty only; the project is not changed
		/// until Done or Modify calls RecordSetDevice.
		/// </summary>
		private void btAddFC_Click(object sender, System.EventArgs e)
		{
			SetRegister pSetRegister = new SetRegister();
			pSetRegister.ShowDialog();
			if(pSetRegister.DialogResult == DialogResult.OK)
			{
				int[] MemoryRange = pSetRegister.ModbusMemoryRange;
				for(int i = 0 ; i < 4 ; i++)
				{
					// MemoryRange holds [start, length] pairs for DO, DI, AI and AO at indexes 0..7. A
					// pair is used only when start >= 0 and length > 0.
					if(MemoryRange[i*2] > -1 && MemoryRange[i*2 + 1] > 0 )
					{
						System.Windows.Forms.ListViewItem LvItem = new System.Windows.Forms.ListViewItem();
						uint iType = 0;
						RegProperty RegPr = new RegProperty();
						switch (i)
						{
							case 0:
								iType = 1;
								RegPr.RegType = "DO";
								break;
							case 1:
								iType = 10001;
								RegPr.RegType = "DI";
								break;
							case 2:
								iType = 30001;
								RegPr.RegType = "AI";
								break;
							case 3:
								iType = 40001;
								RegPr.RegType = "AO";
								break;
						}
						// The AO pair at indexes 6 and 7 with start 99 and length 2 gives
						// "40100~40101".
						LvItem.Text = (MemoryRange[2 * i] + iType).ToString("00000") + "~" + (MemoryRange[2 * i] + iType + MemoryRange[2 * i + 1] - 1).ToString("00000");
						RegPr.StartAddress = MemoryRange[2 * i];
						RegPr.Length = MemoryRange[2 * i + 1];
						RegPr.SelectItem = LvItem.Text;
						listRegProperty.Add(RegPr);
						this.lvFC.Items.Add(LvItem);
					}
				}
			}
		}

		private void btRemoveFC_Click(object sender, System.EventArgs e)
		{
			_project.DriverKey = _DriverKey;
			_project.DeviceKey = _DeviceKey;
			if(this.lvFC.SelectedItems.Count > 0)
			{
				for(int i=0;i<this.lvFC.SelectedItems.Count;i++)
				{
					// Selected rows come in ascending index order, so each earlier removal shifts
					// later entries down by one, and subtracting i corrects for that. With rows 1
					// and 3 selected this calls RemoveAt(1), then RemoveAt(3 - 1).
					listRegProperty.RemoveAt(this.lvFC.SelectedItems[i].Index - i);
				}
				// Rows are removed only after listRegProperty, because removing a row also drops
				// it from SelectedItems and would change the indexes read above.
				while(this.lvFC.SelectedItems.Count > 0)
				{
					this.lvFC.Items.Remove(this.lvFC.SelectedItems[0]);
				}
			}
		}

		private int ConvertToInt(string sKey)
		{
			if(sKey == "")
			{
				sKey = "0";
			}

			// Empty text maps to 0. Convert.ToInt16 limits the result to -32768..32767; it throws
			// FormatException on non-numeric text and OverflowException when out of range, and
			// returns 0 for null.
			return Convert.ToInt16(sKey);
		}

		/// <summary>
		/// Assumes the project already points at this driver and device. It writes the scalar
		/// fields, then the register list, then one memory section per register type, saves, and
		/// refreshes the parent.
		/// </summary>
		private void RecordSetDevice()
		{
			//新填資料寫入Project檔
			_project.SetDevice("ComPort", cmbCom.Text);
			_project.SetDevice("ID", txtID.Text);
			_project.SetDevice("Nickname", txtNickname.Text);
			//提供Tag的Trigger
			_project.SetDeviceMemoryNumber("String", 1);
			// Every device gets one "String" memory entry named "Message", whether or not it has
			// registers.
			_project.SetDeviceMemoryName("String", 0, "Message");
			_project.SetDeviceMemoryDescription("String", 0, cmbCom.Text + "_" + txtID.Text + ": Message");
			_project.SetDeviceMemoryNote("String", 0, "");
			int DICount = 0;
			int DOCount = 0;
			int AICount = 0;
			int AOCount = 0;
			this.listDOMemory.Clear();
			this.listDIMemory.Clear();
			this.listAIMemory.Clear();
			this.listAOMemory.Clear();
			if(listRegProperty.Count > 0)
			{
				for(int i=0; i<listRegProperty.Count;i++)
				{
					// Registers are stored under indexed keys 0..Count-1 that SetDeviceState reads
					// back. RegisterNumber, written after the loop, bounds that read, so leftover
					// entries from a longer earlier list are not loaded.
					_project.SetDevice("RegisterType" + i.ToString(), listRegProperty[i].RegType);
					_project.SetDevice("StartAddress" + i.ToString(), listRegProperty[i].StartAddress);
					_project.SetDevice("RegisterLength" + i.ToString(), listRegProperty[i].Length);
					_project.SetDevice("SelectItem" + i.ToString(), listRegProperty[i].SelectItem);
					switch(listRegProperty[i].RegType)
					{
						case "DO":
							DOCount += listRegProperty[i].Length;
							for(int j = 0; j < listRegProperty[i].Length; j++)
							{
								MemoryProperty pMemory = new MemoryProperty();
								// DO names are padded to five digits: start 4 with j 0 gives
								// "00005". The other types add 10000, 30000 or 40000 and need no
								// padding, for example DI start 4 gives "10005".
								pMemory.Name = (listRegProperty[i].StartAddress + 1 + j).ToString("00000");
								pMemory.Description = cmbCom.Text + "_ID" + txtID.Text + "_Address:"  + (listRegProperty[i].StartAddress + 1 + j).ToString("00000");
								this.listDOMemory.Add(pMemory);
							}
							break;
						case "DI":
							DICount += listRegProperty[i].Length;
							for(int j = 0; j < listRegProperty[i].Length; j++)
							{
								MemoryProperty pMemory = new MemoryProperty();
								pMemory.Name = (listRegProperty[i].StartAddress + 1 + j + 10000).ToString();
								pMemory.Description = cmbCom.Text + "_ID" + txtID.Text + "_Address:"  + (listRegProperty[i].StartAddress + 1 + j + 10000).ToString();
								this.listDIMemory.Add(pMemory);
							}
							break;
						case "AI":
							AICount += listRegProperty[i].Length;
							for(int j = 0; j < listRegProperty[i].Length; j++)
							{
								MemoryProperty pMemory = new MemoryProperty();
								pMemory.Name = (listRegProperty[i].StartAddress + 1 + j + 30000).ToString();
								pMemory.Description = cmbCom.Text + "_ID" + txtID.Text + "_Address:"  + (listRegProperty[i].StartAddress + 1 + j + 30000).ToString();
								this.listAIMemory.Add(pMemory);
							}
							break;
						case "AO":
							AOCount += listRegProperty[i].Length;
							for(int j = 0; j < listRegProperty[i].Length; j++)
							{
								MemoryProperty pMemory = new MemoryProperty();
								pMemory.Name = (listRegProperty[i].StartAddress + 1 + j + 40000).ToString();
								pMemory.Description = cmbCom.Text + "_ID" + txtID.Text + "_Address:"  + (listRegProperty[i].StartAddress + 1 + j + 40000).ToString();
								this.listAOMemory.Add(pMemory);
							}
							break;
					}
				}
			}
			_project.SetDevice("RegisterNumber", listRegProperty.Count);
			//DO
			if(DOCount > 0)
			{
				// Each range adds Length to the count and Length entries to the matching list, so
				// listDOMemory holds exactly DOCount entries here. When there are none, the else
				// branch sets the section size to zero.
				_project.SetDeviceMemoryNumber("CoilStatus", DOCount);
				for(int i=0 ; i < DOCount ; i++)
				{
					_project.SetDeviceMemoryName("CoilStatus", i, this.listDOMemory[i].Name);
					_project.SetDeviceMemoryDescription("CoilStatus", i, this.listDOMemory[i].Description);
				}
			}
			else
			{
				_project.SetDeviceMemoryNumber("CoilStatus", DOCount);
			}
			//DI
			if(DICount > 0)
			{
				// One extra InputStatus entry after the DI addresses holds the device on/off
				// status; with three DI addresses it sits at index 3.
				_project.SetDeviceMemoryNumber("InputStatus", DICount + 1);
				for(int i=0 ; i < DICount ; i++)
				{
					_project.SetDeviceMemoryName("InputStatus", i, this.listDIMemory[i].Name);
					_project.SetDeviceMemoryDescription("InputStatus", i, this.listDIMemory[i].Description);
				}
				_project.SetDeviceMemoryName("InputStatus", DICount, "Device Status");
				_project.SetDeviceMemoryDescription("InputStatus", DICount, "Device Status (on=1/off=0)");
			}
			else
			{
				// With no DI ranges the status entry is the only one, at index 0.
				_project.SetDeviceMemoryNumber("InputStatus", 1);
				_project.SetDeviceMemoryName("InputStatus", 0, "Device Status");
				_project.SetDeviceMemoryDescription("InputStatus", 0, "Device Status (on=1/off=0)");
			}
			//AI
			if(AICount > 0)
			{
				_project.SetDeviceMemoryNumber("InputRegister", AICount);
				for(int i=0 ; i < AICount ; i++)
				{
					_project.SetDeviceMemoryName("InputRegister", i, this.listAIMemory[i].Name);
					_project.SetDeviceMemoryDescription("InputRegister", i, this.listAIMemory[i].Description);
				}
			}
			else
			{
				_project.SetDeviceMemoryNumber("InputRegister", AICount);
			}
			//AO
			if(AOCount > 0)
			{
				_project.SetDeviceMemoryNumber("HoldingRegister", AOCount);
				for(int i=0 ; i < AOCount ; i++)
				{
					_project.SetDeviceMemoryName("HoldingRegister", i, this.listAOMemory[i].Name);
					_project.SetDeviceMemoryDescription("HoldingRegister", i, this.listAOMemory[i].Description);
				}
			}
			else
			{
				_project.SetDeviceMemoryNumber("HoldingRegister", AOCount);
			}
			_project.Save();
			//更新父視窗的DeviceTreeView
			ListDriver.IListDriver pForm = (this.MdiParent as ListDriver.IListDriver);
			// The form's MdiParent must implement IListDriver; otherwise the cast gives null and
			// this call throws NullReferenceException.
			pForm.RefreshDriver(); 
		}

		private void addComToCombobox()
		{
			// Ports come from the driver section: ComPortNumber, then ComPort0 up to one less than
			// that count. Items are appended to whatever the combo already holds, and the first
			// item is selected when any exist.
			int iCount = ConvertToInt(_project.GetDriver("ComPortNumber"));
			for(int i=0; i < iCount ; i++)
			{
				cmbCom.Items.Add(_project.GetDriver("ComPort" + i.ToString()));
			}
			if(cmbCom.Items.Count > 0)
			{
				cmbCom.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼
		/// 編輯器修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.btDeviceAdd = new System.Windows.Forms.Button();
			this.btDeviceModify = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.txtID = new System.Windows.Forms.TextBox();
			this.labID = new System.Windows.Forms.Label();
			this.btDeviceRemove = new System.Windows.Forms.Button();
			this.cmbCom = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lvFC = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.btAddFC = new System.Windows.Forms.Button();
			this.btRemoveFC = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNickname = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btDeviceAdd
			// 
			this.btDeviceAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDeviceAdd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btDeviceAdd.Location = new System.Drawing.Point(50, 479);
			this.btDeviceAdd.Margin = new System.Windows.Forms.Padding(6);
			this.btDeviceAdd.Name = "btDeviceAdd";
			this.btDeviceAdd.Size = new System.Drawing.Size(83, 42);
			this.btDeviceAdd.TabIndex = 0;
			this.btDeviceAdd.Text = "Done";
			this.btDeviceAdd.UseVisualStyleBackColor = true;
			this.btDeviceAdd.Click += new System.EventHandler(this.btDeviceAdd_Click);
			// 
			// btDeviceModify
			// 
			this.btDeviceModify.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDeviceModify.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btDeviceModify.Location = new System.Drawing.Point(150, 479);
			this.btDeviceModify.Margin = new System.Windows.Forms.Padding(6);
			this.btDeviceModify.Name = "btDeviceModify";
			this.btDeviceModify.Size = new System.Drawing.Size(83, 42);
			this.btDeviceModify.TabIndex = 5;
			this.btDeviceModify.Text = "Modify";
			this.btDeviceModify.UseVisualStyleBackColor = true;
			this.btDeviceModify.Click += new System.EventHandler(this.btDeviceModify_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btCancel.Location = new System.Drawing.Point(350, 479);
			this.btCancel.Margin = new System.Windows.Forms.Padding(6);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(83, 42);
			this.btCancel.TabIndex = 6;
			this.btCancel.Text = "Cancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// txtID
			// 
			this.txtID.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtID.Location = new System.Drawing.Point(45, 34);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(53, 26);
			this.txtID.TabIndex = 8;
			this.txtID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labID
			// 
			this.labID.AutoSize = true;
			this.labID.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labID.Location = new System.Drawing.Point(16, 37);
			this.labID.Name = "labID";
			this.labID.Size = new System.Drawing.Size(23, 18);
			this.labID.TabIndex = 7;
			this.labID.Text = "ID";
			// 
			// btDeviceRemove
			// 
			this.btDeviceRemove.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btDeviceRemove.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btDeviceRemove.Location = new System.Drawing.Point(250, 479);
			this.btDeviceRemove.Margin = new System.Windows.Forms.Padding(6);
			this.btDeviceRemove.Name = "btDeviceRemove";
			this.btDeviceRemove.Size = new System.Drawing.Size(83, 42);
			this.btDeviceRemove.TabIndex = 9;
			this.btDeviceRemove.Text = "Remove";
			this.btDeviceRemove.UseVisualStyleBackColor = true;
			this.btDeviceRemove.Click += new System.EventHandler(this.btDeviceRemove_Click);
			// 
			// cmbCom
			// 
			this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCom.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbCom.FormattingEnabled = true;
			this.cmbCom.Location = new System.Drawing.Point(105, 28);
			this.cmbCom.Name = "cmbCom";
			this.cmbCom.Size = new System.Drawing.Size(126, 26);
			this.cmbCom.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 18);
			this.label1.TabIndex = 14;
			this.label1.Text = "Connection";
			// 
			// lvFC
			// 
			this.lvFC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvFC.FullRowSelect = true;
			this.lvFC.Location = new System.Drawing.Point(19, 93);
			this.lvFC.Name = "lvFC";
			this.lvFC.Size = new System.Drawing.Size(417, 205);
			this.lvFC.TabIndex = 16;
			this.lvFC.UseCompatibleStateImageBehavior = false;
			this.lvFC.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Register Definition List";
			this.columnHeader1.Width = 392;
			// 
			// btAddFC
			// 
			this.btAddFC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btAddFC.Location = new System.Drawing.Point(19, 35);
			this.btAddFC.Name = "btAddFC";
			this.btAddFC.Size = new System.Drawing.Size(148, 41);
			this.btAddFC.TabIndex = 17;
			this.btAddFC.Text = "Add Register";
			this.btAddFC.UseVisualStyleBackColor = true;
			this.btAddFC.Click += new System.EventHandler(this.btAddFC_Click);
			// 
			// btRemoveFC
			// 
			this.btRemoveFC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btRemoveFC.Location = new System.Drawing.Point(184, 35);
			this.btRemoveFC.Name = "btRemoveFC";
			this.btRemoveFC.Size = new System.Drawing.Size(148, 41);
			this.btRemoveFC.TabIndex = 18;
			this.btRemoveFC.Text = "Remove Register";
			this.btRemoveFC.UseVisualStyleBackColor = true;
			this.btRemoveFC.Click += new System.EventHandler(this.btRemoveFC_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(113, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 18);
			this.label2.TabIndex = 19;
			this.label2.Text = "Device Name";
			// 
			// txtNickname
			// 
			this.txtNickname.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNickname.Location = new System.Drawing.Point(222, 34);
			this.txtNickname.Name = "txtNickname";
			this.txtNickname.Size = new System.Drawing.Size(214, 26);
			this.txtNickname.TabIndex = 20;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btAddFC);
			this.groupBox1.Controls.Add(this.btRemoveFC);
			this.groupBox1.Controls.Add(this.lvFC);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(15, 155);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 310);
			this.groupBox1.TabIndex = 21;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Registers Setting";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labID);
			this.groupBox3.Controls.Add(this.txtNickname);
			this.groupBox3.Controls.Add(this.txtID);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Location = new System.Drawing.Point(15, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 77);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Device Information";
			// 
			// DeviceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(489, 536);
			this.Controls.Add(this.cmbCom);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btDeviceModify);
			this.Controls.Add(this.btDeviceRemove);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btDeviceAdd);
			this.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "DeviceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Device Setting";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
