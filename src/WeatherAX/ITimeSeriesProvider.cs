/*
 * Declares an existing COM interface for a source of time series data so managed code can call it.
 * The member order and DispIds must match the COM definition.
 */
namespace LorveDex.WeatherAX
{
    using LorveDex.GeoTypes;
    using System.Runtime.InteropServices;

    [ComImport, Guid("81F39B01-568C-4785-8695-663AE3D6A9F1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITimeSeriesProvider
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing, so each caller checks for
        /// zero. Results come back through the out parameters.
        /// </summary>
        [DispId(1), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int GetTotalTimes(out double dStartTime, out double dDuration);

        [DispId(2), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int GetTimeSeriesLength(
                            [In] WeatherClassCodes        eObjectClassCode,
                            [In] WeatherAttrClassCodes    eAttrClassCode,
                            out int nNumberOfPoints);

        /// <summary>
        /// The series array crosses the boundary as a VARIANT passed by reference, in both
        /// directions.
        /// </summary>
        [DispId(3), PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        int stub_GetTimeSeries(
                            [In]                    WeatherClassCodes eObjectClassCode,
                            [In]                    WeatherAttrClassCodes eAttrClassCode,
                            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object objTimeSeriesArray);
    }

}
