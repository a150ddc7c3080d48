/*
 * Lists follow choices for both axes or for one; BothAxis is the zero default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum FollowMode
    {
        BothAxis,
        HorizontalAxis,
        VerticalAxis
    }
}
