// Stand-in for the host program's part: its project file, kept here as plain XML. A project holds
// drivers; a driver holds settings and devices; a device holds settings and memory lists, each
// element found by its Key.
using System;
using System.Xml;

namespace Project
{
	public class XMLProject
	{
		private string _fileName;
		private XmlDocument _document = new XmlDocument();
		private XmlElement _driver;
		private XmlElement _device;

		public XMLProject(string fileName)
		{
			_fileName = fileName;
			_document.Load(fileName);
		}

		public string DriverKey
		{
			set{_driver = Child(_document.DocumentElement, "Driver", value);}
		}

		public string DeviceKey
		{
			set{_device = Child(_driver, "Device", value);}
		}

		public string GetDriver(string name)
		{
			return Setting(_driver, name);
		}

		public string GetDevice(string name)
		{
			return Setting(_device, name);
		}

		/// <summary>
		/// Adds the device to the current driver and makes it the current device; false, adding
		/// nothing, where the driver has that key already.
		/// </summary>
		public bool DeviceAdd(string key, string name)
		{
			if(Child(_driver, "Device", key) != null)
			{
				return false;
			}
			_device = Append(_driver, "Device", key);
			_device.SetAttribute("Name", name);
			return true;
		}

		public bool DeviceRemove(string driverKey, string deviceKey)
		{
			XmlElement device = Child(Child(_document.DocumentElement, "Driver", driverKey), "Device", deviceKey);
			if(device == null)
			{
				return false;
			}
			device.ParentNode.RemoveChild(device);
			Save();
			return true;
		}

		public void SetDevice(string name, string value)
		{
			XmlElement setting = Child(_device, "Setting", name);
			if(setting == null)
			{
				setting = Append(_device, "Setting", name);
			}
			setting.SetAttribute("Value", value);
		}

		public void SetDevice(string name, int value)
		{
			SetDevice(name, value.ToString());
		}

		/// <summary>
		/// The memory list of that type then holds number entries: later ones dropped, new ones blank.
		/// </summary>
		public void SetDeviceMemoryNumber(string type, int number)
		{
			XmlElement memory = Memory(type);
			while(memory.ChildNodes.Count > number)
			{
				memory.RemoveChild(memory.LastChild);
			}
			while(memory.ChildNodes.Count < number)
			{
				memory.AppendChild(_document.CreateElement("Entry"));
			}
		}

		public void SetDeviceMemoryName(string type, int index, string text)
		{
			((XmlElement)Memory(type).ChildNodes[index]).SetAttribute("Name", text);
		}

		public void SetDeviceMemoryDescription(string type, int index, string text)
		{
			((XmlElement)Memory(type).ChildNodes[index]).SetAttribute("Description", text);
		}

		public void SetDeviceMemoryNote(string type, int index, string text)
		{
			((XmlElement)Memory(type).ChildNodes[index]).SetAttribute("Note", text);
		}

		public void Save()
		{
			_document.Save(_fileName);
		}

		private XmlElement Memory(string type)
		{
			XmlElement memory = Child(_device, "Memory", type);
			if(memory == null)
			{
				memory = Append(_device, "Memory", type);
			}
			return memory;
		}

		private XmlElement Append(XmlElement parent, string tag, string key)
		{
			XmlElement child = _document.CreateElement(tag);
			child.SetAttribute("Key", key);
			parent.AppendChild(child);
			return child;
		}

		private static XmlElement Child(XmlElement parent, string tag, string key)
		{
			if(parent != null)
			{
				foreach(XmlNode node in parent.ChildNodes)
				{
					XmlElement child = node as XmlElement;
					if(child != null && child.Name == tag && child.GetAttribute("Key") == key)
					{
						return child;
					}
				}
			}
			return null;
		}

		private static string Setting(XmlElement parent, string name)
		{
			XmlElement setting = Child(parent, "Setting", name);
			return setting == null ? "" : setting.GetAttribute("Value");
		}
	}
}
