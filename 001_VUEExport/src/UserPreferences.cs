using System;
using System.Windows;
using Microsoft.Win32;

namespace VUEExport
{
    /// <summary>
    /// Window placement kept in the registry under the tool's own key, in the WindowPlacement subkey.
    /// </summary>
    public class UserPreferences
    {
        string strRegString = "Software\\Pelrenor CAS\\PVElite\\2017\\VUEExport\\WindowPlacement";
        public double _windowHeight;
        public double _windowWidth;
        public double _windowTop;
        public double _windowLeft;
        public WindowState _windowState;

        public UserPreferences()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(strRegString);
            // Without saved values the window opens at 800 by 600, centred on the work area.
            _windowHeight = Convert.ToDouble(rk.GetValue("WindowHeight", 600.0));
            _windowWidth = Convert.ToDouble(rk.GetValue("WindowWidth", 800.0));
            _windowTop = Convert.ToDouble(rk.GetValue("WindowTop", (SystemParameters.WorkArea.Height - _windowHeight) / 2));
            _windowLeft = Convert.ToDouble(rk.GetValue("WindowLeft", (SystemParameters.WorkArea.Width - _windowWidth) / 2));
            // The state is stored as the enum's name, as the sort direction is.
            _windowState = (WindowState)Enum.Parse(typeof(WindowState), (string)rk.GetValue("WindowState", "Normal"));
            rk.Close();
        }

        public void Save()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(strRegString);
            rk.SetValue("WindowHeight", _windowHeight);
            rk.SetValue("WindowWidth", _windowWidth);
            rk.SetValue("WindowTop", _windowTop);
            rk.SetValue("WindowLeft", _windowLeft);
            rk.SetValue("WindowState", _windowState);
            rk.Close();
        }
    }
}
