/*
 * Lists four easing choices, valued 0 to 3 in order, with EaseInOut as the default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum EaseType
    {
        EaseInOut,
        EaseOut,
        EaseIn,
        Linear
    }
}
