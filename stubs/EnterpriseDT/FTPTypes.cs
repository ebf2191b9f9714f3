// Stand-in for the EnterpriseDT FTP client (edtFTPnet): connect modes, transfer types,
// the directory entry and the transfer progress event.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode
    {
        ACTIVE,
        PASV
    }

    public enum FTPTransferType
    {
        ASCII,
        BINARY
    }

    public class FTPFile
    {
        public FTPFile(string name, bool dir, long size)
        {
            Name = name;
            Dir = dir;
            Size = size;
        }

        public string Name { get; private set; }

        public bool Dir { get; private set; }

        public long Size { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class BytesTransferredEventArgs : EventArgs
    {
        public BytesTransferredEventArgs(string remoteFile, long byteCount)
        {
            RemoteFile = remoteFile;
            ByteCount = byteCount;
        }

        public string RemoteFile { get; private set; }

        public long ByteCount { get; private set; }
    }

    public delegate void BytesTransferredHandler(object sender, BytesTransferredEventArgs e);
}
