// Stand-in for the EnterpriseDT FTP client (edtFTPnet): FTPClient, handing on to FluentFTP.
// Every failure throws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPClient
    {
        private FtpClient ftp;

        public FTPClient()
        {
            ControlPort = 21;
            ConnectMode = FTPConnectMode.PASV;
            TransferType = FTPTransferType.ASCII;
        }

        public event BytesTransferredHandler BytesTransferred;

        public string RemoteHost { get; set; }

        public int ControlPort { get; set; }

        public FTPConnectMode ConnectMode { get; set; }

        public FTPTransferType TransferType { get; set; }

        // Applies to the Stream overloads of the original client, which no caller here uses.
        public bool CloseStreamsAfterTransfer { get; set; }

        public bool IsConnected
        {
            get { return ftp != null && ftp.IsConnected; }
        }

        public void Connect()
        {
            if (ftp != null)
                ftp.Dispose();
            ftp = new FtpClient(RemoteHost, ControlPort);
            ftp.Config.EncryptionMode = FtpEncryptionMode.None;
            ftp.Config.DataConnectionType = ConnectMode == FTPConnectMode.ACTIVE ? FtpDataConnectionType.PORT : FtpDataConnectionType.PASV;
            ftp.Config.SanitizeTraversal = false;
        }

        // FluentFTP connects and logs in at once: the control connection opens here.
        public void Login(string user, string password)
        {
            if (ftp == null)
                throw new FtpException("Connect() must come before Login()");
            ftp.Credentials = new NetworkCredential(user, password);
            ftp.Connect();
        }

        public void Quit()
        {
            FtpClient c = Aperta();
            ftp = null;
            try
            {
                c.Disconnect();
            }
            finally
            {
                c.Dispose();
            }
        }

        public void ChDir(string dir)
        {
            Aperta().SetWorkingDirectory(dir);
        }

        public void MkDir(string dir)
        {
            FtpReply reply = Aperta().Execute("MKD " + dir);
            if (!reply.Success)
                throw new FtpCommandException(reply);
        }

        public void Delete(string remoteFile)
        {
            Aperta().DeleteFile(remoteFile);
        }

        public void Rename(string from, string to)
        {
            Aperta().Rename(from, to);
        }

        public long Size(string remoteFile)
        {
            FtpReply reply = Aperta().Execute("SIZE " + remoteFile);
            long size;
            if (!reply.Success || !long.TryParse(reply.Message.Trim(), out size))
                throw new FtpCommandException(reply);
            return size;
        }

        public string[] Dir()
        {
            List<string> nomi = new List<string>();
            foreach (string nome in Aperta().GetNameListing())
                nomi.Add(nome.Substring(nome.LastIndexOf('/') + 1));
            return nomi.ToArray();
        }

        public FTPFile[] DirDetails()
        {
            List<FTPFile> files = new List<FTPFile>();
            foreach (FtpListItem item in Aperta().GetListing())
                files.Add(new FTPFile(item.Name, item.Type == FtpObjectType.Directory, item.Size));
            return files.ToArray();
        }

        public void Get(string localPath, string remoteFile)
        {
            FtpClient c = Aperta();
            ImpostaTipo(c);
            FtpStatus esito = c.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite, FtpVerify.None, Avanzamento(remoteFile));
            if (esito != FtpStatus.Success)
                throw new FtpException("Download of " + remoteFile + " failed");
        }

        public void Put(string localPath, string remoteFile)
        {
            FtpClient c = Aperta();
            ImpostaTipo(c);
            FtpStatus esito = c.UploadFile(localPath, remoteFile, FtpRemoteExists.Overwrite, false, FtpVerify.None, Avanzamento(remoteFile));
            if (esito != FtpStatus.Success)
                throw new FtpException("Upload of " + localPath + " failed");
        }

        public void Put(byte[] bytes, string remoteFile)
        {
            FtpClient c = Aperta();
            ImpostaTipo(c);
            FtpStatus esito = c.UploadBytes(bytes, remoteFile, FtpRemoteExists.Overwrite, false, Avanzamento(remoteFile));
            if (esito != FtpStatus.Success)
                throw new FtpException("Upload of " + remoteFile + " failed");
        }

        /// <summary>
        /// Every failure in this stub throws FluentFTP's exception types (FtpException,
        /// FtpCommandException). edtFTPnet's client reports errors with its own FTPException
        /// instead, so a catch written for that type does not see these.
        /// </summary>
        private FtpClient Aperta()
        {
            if (ftp == null || !ftp.IsConnected)
                throw new FtpException("The FTP client is not connected");
            return ftp;
        }

        private void ImpostaTipo(FtpClient c)
        {
            FtpDataType tipo = TransferType == FTPTransferType.BINARY ? FtpDataType.Binary : FtpDataType.ASCII;
            c.Config.UploadDataType = tipo;
            c.Config.DownloadDataType = tipo;
        }

        private Action<FtpProgress> Avanzamento(string remoteFile)
        {
            return p =>
            {
                BytesTransferredHandler h = BytesTransferred;
                if (h != null)
                    h(this, new BytesTransferredEventArgs(remoteFile, p.TransferredBytes));
            };
        }
    }
}
