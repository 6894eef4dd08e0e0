// Stand-in for the ComSystem driver editor's IDriverControl, which belongs to that
// editor and can't be had: what NewGUI returns and the host calls.
namespace ComSystem.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
		uint DoDataExchange(bool bSave);
	}
}
