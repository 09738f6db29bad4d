/*
 * Declares a dual COM interface that repeats the three ITimeSeriesProvider calls with the same
 * DispIds 1 to 3. It adds calls that add, remove and clear stored series, keyed by object class
 * and attribute class codes. Because the interface is dual, the declaration order here fixes each
 * member's vtable slot.
 */
namespace LorveDex.WeatherAX
{
    using LorveDex.GeoTypes;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3A72EB44-6EAE-453A-8C32-D3303FFFE75F"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITimeSeriesProvider_Array
    {
        /// <summary>
        /// Each member returns its HRESULT as an int through PreserveSig, so a failure shows up as
        /// a nonzero result, not an exception.
        /// </summary>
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
        /// The data is passed in only, as a VARIANT; the object class and attribute class pair
        /// identifies the series it belongs to.
        /// </summary>
        [DispId(4), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int stub_AddTimeSeries(
                            [In]                                                   WeatherClassCodes        eObjectClassCode,
                            [In]                                                   WeatherAttrClassCodes    eAttrClassCode,
                            [In, MarshalAs(UnmanagedType.Struct)]                   object arrTSData
                            );

        /// <summary>
        /// Removes the series for one class pair, whereas ClearTimeSeries below takes no key at
        /// all.
        /// </summary>
        [DispId(5), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int RemoveTimeSeries(
                            [In]                    WeatherClassCodes        eObjectClassCode,
                            [In]                    WeatherAttrClassCodes    eAttrClassCode);

        [DispId(6), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int ClearTimeSeries();
    }

}
