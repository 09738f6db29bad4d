// Stand-in for the Dralanix SDK's WeatherGeoDatabase type library: the database handed to ITimeSeriesProvider_FixedPoint.Init.
namespace LorveDex.WeatherGeoDatabase
{
	public interface WeatherGeoDatabase
	{
	}
}
