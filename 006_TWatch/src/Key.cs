namespace T_Watch
{
    /// <summary>
    /// The channel chosen for a display slot. Nul (0) means none; TK0 to TK23 are the channel
    /// names the device frames carry.
    /// </summary>
    public enum Key
    {
        Nul = 0,
        TK0, TK1, TK2, TK3, TK4, TK5, TK6, TK7, TK8, TK9, TK10, TK11,
        TK12, TK13, TK14, TK15, TK16, TK17, TK18, TK19, TK20, TK21, TK22, TK23
    }
}
