/*
 * Sends one alert over a new TCP connection and reports the outcome as (success, message) instead
 * of throwing. It checks the settings, connects with a 5-second limit and builds the payload. The
 * payload is either UTF-8 text with tokens filled from the event through AlertToken.Replace, or
 * raw bytes parsed from the configured hex text. The bytes are written and the connection is
 * closed when the method returns. No reply is read.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LetsNumViewer
{
    /// <summary>
    /// TCP通知処理
    /// </summary>
    public static class TcpAlert
    {
        public static async Task<(bool success, string? message)> SendAlert(AplSet.AlertTcpSet set, EventLog.LogInfo info)
        {
            if (!set.Valid || string.IsNullOrEmpty(set.Host))
                return (false, "Invalid setting.");

            try
            {
                using var client = new TcpClient();

                var connectTask = client.ConnectAsync(set.Host, set.Port);
                // Connect races a 5000 ms delay. If the delay wins, the method returns at once and
                // the using declaration disposes the client.
                if (await Task.WhenAny(connectTask, Task.Delay(5000)) != connectTask)
                    return (false, "TCP Send Timeout.");

                using var stream = client.GetStream();

                string data = "";
                switch (set.MessageType)
                {
                    case AplSet.AlertTcpMessageType.Utf8:
                    // Any message type other than Hex is sent as token-substituted UTF-8 text.
                    default:
                        data = AlertToken.Replace(set.TextUtf, info);
                        break;
                    case AplSet.AlertTcpMessageType.Hex:
                        // Hex text is sent as written: no token substitution is done on it.
                        data = set.TextHex;

                        break;
                }

                byte[] buffer;
                if(set.MessageType == AplSet.AlertTcpMessageType.Hex)
                {
                    // HEX前処理　スペースと改行を除去
                    string hex = data.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                    if (hex.Length % 2 != 0)
                        return (false, "Invalid HEX format: odd number of digits.");

                    buffer = Enumerable.Range(0, hex.Length / 2)
                        .Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16))
                        .ToArray();
                }
                else
                {
                    buffer = Encoding.UTF8.GetBytes(data);
                }

                stream.WriteTimeout = 5000;
                await stream.WriteAsync(buffer, 0, buffer.Length);

                // Success means the bytes were handed to the stream; no answer from the receiver
                // is awaited.
                return (true, "OK");
            }
            catch (SocketException e)
            {
                // Socket errors are returned without going to the error log; all other exceptions
                // are logged first.
                return (false, e.Message);
            }
            catch (Exception e)
            {
                CommonFunc.ErrLogWrite(e);
                return (false, e.Message);
            }
        }
    }
}
