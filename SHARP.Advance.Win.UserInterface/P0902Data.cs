/*
 * Holds one row for P0902DataGridView as a plain data holder: each property reads and writes its
 * own backing field, with no checks, conversion or change notification.
 */
using System;
using Dart.PowerTCP.SecureFtp;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0902DataGridView で表示する行データ
    /// </summary>
    public class P0902Data
    {
        private EntryType type;                         //種別
        /// <summary>
        /// The name and both path strings start as empty rather than null, so reading them on a new
        /// row gives empty text; a setter can still store null.
        /// </summary>
        private string name = string.Empty;             //ファイル名/フォルダ名
        private string serverFullPath = string.Empty;   //サーバフルパス
        private string localFullPath = string.Empty;    //ローカルフルパス
        private long fileSize;                          //サイズ
        /// <summary>
        /// Until set, lastUpdate holds DateTime.MinValue and fileSize above holds 0.
        /// </summary>
        private DateTime lastUpdate;                    //更新日時
        /// <summary>
        /// Unlike the strings above, permission has no initializer and stays null until set.
        /// </summary>
        private string permission;                      //パーミッション
        /// <summary>
        /// Until set, this holds the zero-valued member of P0902List.TRANSFER_MODE.
        /// </summary>
        private P0902List.TRANSFER_MODE taransferMode;  //転送モード
        /// <summary>
        /// Starts true, so each new row is flagged unless a caller clears it.
        /// </summary>
        private bool processFlg = true;                 //取得フラグ

        /// <summary>
        /// 種別
        /// </summary>
        public EntryType Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// ファイル名/フォルダ名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// フルパス
        /// </summary>
        public string ServerFullPath
        {
            get { return serverFullPath; }
            set { serverFullPath = value; }
        }
       /// <summary>
        /// ローカルフルパス
        /// </summary>
        public string LocalFullPath
        {
            get { return localFullPath; }
            set { localFullPath = value; }
        }
        /// <summary>
        /// サイズ
        /// </summary>
        public long FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }
        /// <summary>
        /// パーミッション
        /// </summary>
        public string Permission
        {
            get { return permission; }
            set { permission = value; }
        }
        /// <summary>
        /// 転送モード
        /// </summary>
        public P0902List.TRANSFER_MODE TransferMode
        {
            get { return taransferMode; }
            set { taransferMode = value; }
        }
        /// <summary>
        /// 取得フラグ
        /// </summary>
        public bool ProcessFlg
        {
            get { return processFlg; }
            set { processFlg = value; }
        }

    }
}
