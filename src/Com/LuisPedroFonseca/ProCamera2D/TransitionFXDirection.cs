/*
 * Lists two transition directions; Horizontal is the zero default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum TransitionFXDirection
    {
        Horizontal,
        Vertical
    }
}
