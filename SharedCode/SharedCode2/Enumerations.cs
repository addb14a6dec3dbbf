/*
 * Office releases in order; Unknown comes first, so it is the default value.
 */
namespace IxneLia.SharedCode2.Enumerations
{
	public enum OfficeVersion
	{
		Unknown,
		Office2000,
		OfficeXP,
		Office2003,
		Office2007,
		Office2010,
		Office2013,
		Office2016
	}
}
