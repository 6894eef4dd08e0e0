// Stand-in for the ComSystem driver editor's device screen, which belongs to that
// editor and can't be had: the driver only creates it, so it is an empty DriverControl.
namespace ComSystem.BaseClasses.EditDriver
{
	public class DeviceControl : DriverControl
	{
	}
}
