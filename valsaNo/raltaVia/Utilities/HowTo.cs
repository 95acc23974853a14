/*
 * MAPI recipient classes, numbered 0 to 3 in declaration order.
 */
namespace raltaVia.Utilities
{
	public enum HowTo
	{
		MAPI_ORIG,
		MAPI_TO,
		MAPI_CC,
		MAPI_BCC
	}
}
