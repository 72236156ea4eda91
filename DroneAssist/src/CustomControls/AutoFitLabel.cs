/*
 * Declares a Label subtype that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace DroneAssist.CustomControls
{
	public class AutoFitLabel : Label
	{
		public AutoFitLabel()
		{
		}
	}
}
