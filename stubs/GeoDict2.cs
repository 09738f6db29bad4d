// Stand-in for the Dralanix SDK's GeoDict2 type library: the unit convertor the wrapper hands on to the control.
namespace LorveDex.GeoDict2
{
	public interface IUnitConvertor
	{
	}
}
