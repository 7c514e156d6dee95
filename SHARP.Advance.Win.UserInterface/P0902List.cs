/*
 * Holds P0902Data entries in insertion order, plus a shorthand that builds an entry from a server
 * path pattern and a permission and leaves its other fields unset. TRANSFER_MODE numbers ASCII as
 * 0 and BINARY as 1.
 */
using System.Collections.Generic;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0902Data の一覧（転送するディレクトリ・ファイル、パーミッションの登録表）
    /// </summary>
    public class P0902List : List<P0902Data>
    {
        /// <summary>
        /// 転送モード
        /// </summary>
        public enum TRANSFER_MODE : int
        {
            ASCII = 0,
            BINARY = 1
        }

        /// <summary>
        /// パスのパターン（正規表現）とパーミッションの組を追加する
        /// </summary>
        /// <param name="path">サーバパスのパターン</param>
        /// <param name="permission">パーミッション（例：755）</param>
        public void Add(string path, string permission)
        {
            // Only ServerFullPath and Permission are filled, so entries added this way carry
            // default local path, size and date.
            P0902Data data = new P0902Data();
            data.ServerFullPath = path;
            data.Permission = permission;
            Add(data);
        }
    }
}
