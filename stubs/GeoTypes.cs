// Stand-in for the Dralanix SDK's GeoTypes type library: only the types the WeatherAX wrapper hands on to the control.
namespace LorveDex.GeoTypes
{
	using System.Runtime.InteropServices;

	public enum WeatherClassCodes
	{
	}

	public enum WeatherAttrClassCodes
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
