/*
 * Contract that returns, as Bounds, the expected change in position and in Euler angles over the
 * next frame.
 */
using UnityEngine;

namespace FastShadowReceiver
{
    public interface ITransformPredictor
    {
        Bounds PredictNextFramePositionChanges();

        Bounds PredictNextFrameEulerAngleChanges();
    }
}
