/*
 * Holds a number split into region, class, kana and a serial of up to four digits. SetNum parses
 * it from free text, and three properties format it back. Verify compares two numbers by serial
 * and, depending on settings flags, by region, class and kana.
 */
using System;
using System.Text.RegularExpressions;

namespace LetsNumViewer {
    /// <summary>
    /// All fields are strings or an int, so MemberwiseClone gives an independent copy.
    /// </summary>
    [Serializable]
    public class NumberInfo : ICloneable {
        public string Region = "";
        public string CarClass = "";
        public string Kana = "";
        public int Serial = 0;

        public object Clone() {
            return MemberwiseClone();
        }

        /// <summary>
        /// 地域 ｸﾗｽ かな 指定番号 形式
        /// </summary>
        public string StrNum => $"{Region} {CarClass} {Kana} " + StrSerial;

        /// <summary>
        /// 地域ｸﾗｽかな0000 形式
        /// </summary>
        public string StrNum2 => $"{Region}{CarClass}{Kana}{Serial:0000}";

        /// <summary>
        /// 番号を設定
        /// </summary>
        /// <param name="value">番号文字列</param>
        public void SetNum(string value) {
            // Resets first, so a failed match or exception leaves empty parts and serial 0.
            Region = "";
            CarClass = "";
            Kana = "";
            Serial = 0;
            try {
                // For example, "品川300あ1234" gives region "品川", class "300", kana "あ" and serial
                // 1234. The lazy class group lets the trailing one to four digits go to serial,
                // and kana is one optional hiragana character.
                var exp = @"^(?<region>\D*)\s*(?<class>[0-9A-Z]*?)\s*(?<kana>[\u3041-\u3096]?)\s*(?<serial>\d{1,4})$";
                // Dots become zeros, so "..12" reads as "0012", serial 12; commas and the listed
                // Japanese separators become spaces.
                var st = value.Replace('.', '0').Replace(",", " ").Replace("、", " ").Replace("・", " ");
                var m = Regex.Match(st, exp);
                if (m.Success) {
                    // 地域名の後ろの空白は\D*に含まれるため除く
                    Region = m.Groups["region"].Value.TrimEnd();
                    CarClass = m.Groups["class"].Value;
                    Kana = m.Groups["kana"].Value;
                    // At most four digits, so this cannot overflow, though it can yield 0.
                    Serial = int.Parse(m.Groups["serial"].Value);
                }
            }
            catch (Exception e) {
                CommonFunc.ErrLogWrite(e);
            }
        }

        /// <summary>
        /// 番号文字列を返す
        /// </summary>
        public string StrSerial {
            get {
                // Serial 0, including after a failed parse, and any value above 9999 give an empty
                // string.
                if ((Serial < 1) || Serial > 9999) {
                    return "";
                }
                else {
                    // Leading zeros become dots, and a separator goes after the second character.
                    // E.g. 12 → "0012" → "･･12" → "･･ 12"; 305 → "･3 05"; 1234 → "12-34".
                    string s = $"{Serial:0000}";
                    var c = s.ToCharArray();
                    for (var i = 0; i < s.Length; i++) {
                        if (c[i].Equals('0') == false) { break; }
                        c[i] = '･';
                    }
                    s = new string(c);
                    s = s.Insert(2, Serial > 999 ? "-" : " ");
                    return s;
                }
            }
        }
        /// <summary>
        /// ナンバー一致の判定キー
        /// （番号情報文字列を固定長にする）
        /// </summary>
        public string Key {
            // Zero-padding the serial and the "|" separators keep keys from distinct numbers from
            // colliding, e.g. serial 12 → "0012".
            get => $"{Region}|{CarClass}|{Kana}|{Serial:0000}";
        }
    }

    internal static class NumberFunc {
        // 条件付きのナンバー確認
        public static bool Verify(NumberInfo num1, NumberInfo num2) {
            try {
                // The serial is always compared; the other parts count only when their settings
                // flag is set. Any exception returns false.
                var rc = (num1.Serial == num2.Serial);
                if (rc && AplSet.Xd.Verify.Region) {
                    rc = string.Equals(num1.Region, num2.Region);
                }
                if (rc && AplSet.Xd.Verify.Class) {
                    rc = string.Equals(num1.CarClass, num2.CarClass);
                }
                if (rc && AplSet.Xd.Verify.Kana) {
                    rc = string.Equals(num1.Kana, num2.Kana);
                }
                return rc;
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }
    }
}
