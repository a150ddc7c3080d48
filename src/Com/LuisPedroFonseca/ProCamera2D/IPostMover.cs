/*
 * Contract for a component called through PostMove with the frame time, carrying a settable int
 * order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPostMover
    {
        void PostMove(float deltaTime);

        int PMOrder { get; set; }
    }
}
