// Shell until the event store's issue fills it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LetsNumViewer
{
    public static class EventLog
    {
        public class LogInfo
        {
            public DateTime Time;
            public string Gate = "";
            public bool Enter;
            public NumberInfo Num = new NumberInfo();
            public NumberInfo NumChanged;
            public CarFunc.CarInfo Car;
            public bool Manually;
            public DateTime TmUp;
            public string UserUp = "";
            public string UserReg = "";
            public Rectangle ObjRect;
            public NumberInfo GetNum() => NumChanged ?? Num;
        }

        public static List<LogInfo> Load(bool all, DateTime start, DateTime end) => new List<LogInfo>();
        public static Bitmap GetSnapshot(DateTime time, string gate) => null;
        public static Bitmap GetNumBmp(Bitmap snapshot, Rectangle rect) => null;
        public static List<LogInfo> GetStayLogs() => new List<LogInfo>();
        public static void Add(LogInfo info, Bitmap snapshot) { }
        public static void Update(LogInfo info) { }
        public static List<(LogInfo Enter, LogInfo Exit)> LoadStayHistory(NumberInfo num) => new List<(LogInfo Enter, LogInfo Exit)>();
    }
}
