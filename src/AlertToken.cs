/*
 * Replaces each {{...}} placeholder in a string with a value taken from one detection record.
 * Replace keeps the record in a static field, and a regex callback then resolves each placeholder.
 * TIME and "TIME <format>" are handled directly, other keys are looked up in Tokens, and unknown
 * placeholders are left as they are. The token functions read that stored record, and when it is
 * null they return fixed sample values, so a preview can be built without any detection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using static LetsNumViewer.EventLog;

namespace LetsNumViewer
{
    public static class AlertToken
    {
        private static LogInfo Info;

        public static string Replace(string input, LogInfo info)
        {
            // This must be assigned before Regex.Replace runs, because the token functions read
            // the static field instead of taking the record as an argument.
            Info = info;
            // The lazy .*? ends each match at the first closing braces, so "{{NUM}}-{{GATE}}"
            // gives two matches rather than one spanning both. Null input returns "".
            return Regex.Replace(input ?? "", @"\{\{(.*?)\}\}", match =>
            {
                var key = match.Groups[1].Value.Trim();

                if (key == "TIME")
                {
                    return GetTime();
                }
                else if (key.StartsWith("TIME "))
                {
                    // Drops the "TIME " prefix, so "TIME yyyyMMdd" formats the time with
                    // "yyyyMMdd".
                    return GetTime(key.Substring(5));
                }
                else if (Tokens.TryGetValue(key, out var tokenFunc))
                {
                    return tokenFunc();
                }
                else
                {
                    // An unknown key is returned verbatim, braces included.
                    return match.Value;
                }
            });
        }

        /// <summary>
        /// These keys also fill the token list in the key dialog. TIME is absent because Replace
        /// handles it before the lookup.
        /// </summary>
        public static readonly Dictionary<string, Func<string>> Tokens = new Dictionary<string, Func<string>>
        {
            ["MAC"] = () => GetMac(),
            ["MAC[:]"] = () => GetMac(":"),
            ["MAC[-]"] = () => GetMac("-"),
            ["GATE"] = GetGate,
            ["KIND"] = GetKind,
            ["NUM"] = GetNum,
            ["NUM4"] = GetNum4,
            ["COMPANY"] = GetCompany,
            ["NAME"] = GetName,
            ["NOTE"] = GetNote,
        };

        private static string GetMac(string delimiter = "")
        {
            // Takes the first interface that is up, is not loopback and has a non-blank physical
            // address. It returns "" if there is none.
            var mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress()?.ToString())
                .FirstOrDefault(macStr => !string.IsNullOrWhiteSpace(macStr));

            if (string.IsNullOrEmpty(mac))
            {
                return "";
            }

            if (!string.IsNullOrEmpty(delimiter))
            {
                // PhysicalAddress text is hex without separators, so "001122AABBCC" with ":"
                // becomes "00:11:22:AA:BB:CC".
                return string.Join(delimiter,
                    Enumerable.Range(0, mac.Length / 2)
                    .Select(i => mac.Substring(i * 2, 2))
                );
            }
            else
            {
                return mac;
            }
        }

        private static string GetTime(string format = "")
        {
            // An empty format falls back to the general date/time format. With no record the
            // current time is used.
            return (Info?.Time ?? DateTime.Now).ToString(format);
        }

        private static string GetGate()
        {
            if (Info == null) return "ゲート1";
            return Info.Gate;
        }
        private static string GetKind()
        {
            if (Info == null) return "標準";
            // A record with no Car gives "", not the sample value.
            return Info.Car?.Kind ?? "";
        }
        private static string GetNum()
        {
            if (Info == null) return "品川300あ1234";
            return Info.GetNum().StrNum2;
        }
        private static string GetNum4()
        {
            if (Info == null) return "1234";
            // Pads the serial to four digits, so 7 becomes "0007".
            return Info.GetNum().Serial.ToString("0000");
        }
        private static string GetCompany()
        {
            if (Info == null) return "株式会社サンプル";
            return Info.Car?.Company ?? "";
        }
        private static string GetName()
        {
            if (Info == null) return "山田太郎";
            return Info.Car?.Name ?? "";
        }
        private static string GetNote()
        {
            if (Info == null) return "備考";
            return Info.Car?.Note ?? "";
        }
    }
}
