/*
 * Names five transition effects, numbered 0 to 4 with Fade first.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum TransitionsFXShaders
    {
        Fade,
        Circle,
        Shutters,
        Wipe,
        Blinds
    }
}
