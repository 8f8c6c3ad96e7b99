/*
 * Drives DeviceForm end to end through MainForm.OpenDevice. Each test writes project XML to a
 * temporary file, opens the form on it, sets controls found by their Name and clicks buttons. It
 * then reloads the file from disk to check what was saved. A click blocks while it shows a dialog
 * or a message box, so a WinForms timer answers that window from inside its modal loop. Console
 * output is captured so that the host's RefreshDriver call can be asserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ModbusSerial;
using ModbusSerial.Example;
using Xunit;

// Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusSerial.Tests
{
	/// <summary>
	/// Each test joins a DeviceForm to the example's main window, as the example does, on a
	/// temporary project file, drives it through its own controls and reads the saved file.
	/// </summary>
	public class DeviceFormTests : IDisposable
	{
		/// <summary>
		/// The {0} placeholder takes the device XML. The driver lists two ports, COM1 and COM2.
		/// </summary>
		private const string TwoPorts = "<Project><Driver Key='ModbusSerial'><Setting Key='ComPortNumber' Value='2' /><Setting Key='ComPort0' Value='COM1' /><Setting Key='ComPort1' Value='COM2' />{0}</Driver></Project>";
		/// <summary>
		/// Starts are zero-based, so the AO row with start 99 and length 2 is shown as 40100~40101.
		/// </summary>
		private const string ThreeRegisters = "<Device Key='COM1ID1' Name='Pump'><Setting Key='ComPort' Value='COM1' /><Setting Key='ID' Value='1' /><Setting Key='Nickname' Value='Pump' /><Setting Key='RegisterNumber' Value='3' />"
			+ "<Setting Key='RegisterType0' Value='DO' /><Setting Key='StartAddress0' Value='0' /><Setting Key='RegisterLength0' Value='4' />"
			+ "<Setting Key='RegisterType1' Value='DI' /><Setting Key='StartAddress1' Value='0' /><Setting Key='RegisterLength1' Value='8' />"
			+ "<Setting Key='RegisterType2' Value='AO' /><Setting Key='StartAddress2' Value='99' /><Setting Key='RegisterLength2' Value='2' /></Device>";

		/// <summary>
		/// GetTempFileName creates an empty file. Open overwrites it for each project, and Dispose
		/// deletes it.
		/// </summary>
		private string _fileName = Path.GetTempFileName();
		private StringWriter _console = new StringWriter();
		/// <summary>
		/// Kept so that Dispose can restore the real console after the capture.
		/// </summary>
		private TextWriter _stdout = Console.Out;
		private MainForm _mainForm = new MainForm();

		public DeviceFormTests()
		{
			Console.SetOut(_console);
			_mainForm.Show();
		}

		public void Dispose()
		{
			// Disposing the main window also disposes the DeviceForms joined to it as MDI
			// children.
			_mainForm.Dispose();
			Console.SetOut(_stdout);
			File.Delete(_fileName);
		}

		[Fact]
		public void NewDeviceWithRegistersIsAdded()
		{
			DeviceForm pForm = Open(string.Format(TwoPorts, ""), null);
			ComboBox cmbCom = Find<ComboBox>(pForm, "cmbCom");
			Assert.Equal(new object[] {"COM1", "COM2"}, cmbCom.Items.Cast<object>());
			Assert.Equal("COM1", cmbCom.Text);
			Assert.Equal("1", Find<TextBox>(pForm, "txtID").Text);
			Assert.True(Find<Button>(pForm, "btDeviceAdd").Enabled);
			Assert.False(Find<Button>(pForm, "btDeviceModify").Enabled);
			Assert.False(Find<Button>(pForm, "btDeviceRemove").Enabled);

			// AI is left blank, and AO has a length but no start: both are skipped.
			AddRegister(pForm, "0", "4", "0", "8", "", "", "", "2");
			// Each zero-based start is shown one-based behind the type's prefix. DO with start 0
			// and length 4 gives 00001~00004, and DI with start 0 and length 8 gives 10001~10008.
			Assert.Equal(new[] {"00001~00004", "10001~10008"}, Rows(pForm));

			Assert.Null(ClickForMessage(pForm, "btDeviceAdd"));
			// The key joins the port, "ID" and the ID, so COM1 and 1 give COM1ID1. With the
			// nickname left blank, the saved name is COM1_ID1.
			XmlElement Device = SavedDevice("COM1ID1");
			Assert.Equal("COM1_ID1", Device.GetAttribute("Name"));
			Assert.Equal("2", Setting(Device, "RegisterNumber"));
			Assert.Equal(new[] {"Message"}, Names(Device, "String"));
			Assert.Equal(new[] {"00001", "00002", "00003", "00004"}, Names(Device, "CoilStatus"));
			string[] InputStatus = Names(Device, "InputStatus");
			// The eight DI addresses are followed by one "Device Status" entry, which makes nine.
			Assert.Equal(9, InputStatus.Length);
			Assert.Equal("10001", InputStatus[0]);
			Assert.Equal("Device Status", InputStatus[8]);
			Assert.Empty(Names(Device, "InputRegister"));
			Assert.Contains("RefreshDriver", _console.ToString());
		}

		[Fact]
		public void OpenedDeviceIsShownAndModified()
		{
			DeviceForm pForm = Open(string.Format(TwoPorts, ThreeRegisters), "COM1ID1");
			Assert.Equal("1", Find<TextBox>(pForm, "txtID").Text);
			Assert.Equal("Pump", Find<TextBox>(pForm, "txtNickname").Text);
			Assert.Equal("COM1", Find<ComboBox>(pForm, "cmbCom").Text);
			Assert.False(Find<ComboBox>(pForm, "cmbCom").Enabled);
			Assert.True(Find<TextBox>(pForm, "txtNickname").Enabled);
			Assert.True(Find<Button>(pForm, "btDeviceModify").Enabled);
			Assert.Equal(new[] {"00001~00004", "10001~10008", "40100~40101"}, Rows(pForm));

			ListView lvFC = Find<ListView>(pForm, "lvFC");
			// Selecting rows 0 and 2 removes the DO and AO rows in one click. The saved rows are
			// then numbered again from 0, so DI becomes RegisterType0.
			lvFC.Items[0].Selected = true;
			lvFC.Items[2].Selected = true;
			Find<Button>(pForm, "btRemoveFC").PerformClick();
			Assert.Equal(new[] {"10001~10008"}, Rows(pForm));

			Find<TextBox>(pForm, "txtNickname").Text = "Tank";
			Assert.Null(ClickForMessage(pForm, "btDeviceModify"));
			XmlElement Device = SavedDevice("COM1ID1");
			Assert.Equal("Tank", Setting(Device, "Nickname"));
			Assert.Equal("1", Setting(Device, "RegisterNumber"));
			Assert.Equal("DI", Setting(Device, "RegisterType0"));
			Assert.Equal("0", Setting(Device, "StartAddress0"));
			Assert.Equal("8", Setting(Device, "RegisterLength0"));
			Assert.Empty(Names(Device, "CoilStatus"));
			Assert.Equal(9, Names(Device, "InputStatus").Length);

			// The window stays open: a range added after Modify is saved beside the rows shown.
			AddRegister(pForm, "", "", "", "", "", "", "99", "2");
			Assert.Null(ClickForMessage(pForm, "btDeviceModify"));
			Assert.Equal("2", Setting(SavedDevice("COM1ID1"), "RegisterNumber"));
		}

		[Fact]
		public void DeviceIsRemovedOnce()
		{
			DeviceForm pForm = Open(string.Format(TwoPorts, ThreeRegisters), "COM1ID1");
			Assert.Null(ClickForMessage(pForm, "btDeviceRemove"));
			Assert.Null(SavedDevice("COM1ID1"));
			Assert.Contains("RefreshDriver", _console.ToString());
			// The device is gone after the first removal, so the second click only shows a
			// message.
			Assert.Equal("Device not remove.", ClickForMessage(pForm, "btDeviceRemove"));
		}

		[Fact]
		public void DoneRefusesNoPortAndASameKey()
		{
			// The driver has no port settings, so Add is refused and no Device is saved.
			DeviceForm pForm = Open("<Project><Driver Key='ModbusSerial' /></Project>", null);
			Assert.StartsWith("There is no ComPort or ID edit.", ClickForMessage(pForm, "btDeviceAdd"));
			Assert.Empty(Saved().GetElementsByTagName("Device"));

			pForm = Open(string.Format(TwoPorts, ""), null);
			Find<TextBox>(pForm, "txtNickname").Text = "Pump";
			Assert.Null(ClickForMessage(pForm, "btDeviceAdd"));
			Assert.Equal("Pump", SavedDevice("COM1ID1").GetAttribute("Name"));
			// Adding the same port and ID again gives the same key COM1ID1, so the device is
			// refused and the file keeps one Device.
			Assert.StartsWith("There is a same ID in the devices.", ClickForMessage(pForm, "btDeviceAdd"));
			Assert.Equal(1, Saved().GetElementsByTagName("Device").Count);
		}

		[Fact]
		public void CancelClosesTheWindow()
		{
			DeviceForm pForm = Open(string.Format(TwoPorts, ""), null);
			Find<Button>(pForm, "btCancel").PerformClick();
			Assert.True(pForm.IsDisposed);
		}

		private DeviceForm Open(string ProjectXml, string DeviceKey)
		{
			File.WriteAllText(_fileName, ProjectXml.Replace('\'', '"'));
			return _mainForm.OpenDevice(new Project.XMLProject(_fileName), DeviceKey);
		}

		private static T Find<T>(Control pForm, string Name) where T : Control
		{
			// Passing true searches nested controls as well. With no control of that Name, [0]
			// throws, and with another control type the cast throws.
			return (T)pForm.Controls.Find(Name, true)[0];
		}

		private static string[] Rows(DeviceForm pForm)
		{
			return Find<ListView>(pForm, "lvFC").Items.Cast<ListViewItem>().Select(Item => Item.Text).ToArray();
		}

		/// <summary>
		/// Clicks the button and answers the modal window it opens, if any, from a timer.
		/// </summary>
		private static void ClickAnswering(Control pForm, string ButtonName, Action<Form> Answer)
		{
			// This timer ticks on the UI thread, so its ticks are delivered from inside the modal
			// loop of ShowDialog or MessageBox. It polls every 50 ms.
			Timer pTimer = new Timer();
			pTimer.Interval = 50;
			pTimer.Tick += delegate
			{
				// Modal is true only for a form shown with ShowDialog.
				Form pModal = Application.OpenForms.Cast<Form>().FirstOrDefault(pOpen => pOpen.Modal);
				if(pModal != null)
				{
					// The timer is stopped before Answer runs, so a later tick cannot answer the
					// same window twice.
					pTimer.Stop();
					Answer(pModal);
				}
			};
			pTimer.Start();
			// If the click opens no modal window, nothing pumps messages before Dispose. Answer is
			// then never called, and ClickForMessage returns null.
			Find<Button>(pForm, ButtonName).PerformClick();
			pTimer.Dispose();
		}

		/// <summary>
		/// The message box's text, read from Mono's message box form; null where none opened.
		/// </summary>
		private static string ClickForMessage(Control pForm, string ButtonName)
		{
			string Message = null;
			ClickAnswering(pForm, ButtonName, delegate(Form pBox)
			{
				// Where the message box type has no such private field, GetField gives null and
				// the test fails at this point.
				Message = (string)pBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pBox);
				// Closing the box ends its modal loop, which lets PerformClick return.
				pBox.Close();
			});
			return Message;
		}

		/// <summary>
		/// Fills SetRegister's start and length boxes for DO, DI, AI and AO, and answers OK.
		/// </summary>
		private static void AddRegister(DeviceForm pForm, params string[] Texts)
		{
			// The order matches ModbusMemoryRange, with the start and then the length for each of
			// DO, DI, AI and AO.
			string[] Boxes = {"txtDOStart", "txtDOLength", "txtDIStart", "txtDILength", "txtAIStart", "txtAILength", "txtAOStart", "txtAOLength"};
			ClickAnswering(pForm, "btAddFC", delegate(Form pDialog)
			{
				Assert.IsType<SetRegister>(pDialog);
				for(int i = 0; i < Boxes.Length; i++)
				{
					// Texts must hold at least eight strings, or the index throws.
					Find<TextBox>(pDialog, Boxes[i]).Text = Texts[i];
				}
				Find<Button>(pDialog, "btOK").PerformClick();
			});
		}

		private XmlDocument Saved()
		{
			XmlDocument Document = new XmlDocument();
			// Reads the file on disk, not the form's project in memory, so only what Save wrote is
			// seen.
			Document.Load(_fileName);
			return Document;
		}

		private XmlElement SavedDevice(string Key)
		{
			// Returns null when no such device exists, which DeviceIsRemovedOnce relies on.
			return (XmlElement)Saved().SelectSingleNode("/Project/Driver[@Key='ModbusSerial']/Device[@Key='" + Key + "']");
		}

		private static string Setting(XmlElement Device, string Key)
		{
			// Throws when the device has no Setting with that Key.
			return ((XmlElement)Device.SelectSingleNode("Setting[@Key='" + Key + "']")).GetAttribute("Value");
		}

		private static string[] Names(XmlElement Device, string Type)
		{
			// Entries come in document order, and an entry without a Name attribute gives "".
			return Device.SelectNodes("Memory[@Key='" + Type + "']/Entry").Cast<XmlElement>().Select(Entry => Entry.GetAttribute("Name")).ToArray();
		}
	}
}
