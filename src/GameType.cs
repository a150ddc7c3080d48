/// <summary>
/// Two game modes; CTF is zero and so the default.
/// </summary>
public enum GameType
{
    CTF,
    Keepaway
}
