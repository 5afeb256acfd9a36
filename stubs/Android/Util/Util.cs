// Stands in for Mono.Android's Android.Util: the units a text size is given in.
namespace Android.Util
{
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}
}
