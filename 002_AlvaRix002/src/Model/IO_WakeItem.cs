namespace AlvaRix_002.Model
{
    /// <summary>
    /// IO唤醒引脚: a port pin such as "PA3" and its wake level ("低电平" or "高电平").
    /// </summary>
    public class IO_WakeItem
    {
        public string Pin { get; set; }
        public string Wake { get; set; }
    }
}
