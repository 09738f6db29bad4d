/*
 * Declares a dual COM interface that repeats the three ITimeSeriesProvider calls. It adds setup
 * from a WeatherGeoDatabase at a latitude and longitude, and accessors for a text alarm filter.
 * The database type is aliased because it shares its name with its namespace.
 */
namespace LorveDex.WeatherAX
{
    using System.Runtime.InteropServices;
    using WeatherGeoDatabase = LorveDex.WeatherGeoDatabase.WeatherGeoDatabase;
    using LorveDex.GeoTypes;


    [ComImport, Guid("1B579819-C643-47A7-AD53-9884B6750D35"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITimeSeriesProvider_FixedPoint
    {
        [DispId(1), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int GetTotalTimes(out double dStartTime, out double dDuration);

        [DispId(2), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int GetTimeSeriesLength(
                            [In]                    WeatherClassCodes        eObjectClassCode,
                            [In]                    WeatherAttrClassCodes    eAttrClassCode,
                            out int nNumberOfPoints);

        [DispId(3), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int stub_GetTimeSeries(
                            [In]                    WeatherClassCodes eObjectClassCode,
                            [In]                    WeatherAttrClassCodes eAttrClassCode,
                            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object objTimeSeriesArray);

        /// <summary>
        /// The database is marshalled as an interface pointer. The coordinates are plain doubles
        /// with no range check on this side.
        /// </summary>
        [DispId(4), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int Init(
                            [In, MarshalAs(UnmanagedType.Interface)]WeatherGeoDatabase pIWeatherGeoDatabase,
                            [In]                    double dLatitude,
                            [In]                    double dLongitude );

        /// <summary>
        /// These accessors have no DispId, so declaration order alone fixes their vtable slots;
        /// moving them, or inserting members before them, changes the slots COM calls.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int put_AlarmFilter( 
                [In, MarshalAs(UnmanagedType.BStr)] string txtAlarmFilter );

        /// <summary>
        /// The string is marshalled as a BSTR and returned through an out parameter.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int get_AlarmFilter( 
                [MarshalAs(UnmanagedType.BStr)] out string txtAlarmFilter ); 
    }
}
