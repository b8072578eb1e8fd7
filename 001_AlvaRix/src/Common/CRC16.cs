namespace AlvaRix.Common
{
    /// <summary>
    /// Imported statically by MainWindow; none of its members is used.
    /// </summary>
    public static class CRC16
    {
    }
}
