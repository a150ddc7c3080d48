/*
 * Contract that takes a float size and the frame time, returns a replacement size, and exposes a
 * settable order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface ISizeOverrider
    {
        float OverrideSize(float deltaTime, float originalSize);

        int SOOrder { get; set; }
    }
}
