/*
 * Declares a WPF application class that adds no members to Application.
 */
using System.Windows;

namespace DorviRo {
    public class App : Application {
    }
}
