/// <summary>
/// None is last, so an unset field reads as Team1, not None.
/// </summary>
public enum MyTeam
{
    Team1,
    Team2,
    None
}
