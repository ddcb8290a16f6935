/*
 * Groups integer view-position constants; the class holds no state, and UpView shares the value 0
 * with MainView.
 */
namespace Mileria.TextEditCtrl
{
	public class ViewPosition
	{
		public const int MainView = 0;
		public const int SubView = 1;

		public const int UpView = 0;
		public const int DownView = 16;

		public ViewPosition()
		{

		}
	}
}
