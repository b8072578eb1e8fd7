using System;
using System.Windows;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// Window扩展
    /// </summary>
    public static class WindowExt
    {
        /// <summary>
        /// 设置Window的注册键
        /// </summary>
        public static void Register(this Window win, string key)
        {
            //注册Window
            WindowManager.Regiter(key, win.GetType());
        }

        /// <summary>
        /// 设置Window的注册键
        /// </summary>
        public static void Register(this Window win, string key, Type t)
        {
            //注册Window
            WindowManager.Regiter(key, t);
        }


        /// <summary>
        /// 设置Window的注册键
        /// </summary>
        public static void Register<T>(this Window win, string key)
        {
            //注册Window
            WindowManager.Regiter<T>(key);
        }
    }
}
