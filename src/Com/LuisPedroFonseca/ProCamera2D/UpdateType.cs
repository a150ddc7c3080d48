/*
 * Lists three update timings; LateUpdate is the zero default.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum UpdateType
    {
        LateUpdate,
        FixedUpdate,
        ManualUpdate
    }
}
