namespace AlvaRix_002.Model
{
    /// <summary>
    /// 触摸通道: one touch key row. Pin is the channel label, e.g. "TK5 / PA3"; Modify and Wake
    /// hold "打开" or "关闭", Sen the sensitivity text.
    /// </summary>
    public class TK_Item
    {
        public int Id { get; set; }
        public string Pin { get; set; }
        public string Modify { get; set; }
        public string Sen { get; set; }
        public string Wake { get; set; }
    }
}
