/*
 * The registered vehicles: a list of CarInfo kept in Cars.xml beside the executable through
 * XmlSerializer. The list is read on first use (or again by LoadCars); AddCar appends one and
 * saves the file. GetMatchedCar finds the car of a number under the 認証設定 rules of
 * NumberFunc.Verify, and GetKinds gives the kinds the kind combos list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LetsNumViewer
{
    /// <summary>
    /// 登録車両
    /// </summary>
    public static class CarFunc
    {
        /// <summary>
        /// 車両情報
        /// </summary>
        public class CarInfo
        {
            /// <summary>ナンバー</summary>
            public NumberInfo Num = new NumberInfo();
            /// <summary>ID</summary>
            public string Id = "";
            /// <summary>種別</summary>
            public string Kind = "";
            /// <summary>会社</summary>
            public string Company = "";
            /// <summary>名前</summary>
            public string Name = "";
            /// <summary>備考</summary>
            public string Note = "";
        }

        /// <summary>車両ファイル名</summary>
        private static readonly string XmlFile = Path.Combine(Application.StartupPath, "Cars.xml");

        private static readonly object SyncObject = new object();

        /// <summary>登録車両一覧(未読込：null)</summary>
        private static List<CarInfo> Cars;

        private static List<CarInfo> GetCars()
        {
            if (Cars == null)
            {
                LoadCars();
            }
            return Cars;
        }

        /// <summary>
        /// 登録車両をファイルから読み込む(ファイルなし：空)
        /// </summary>
        public static void LoadCars()
        {
            lock (SyncObject)
            {
                if (File.Exists(XmlFile))
                {
                    using (var fs = File.OpenRead(XmlFile))
                    {
                        Cars = (List<CarInfo>)new XmlSerializer(typeof(List<CarInfo>)).Deserialize(fs);
                    }
                }
                else
                {
                    Cars = new List<CarInfo>();
                }
            }
        }

        /// <summary>
        /// 車両を登録して保存する
        /// </summary>
        /// <param name="car">車両情報</param>
        public static void AddCar(CarInfo car)
        {
            lock (SyncObject)
            {
                var cars = GetCars();
                cars.Add(car);
                using (var sw = new StreamWriter(XmlFile, false, Encoding.UTF8))
                {
                    new XmlSerializer(typeof(List<CarInfo>)).Serialize(sw, cars);
                }
            }
        }

        /// <summary>
        /// 登録車両の種別一覧(重複・空を除く)
        /// </summary>
        public static List<string> GetKinds() =>
            GetCars().Select(c => c.Kind).Where(k => !string.IsNullOrEmpty(k)).Distinct().ToList();

        /// <summary>
        /// ナンバーが一致する登録車両
        /// </summary>
        /// <param name="num">ナンバー</param>
        /// <returns>車両情報(未登録：null)</returns>
        public static CarInfo GetMatchedCar(NumberInfo num) =>
            GetCars().Find(c => NumberFunc.Verify(c.Num, num));
    }
}
