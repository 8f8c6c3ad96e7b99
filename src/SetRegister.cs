/*
 * Collects, in a modal dialog, a start and a length for each of the four register types DO, DI, AI
 * and AO, and hands them back as one array of eight ints through ModbusMemoryRange. OK and Cancel
 * close the dialog through their DialogResult, and AcceptButton and CancelButton tie Enter and
 * Escape to them. Each read of the property parses the text boxes afresh, so the caller reads it
 * after the dialog returns.
 */
using System;
using System.Windows.Forms;

namespace ModbusSerial
{
	/// <summary>
	/// The "Add Register" dialog: a zero-based start and a length for each of DO, DI, AI and AO.
	/// </summary>
	public class SetRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labStart;
		private System.Windows.Forms.Label labLength;
		private System.Windows.Forms.Label labDO;
		private System.Windows.Forms.Label labDI;
		private System.Windows.Forms.Label labAI;
		private System.Windows.Forms.Label labAO;
		private System.Windows.Forms.TextBox txtDOStart;
		private System.Windows.Forms.TextBox txtDOLength;
		private System.Windows.Forms.TextBox txtDIStart;
		private System.Windows.Forms.TextBox txtDILength;
		private System.Windows.Forms.TextBox txtAIStart;
		private System.Windows.Forms.TextBox txtAILength;
		private System.Windows.Forms.TextBox txtAOStart;
		private System.Windows.Forms.TextBox txtAOLength;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;

		public SetRegister()
		{
			InitializeComponent();
		}

		/// <summary>
		/// [start, length] pairs for DO, DI, AI and AO. A blank start gives -1 and a blank length 0,
		/// so that type is skipped; text that is no whole number counts as blank.
		/// </summary>
		public int[] ModbusMemoryRange
		{
			get
			{
				// The start of each type sits at an even index and its length at the next index.
				// For example, "0","4","0","8","","","","2" gives {0,4,0,8,-1,0,-1,2}.
				return new int[] {
					ToNumber(txtDOStart, -1), ToNumber(txtDOLength, 0),
					ToNumber(txtDIStart, -1), ToNumber(txtDILength, 0),
					ToNumber(txtAIStart, -1), ToNumber(txtAILength, 0),
					ToNumber(txtAOStart, -1), ToNumber(txtAOLength, 0)};
			}
		}

		private int ToNumber(System.Windows.Forms.TextBox txtBox, int Blank)
		{
			int Number;
			// TryParse fails on empty text, on decimals and on numbers beyond the int range, and
			// each of those gives Blank. A typed "-1" parses as -1, so it acts the same as a blank
			// start.
			return int.TryParse(txtBox.Text, out Number) ? Number : Blank;
		}

		private void InitializeComponent()
		{
			this.labStart = new System.Windows.Forms.Label();
			this.labLength = new System.Windows.Forms.Label();
			this.labDO = new System.Windows.Forms.Label();
			this.labDI = new System.Windows.Forms.Label();
			this.labAI = new System.Windows.Forms.Label();
			this.labAO = new System.Windows.Forms.Label();
			this.txtDOStart = new System.Windows.Forms.TextBox();
			this.txtDOLength = new System.Windows.Forms.TextBox();
			this.txtDIStart = new System.Windows.Forms.TextBox();
			this.txtDILength = new System.Windows.Forms.TextBox();
			this.txtAIStart = new System.Windows.Forms.TextBox();
			this.txtAILength = new System.Windows.Forms.TextBox();
			this.txtAOStart = new System.Windows.Forms.TextBox();
			this.txtAOLength = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labStart, labLength
			// 
			this.labStart.AutoSize = true;
			this.labStart.Location = new System.Drawing.Point(60, 12);
			this.labStart.Text = "Start";
			this.labLength.AutoSize = true;
			this.labLength.Location = new System.Drawing.Point(150, 12);
			this.labLength.Text = "Length";
			// 
			// labDO, txtDOStart, txtDOLength
			// 
			this.labDO.AutoSize = true;
			this.labDO.Location = new System.Drawing.Point(15, 43);
			this.labDO.Text = "DO";
			this.txtDOStart.Location = new System.Drawing.Point(60, 40);
			this.txtDOStart.Name = "txtDOStart";
			this.txtDOStart.Size = new System.Drawing.Size(80, 26);
			this.txtDOLength.Location = new System.Drawing.Point(150, 40);
			this.txtDOLength.Name = "txtDOLength";
			this.txtDOLength.Size = new System.Drawing.Size(80, 26);
			// 
			// labDI, txtDIStart, txtDILength
			// 
			this.labDI.AutoSize = true;
			this.labDI.Location = new System.Drawing.Point(15, 78);
			this.labDI.Text = "DI";
			this.txtDIStart.Location = new System.Drawing.Point(60, 75);
			this.txtDIStart.Name = "txtDIStart";
			this.txtDIStart.Size = new System.Drawing.Size(80, 26);
			this.txtDILength.Location = new System.Drawing.Point(150, 75);
			this.txtDILength.Name = "txtDILength";
			this.txtDILength.Size = new System.Drawing.Size(80, 26);
			// 
			// labAI, txtAIStart, txtAILength
			// 
			this.labAI.AutoSize = true;
			this.labAI.Location = new System.Drawing.Point(15, 113);
			this.labAI.Text = "AI";
			this.txtAIStart.Location = new System.Drawing.Point(60, 110);
			this.txtAIStart.Name = "txtAIStart";
			this.txtAIStart.Size = new System.Drawing.Size(80, 26);
			this.txtAILength.Location = new System.Drawing.Point(150, 110);
			this.txtAILength.Name = "txtAILength";
			this.txtAILength.Size = new System.Drawing.Size(80, 26);
			// 
			// labAO, txtAOStart, txtAOLength
			// 
			this.labAO.AutoSize = true;
			this.labAO.Location = new System.Drawing.Point(15, 148);
			this.labAO.Text = "AO";
			this.txtAOStart.Location = new System.Drawing.Point(60, 145);
			this.txtAOStart.Name = "txtAOStart";
			this.txtAOStart.Size = new System.Drawing.Size(80, 26);
			this.txtAOLength.Location = new System.Drawing.Point(150, 145);
			this.txtAOLength.Name = "txtAOLength";
			this.txtAOLength.Size = new System.Drawing.Size(80, 26);
			// 
			// btOK, btCancel
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(35, 190);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(83, 35);
			this.btOK.Text = "OK";
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(135, 190);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(83, 35);
			this.btCancel.Text = "Cancel";
			// 
			// SetRegister
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(250, 240);
			this.Controls.Add(this.labStart);
			this.Controls.Add(this.labLength);
			this.Controls.Add(this.labDO);
			this.Controls.Add(this.txtDOStart);
			this.Controls.Add(this.txtDOLength);
			this.Controls.Add(this.labDI);
			this.Controls.Add(this.txtDIStart);
			this.Controls.Add(this.txtDILength);
			this.Controls.Add(this.labAI);
			this.Controls.Add(this.txtAIStart);
			this.Controls.Add(this.txtAILength);
			this.Controls.Add(this.labAO);
			this.Controls.Add(this.txtAOStart);
			this.Controls.Add(this.txtAOLength);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
