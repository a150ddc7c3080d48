/*
 * Contract that takes a position and the frame time, returns a replacement position, and carries a
 * settable int order.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPositionOverrider
    {
        Vector3 OverridePosition(float deltaTime, Vector3 originalPosition);

        int POOrder { get; set; }
    }
}
