/*
 * Holds one chip's descriptive fields as plain strings plus an IsNew flag; these auto-properties
 * never call DoNotify, unlike the other models here.
 */
namespace AlvaRix.Model
{
    public class ChipInfo
    {
        public string Name { get; set; }
        public string FPPA { get; set; }
        public string Key { get; set; }
        public string IO { get; set; }
        public string ROM { get; set; }
        public string RAM { get; set; }
        public string PWM { get; set; }
        public string Special { get; set; }
        public string Other { get; set; }
        public bool IsNew { get; set; }
    }
}
