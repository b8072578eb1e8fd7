/*
 * Keeps a static map from string keys to window types, filled by the Regiter overloads or the
 * WindowExt extensions. ShowDialog later builds a window of the registered type, binds the given
 * view model and shows it modally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// Window管理器
    /// </summary>
    public static class WindowManager
    {
        private static Hashtable _RegisterWindow = new Hashtable();

        //register window
        public static void Regiter<T>(string key)
        {
            // Hashtable.Add throws ArgumentException on a duplicate key, whereas the Type overload
            // keeps the first registration.
            _RegisterWindow.Add(key, typeof(T));
        }

        public static void Regiter(string key, Type t)
        {
            if (!_RegisterWindow.ContainsKey(key))
            {
                _RegisterWindow.Add(key, t);
            }
        }

        /// <summary>
        /// 移除已注册的窗体
        /// </summary>
        /// <param name="key"></param>
        public static void Remove(string key)
        {
            if (_RegisterWindow.ContainsKey(key))
            {
                _RegisterWindow.Remove(key);
            }
        }

        public static void ShowDialog(string key, object VM)
        {
            if (!_RegisterWindow.ContainsKey(key))  //错误处理
            {
                throw new Exception("没有注册此键！");
            }
            // The registered type needs a public parameterless constructor, and each call makes a
            // new window.
            Window win = (Window)Activator.CreateInstance((Type)_RegisterWindow[key]);
            win.DataContext = VM;      
            win.ShowDialog();
        }
    }
}
