// Stand-in for the Vuforia AR engine: only the types that src/Vuforia names. TrackableBehaviour
// keeps the handlers registered with it, and the host reports a new Status with ReportStatus, as
// the camera would. No image is tracked.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status
        {
            NO_POSE,
            DETECTED,
            TRACKED
        }

        private readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        private Status status = Status.NO_POSE;

        public string TrackableName { get; set; } = "";

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        public void ReportStatus(Status newStatus)
        {
            Status previous = status;
            status = newStatus;
            foreach (ITrackableEventHandler handler in handlers) handler.OnTrackableStateChanged(previous, newStatus);
        }
    }

    public class WireframeBehaviour : MonoBehaviour
    {
    }

    public class WordAbstractBehaviour : MonoBehaviour
    {
    }
}
