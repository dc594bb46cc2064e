using System;
using System.IO;
using System.Reflection;

namespace SHERPA.Tests
{
    /// <summary>
    /// Reaches the forms' private controls, lists and handlers, as the tests drive the program
    /// through them.
    /// </summary>
    static class TestHelpers
    {
        private static FieldInfo fieldInfo(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            return null;
        }

        public static object field(object o, string name)
        {
            FieldInfo f = fieldInfo(o, name);
            return f == null ? null : f.GetValue(o);
        }

        public static void setField(object o, string name, object value)
        {
            fieldInfo(o, name).SetValue(o, value);
        }

        public static void call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// The main window after its Load handler, which reads the default settings just written to
        /// config (a new file in the temp folder when none is given), so that no message appears.
        /// </summary>
        public static MainGui loadedMainWindow(string config = null)
        {
            config = config ?? DataHandling.GetTempFileName("dmini");
            Config.setToDefaults();
            Config.writeConfig(config);
            MainGui gui = new MainGui();
            ConfigFileNameList.Instance.lastConfigFiles.Insert(0, config);
            call(gui, "MainGui_Load", gui, EventArgs.Empty);
            return gui;
        }
    }
}
