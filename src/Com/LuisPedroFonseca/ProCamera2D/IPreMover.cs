/*
 * Contract for a component called through PreMove with the frame time, carrying a settable int
 * order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPreMover
    {
        void PreMove(float deltaTime);

        int PrMOrder { get; set; }
    }
}
