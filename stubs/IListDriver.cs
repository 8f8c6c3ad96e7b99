// Stand-in for the host program's part: the interface of its main window, which lists the drivers
// and their devices.
using System;

namespace ListDriver
{
	public interface IListDriver
	{
		void RefreshDriver();
	}
}
