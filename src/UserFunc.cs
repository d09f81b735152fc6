/*
 * Keeps the viewer's users and the signed-in user. Users is read from and written to an XML file
 * next to the executable with XmlSerializer. LoadUsers returns false when the file is missing or
 * can't be read, and SaveUsers returns false when it can't be written; neither shows a dialog,
 * the callers report the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LetsNumViewer
{
    /// <summary>
    /// ユーザー管理
    /// </summary>
    public static class UserFunc
    {
        /// <summary>
        /// ユーザー情報
        /// </summary>
        public class UserInfo
        {
            /// <summary>ユーザーID</summary>
            public string Uid = "";
            /// <summary>パスワード</summary>
            public string Pass = "";
            /// <summary>管理者</summary>
            public bool Admin;
        }

        /// <summary>ユーザーファイル名</summary>
        private static readonly string XmlFile = Path.Combine(Application.StartupPath, "Users.xml");

        /// <summary>ユーザー一覧</summary>
        public static List<UserInfo> Users = new List<UserInfo>();

        /// <summary>ログイン中のユーザー</summary>
        public static UserInfo LoginUser;

        /// <summary>ログイン中のユーザーID(未ログイン：空文字)</summary>
        public static string LoginUserID => LoginUser?.Uid ?? "";

        /// <summary>管理者ユーザーの有無</summary>
        public static bool ContainAdmin => Users.Exists(u => u.Admin);

        /// <summary>
        /// ユーザーファイルの読み込み
        /// </summary>
        /// <returns>true: 成功</returns>
        public static bool LoadUsers()
        {
            try {
                if (File.Exists(XmlFile) == false) {
                    return false;
                }
                // Users is replaced only after a successful read.
                using (var stream = new FileStream(XmlFile, FileMode.Open, FileAccess.Read)) {
                    var serializer = new XmlSerializer(typeof(List<UserInfo>));
                    Users = (List<UserInfo>)serializer.Deserialize(stream);
                }
                return true;
            } catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }

        /// <summary>
        /// ユーザーファイルの保存
        /// </summary>
        /// <returns>true: 成功</returns>
        public static bool SaveUsers()
        {
            try {
                using (var stream = new FileStream(XmlFile, FileMode.Create)) {
                    var serializer = new XmlSerializer(typeof(List<UserInfo>));
                    serializer.Serialize(stream, Users);
                }
                return true;
            } catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }
    }
}
