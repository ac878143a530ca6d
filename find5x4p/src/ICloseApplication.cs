/*
 * Contract that the Android head's CloseApplication fills to close the app.
 */
namespace find5x4p
{
	public interface ICloseApplication
	{
		void XCloseApplication();
	}
}
