/*
 * Contract that takes a Vector3 delta and the frame time, returns an adjusted delta, and carries a
 * settable int order.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPositionDeltaChanger
    {
        Vector3 AdjustDelta(float deltaTime, Vector3 originalDelta);

        int PDCOrder { get; set; }
    }
}
