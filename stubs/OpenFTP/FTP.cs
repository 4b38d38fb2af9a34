// Stand-in for OpenFTP (OpenNETCF FTP client): FTP.Connect/Files.Upload/Disconnect, the upload done over
// System.Net.FtpWebRequest in passive binary mode.
using System;
using System.IO;
using System.Net;

namespace OpenFTP
{
    public class FTP
    {
        public FtpFiles Files { get; private set; }

        public void Connect(string host, string userName, string password)
        {
            Files = new FtpFiles(new Uri("ftp://" + host + "/"), new NetworkCredential(userName, password));
            using (Files.CreateRequest("", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse()) { }
        }

        public void Disconnect()
        {
            Files = null;
        }
    }

    public class FtpFiles
    {
        private readonly Uri root;
        private readonly NetworkCredential credential;

        internal FtpFiles(Uri root, NetworkCredential credential)
        {
            this.root = root;
            this.credential = credential;
        }

        public bool UploadComplete { get; private set; }

        public long TotalBytes { get; private set; }

        public int PercentComplete { get; private set; }

        internal FtpWebRequest CreateRequest(string remoteName, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(root, remoteName));
            request.Method = method;
            request.Credentials = credential;
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }

        public void Upload(string remoteName, string localPath)
        {
            UploadComplete = false;
            TotalBytes = 0;
            PercentComplete = 0;
            using (FileStream file = File.OpenRead(localPath))
            {
                FtpWebRequest request = CreateRequest(remoteName, WebRequestMethods.Ftp.UploadFile);
                request.ContentLength = file.Length;
                byte[] buffer = new byte[8192];
                int read;
                using (Stream stream = request.GetRequestStream())
                    while ((read = file.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        stream.Write(buffer, 0, read);
                        TotalBytes += read;
                        PercentComplete = (int)(TotalBytes * 100 / file.Length);
                    }
                using (request.GetResponse()) { }
            }
            PercentComplete = 100;
            UploadComplete = true;
        }
    }
}
