/*
 * Contract that takes a float delta and the frame time, returns an adjusted delta, and exposes a
 * settable order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface ISizeDeltaChanger
    {
        float AdjustSize(float deltaTime, float originalDelta);

        int SDCOrder { get; set; }
    }
}
