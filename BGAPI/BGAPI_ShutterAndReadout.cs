/*
 * Defines two int-backed enumerations: shutter modes valued 0 to 3 and readout modes valued 0 to
 * 2.
 */
namespace BGAPI
{
#region Enums
    /// <summary>
    /// Each member's value is set explicitly, so reordering members keeps every integer unchanged.
    /// </summary>
    public enum BGAPI_Shutter
    {
        BGAPI_SHUTTER_OVERLAPPED                       = 0,
        BGAPI_SHUTTER_SEQUENTIAL                       = 1,
        BGAPI_SHUTTER_ROLLING                          = 2,
        BGAPI_SHUTTER_SIMULTAN                         = 3,
    }
    public enum BGAPI_Readout
    {
        BGAPI_READOUT_SINGLE                           = 0,
        BGAPI_READOUT_DUAL                             = 1,
        BGAPI_READOUT_QUAD                             = 2,

    }
#endregion
}
