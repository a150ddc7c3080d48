/*
 * Two trigger shapes; CIRCLE is zero and so the default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum TriggerShape
    {
        CIRCLE,
        RECTANGLE
    }
}
