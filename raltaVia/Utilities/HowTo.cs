/*
 * Names MAPI recipient classes; implicit values 0 to 3 match Simple MAPI's constants.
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
