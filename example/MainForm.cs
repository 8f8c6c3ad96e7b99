// Does the host program's part: loads the project file, opens its main window and joins the
// "Device Setting" window to it as an MDI child.
using System;
using System.Windows.Forms;

namespace ModbusSerial.Example
{
	public class MainForm : System.Windows.Forms.Form, ListDriver.IListDriver
	{
		public MainForm()
		{
			this.IsMdiContainer = true;
			this.ClientSize = new System.Drawing.Size(640, 600);
			this.Text = "Project";
		}

		/// <summary>
		/// Where the host would rebuild its device tree.
		/// </summary>
		public void RefreshDriver()
		{
			Console.WriteLine("RefreshDriver: the device list has changed.");
		}

		/// <summary>
		/// Opens the "Device Setting" window for a new device, or, with a key, for that device.
		/// </summary>
		public DeviceForm OpenDevice(Project.XMLProject pProject, string DeviceKey)
		{
			// The host opens the window under the driver chosen in its tree; for a new device the
			// form reads that driver's ports without choosing it itself.
			pProject.DriverKey = "ModbusSerial";
			DeviceForm pDeviceForm = new DeviceForm();
			pDeviceForm.Project = pProject;
			pDeviceForm.MdiParent = this;
			if(DeviceKey == null)
			{
				pDeviceForm.SetDeviceState("New");
			}
			else
			{
				pDeviceForm.DeviceKey = DeviceKey;
				pDeviceForm.SetDeviceState("Modify");
			}
			pDeviceForm.Show();
			return pDeviceForm;
		}

		/// <summary>
		/// args[0] is the project file, args[1] an optional device key.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			MainForm pMainForm = new MainForm();
			pMainForm.OpenDevice(new Project.XMLProject(args[0]), args.Length > 1 ? args[1] : null);
			Application.Run(pMainForm);
		}
	}
}
