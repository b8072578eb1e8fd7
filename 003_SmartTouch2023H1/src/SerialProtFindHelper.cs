/*
 * Finds serial ports by asking WMI for every Plug and Play device and keeping the names that
 * contain "COM". GetSerialPort passes the device class and the Name property to
 * MulGetHardwareInfo, which builds the query from the enum member's name and filters the results.
 * The enum lists many WMI classes, but only Win32_PnPEntity is queried in this class.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Smart_Touch_2023_H1
{
    public class SerialProtFindHelper
    {
        /// <summary>
        /// Member names are used as WMI class names exactly as written, because the query text
        /// comes from each value's ToString, so renaming a member changes the class that is
        /// queried.
        /// </summary>
        public enum HardwareEnum
        {
            // 硬件
            Win32_Processor, // CPU 处理器
            Win32_PhysicalMemory, // 物理内存条
            Win32_Keyboard, // 键盘
            Win32_PointingDevice, // 点输入设备，包括鼠标。
            Win32_FloppyDrive, // 软盘驱动器
            Win32_DiskDrive, // 硬盘驱动器
            Win32_CDROMDrive, // 光盘驱动器
            Win32_BaseBoard, // 主板
            Win32_BIOS, // BIOS 芯片
            Win32_ParallelPort, // 并口
            Win32_SerialPort, // 串口
            Win32_SerialPortConfiguration, // 串口配置
            Win32_SoundDevice, // 多媒体设置，一般指声卡。
            Win32_SystemSlot, // 主板插槽 (ISA & PCI & AGP)
            Win32_USBController, // USB 控制器
            Win32_NetworkAdapter, // 网络适配器
            Win32_NetworkAdapterConfiguration, // 网络适配器设置
            Win32_Printer, // 打印机
            Win32_PrinterConfiguration, // 打印机设置
            Win32_PrintJob, // 打印机任务
            Win32_TCPIPPrinterPort, // 打印机端口
            Win32_POTSModem, // MODEM
            Win32_POTSModemToSerialPort, // COM 端口的 MODEM
            Win32_DesktopMonitor, // 显示器
            Win32_DisplayConfiguration, // 显卡
            Win32_DisplayControllerConfiguration, // 显卡设置
            Win32_VideoController, // 显卡细节。
            Win32_VideoSettings, // 显卡支持的显示模式。

            // 操作系统
            Win32_TimeZone, // 时区
            Win32_SystemDriver, // 驱动程序
            Win32_DiskPartition, // 磁盘分区
            Win32_LogicalDisk, // 逻辑磁盘
            Win32_LogicalDiskToPartition, // 逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, // 逻辑内存配置
            Win32_PageFile, // 系统页文件信息
            Win32_PageFileSetting, // 页文件设置
            Win32_BootConfiguration, // 系统启动配置
            Win32_ComputerSystem, // 计算机信息简要
            Win32_OperatingSystem, // 操作系统信息
            Win32_StartupCommand, // 系统自动启动程序
            Win32_Service, // 系统安装的服务
            Win32_Group, // 系统管理组
            Win32_GroupUser, // 系统组帐号
            Win32_UserAccount, // 用户帐号
            Win32_Process, // 系统进程
            Win32_Thread, // 系统线程
            Win32_Share, // 共享
            Win32_NetworkClient, // 已安装的网络客户端
            Win32_NetworkProtocol, // 已安装的网络协议
            Win32_PnPEntity, // 所有设备
        }
        ///<summary>
        /// 获取硬件信息
        /// </summary>
        /// <param name="hardType">硬件类型</param>
        /// <param name="propKey">硬件类型的属性名称，获取大多数信息则该参数只要不错误就可读取出，但是也有的硬件需要明确指定名称才能读取，所以我就设置成必填属性了，个人习惯也喜欢写，可读性更高。</param>
        /// <returns></returns>
        private static string[] MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                // Concatenating the enum value gives, for example, "select * from
                // Win32_PnPEntity", which returns every property of each device.
                using (var searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    var hardInfos = searcher.Get();
                    foreach (var hardInfo in hardInfos)
                    {
                        // Devices with no value for the property are skipped, so ToString is never
                        // called on null.
                        if (hardInfo.Properties[propKey].Value != null)
                        {
                            // The match is a case-sensitive substring test, so any value holding
                            // "COM" anywhere is kept; a name like "USB Serial Device (COM3)"
                            // passes.
                            if (hardInfo.Properties[propKey].Value.ToString().Contains("COM"))
                            {
                                strs.Add(hardInfo.Properties[propKey].Value.ToString());
                            }
                            
                        }
                    }
                    searcher.Dispose();
                }

                return strs.ToArray();
            }
            catch
            {
                // Any WMI failure is swallowed and the names gathered before it are returned, so
                // callers get a possibly empty array instead of an exception.
                return strs.ToArray();
            }
        }

        /// <summary>
        /// Returns whole Name values, which may hold more text than the bare port identifier, so a
        /// caller needing "COM3" must extract it from the name.
        /// </summary>
        public static string[] GetSerialPort()
        {
            return MulGetHardwareInfo(HardwareEnum.Win32_PnPEntity, "Name");
        }

    }
}
