namespace FastShadowReceiver
{
    /// <summary>
    /// The clip planes that IProjector.GetClipPlanes fills in place, through its ref parameter.
    /// </summary>
    public struct ClipPlanes
    {
    }
}
