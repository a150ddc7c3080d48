/*
 * Contract for a projector that reports its position, direction, projection kind and far clip
 * distance, writes plane intersections into a caller's array, and fills ClipPlanes by reference,
 * optionally using a predictor.
 */
using UnityEngine;

namespace FastShadowReceiver
{
    public interface IProjector
    {
        Vector3 position { get; }

        Vector3 direction { get; }

        bool isOrthographic { get; }

        float farClipPlane { get; }

        void GetPlaneIntersection(Vector3[] vertices, Plane plane);

        void GetClipPlanes(ref ClipPlanes clipPlanes, Transform clipPlaneTransform);

        void GetClipPlanes(ref ClipPlanes clipPlanes, Transform clipPlaneTransform, ITransformPredictor predictor);
    }
}
