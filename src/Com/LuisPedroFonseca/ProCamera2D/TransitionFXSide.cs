/*
 * Lists four transition sides; Left is the zero default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum TransitionFXSide
    {
        Left,
        Right,
        Up,
        Down
    }
}
