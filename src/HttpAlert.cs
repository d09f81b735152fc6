/*
 * Sends one configured HTTP alert for an event-log entry. Query values, header values and body
 * text pass through AlertToken.Replace with the entry. Basic auth goes in as a header, and Digest
 * is set up through a credential cache on the handler. CreateContent builds the body for the
 * configured content type. SendAlert returns a success flag with a status code: BadRequest for an
 * invalid setting or unknown method, the server's status when a response arrives, and
 * InternalServerError after logging a timeout or any other exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace LetsNumViewer {
    public static class HttpAlert {
        /// <summary>
        /// クエリ文字列を作る
        /// </summary>
        public static string MakeQueryString(string key, string value, EventLog.LogInfo info = null) {
            // A blank key yields "", which SendAlert still joins with "&", leaving empty segments
            // such as "a=1&&b=2".
            if (string.IsNullOrWhiteSpace(key)) { return ""; }
            var v = AlertToken.Replace(value ?? "", info);
            // Both parts are URL-encoded after token replacement; e.g. key "msg" with value "a b"
            // gives "msg=a+b".
            return WebUtility.UrlEncode(key) + "=" + WebUtility.UrlEncode(v);
        }

        /// <summary>
        /// ヘッダー文字列を作る（キー名: 値）
        /// </summary>
        public static string MakeHeadString(string key, string value, EventLog.LogInfo info = null) {
            if (string.IsNullOrWhiteSpace(key)) { return ""; }
            var v = AlertToken.Replace(value ?? "", info);
            // Unlike the query form, neither the key nor the value is encoded here.
            return key + ": " + v;
        }

        /// <summary>
        /// HTTP アラート送信
        /// </summary>
        public static async Task<(bool, HttpStatusCode)> SendAlert(AplSet.AlertHttpSet set, EventLog.LogInfo info, Bitmap snapshot) {
            if ((set.Valid == false) || string.IsNullOrEmpty(set.Url)) {
                // Returns before any network activity.
                return (false, HttpStatusCode.BadRequest);
            }
            try {
                string url = set.Url;
                if (set.Querys.Count > 0) {
                    string query = string.Join("&", set.Querys.Select(q => MakeQueryString(q.Item1, q.Item2, info)));
                    // A query is appended only when at least one entry exists.
                    url = set.Url + "?" + query;
                }
                using (var handler = new HttpClientHandler() { UseDefaultCredentials = false }) {
                    // 自己署名証明書や、IP紐づきのサーバー証明書を許可する場合はこれ（検証を未実施にする）
                    handler.ServerCertificateCustomValidationCallback = (HttpRequestMessage message, X509Certificate2 cert, X509Chain chain, SslPolicyErrors errors) => {
                        return true;
                    };
                    if (set.Auth.Equals(AplSet.AlertHttpAuth.Digest)) {
                        // The credential is registered for the full URL, query included, and only
                        // the Digest case turns off automatic redirects.
                        var cache = new CredentialCache {
                            { new Uri(url), "Digest", new NetworkCredential(set.User, set.Pass) }
                        };
                        handler.Credentials = cache;
                        handler.AllowAutoRedirect = false;
                    }
                    using (var client = new HttpClient(handler)) {
                        // Basic認証
                        if (set.Auth.Equals(AplSet.AlertHttpAuth.Basic)) {
                            // Encodes "user:pass" as ASCII, then Base64; e.g. user "u" with pass
                            // "p" gives "dTpw".
                            var auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(set.User + ":" + set.Pass));
                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", auth);
                        }
                        // ヘッダー
                        foreach (var h in set.Heads) {
                            // A header name the library rejects for request headers throws here
                            // and ends in the general catch.
                            client.DefaultRequestHeaders.Add(h.Item1, AlertToken.Replace(h.Item2, info));
                        }
                        // Content is built for GET as well, but it is passed only to POST and PUT.
                        var cont = CreateContent(set, info, snapshot);

                        // Exceeding 10 seconds surfaces as a TaskCanceledException, caught below.
                        client.Timeout = TimeSpan.FromSeconds(10);
                        HttpResponseMessage res = null;
                        switch (set.Method) {
                        case AplSet.AlertHttpMethod.GET:
                            res = await client.GetAsync(url);
                            break;
                        case AplSet.AlertHttpMethod.POST:
                            res = await client.PostAsync(url, cont);
                            break;
                        case AplSet.AlertHttpMethod.PUT:
                            res = await client.PutAsync(url, cont);
                            break;
                        default:
                            return (false, HttpStatusCode.BadRequest);
                        }
                        // A non-2xx reply returns false together with the server's actual status
                        // code.
                        return (res.IsSuccessStatusCode, res.StatusCode);
                    }
                }
            }
            catch (TaskCanceledException) {
                SystemLog.WriteError("HTTP Send Timeout.");
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            // Both catch paths fall through to this result.
            return (false, HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// コンテンツ生成
        /// </summary>
        private static HttpContent CreateContent(AplSet.AlertHttpSet set, EventLog.LogInfo info, Bitmap snapshot) {
            // An unknown content type yields null, so POST or PUT then sends no body.
            switch (set.ContentType) {
            case AplSet.AlertHttpContentType.Json:
                return new StringContent(AlertToken.Replace(set.Text ?? "", info), Encoding.UTF8, "application/json");
            case AplSet.AlertHttpContentType.FormUrlEncoded:
                // Each form field's value gets token replacement; null values become empty
                // strings.
                var uf = set.UrlForms.Select(f => new KeyValuePair<string, string>(f.Name, AlertToken.Replace(f.Value ?? "", info)));
                return new FormUrlEncodedContent(uf);
            case AplSet.AlertHttpContentType.FormData:
                var md = new MultipartFormDataContent();
                foreach (var f in set.MultiForms) {
                    md.Add(new StringContent(AlertToken.Replace(f.Value ?? "", info), Encoding.UTF8), f.Name);
                }
                // The bitmap is attached only when the setting enables it and one is supplied. It
                // is saved as JPEG into memory, and the position is rewound to 0 so StreamContent
                // reads it from the start.
                if (set.Snapshot && (snapshot != null)) {
                    var stream = new System.IO.MemoryStream();
                    snapshot.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    stream.Position = 0;
                    md.Add(new StreamContent(stream), set.SnapshotKey, "snapshot.jpg");
                }
                return md;
            default:
                return null;
            }
        }
    }
}
