// Stand-in for the native Android ad plugin, which this machine lacks: the class at the Java name
// that MmediaAdAndroid creates, with its static instance and one method for each native name that
// MmediaAdAndroid calls. Each prints its name and arguments on one line and records that line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.welsavo.u3d.plugins.mmedia
{
    public class m
    {
        public static readonly m i = new m();

        /// <summary>What was received, a line a call, for a test to read.</summary>
        public static readonly List<string> received = new List<string>();

        private static void Record(string name, params object[] args)
        {
            string line = name + "(" + string.Join(", ",
                args.Select(arg => arg is bool b ? (b ? "true" : "false") : arg)) + ")";
            Console.WriteLine(line);
            received.Add(line);
        }

        public void a(string apId) { Record("a", apId); }
        public void c(string apId) { Record("c", apId); }
        public void d(string apId) { Record("d", apId); }
        public void f(int adType, int layout, int offsetX, int offsetY, bool hide) { Record("f", adType, layout, offsetX, offsetY, hide); }
        public void f(int adType, int top, int left, bool hide) { Record("f", adType, top, left, hide); }
        public void g() { Record("g"); }
        public void h() { Record("h"); }
        public void j() { Record("j"); }
        public void k() { Record("k"); }
        public void l(bool hide) { Record("l", hide); }
        public void n() { Record("n"); }
        public void q() { Record("q"); }
        public void s(int logLevel) { Record("s", logLevel); }
        public void t(bool disabled) { Record("t", disabled); }
        public void u(bool shouldUse) { Record("u", shouldUse); }
        public void v(int interval) { Record("v", interval); }
        public void w(int layout, int offsetX, int offsetY) { Record("w", layout, offsetX, offsetY); }

        /// <summary>The device id: this machine's name.</summary>
        public string r()
        {
            Record("r");
            return Environment.MachineName;
        }
    }
}
