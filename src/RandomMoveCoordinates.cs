/// <summary>
/// None is 0, so an unset field means no random movement.
/// </summary>
public enum RandomMoveCoordinates
{
    None,
    XY,
    XZ,
    YZ,
    XYZ
}
