// Shell until the event store's issue fills it.
using System.Collections.Generic;

namespace LetsNumViewer
{
    public static class CarFunc
    {
        public class CarInfo
        {
            public NumberInfo Num = new NumberInfo();
            public string Id = "";
            public string Kind = "";
            public string Company = "";
            public string Name = "";
            public string Note = "";
        }

        public static List<string> GetKinds() => new List<string>();
        public static CarInfo GetMatchedCar(NumberInfo num) => null;
    }
}
