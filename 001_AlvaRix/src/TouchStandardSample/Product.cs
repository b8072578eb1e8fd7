/*
 * Holds one standard chip's catalog entry, filled from the attributes of one XML element; Download
 * comes from a boolean attribute.
 */
namespace AlvaRix.TouchStandardSample
{
    public class Product//标准品信息
    {
        public string Name { get; set; }         //芯片名
        public string Pins { get; set; }         //脚位数
        public string Out { get; set; }          //输出数
        public string Package { get; set; }      //封装
        public string Describe { get; set; }     //描述
        public string Checksum { get; set; }     //校验值
        public bool Download { get; set; }     //可下载
    }
}
