/*
 * Downloads a URL on a background thread, either into memory or into a file. An existing partial
 * file is resumed with an HTTP Range request. The worker thread first reads Content-Length, then
 * streams the body in 8192-byte chunks, and then compares the byte count with that length to
 * decide success. Callers poll the public fields DownloadByte, IsDone, IsError and bytes, which
 * only the worker thread writes.
 */
using UnityEngine;
using System.Threading;
using System.Collections.Generic;
using System.Net;
using System.IO;

internal class WiseDownload
{

    private enum SaveType
    {
        Mem,
        File,
    }
    private string url;
    private string savePath;

    /// <summary>
    /// Includes bytes already in a resumed file, so it counts toward the total length rather than
    /// bytes received in this session.
    /// </summary>
    public long DownloadByte = 0;

    public bool IsDone = false;
    public bool IsError = false;
    public byte[] bytes = null;
    private SaveType _saveType;
    /// <summary>
    /// File mode; the thread starts immediately, so callers can poll right after construction.
    /// </summary>
    public WiseDownload(string url, string savePath)
    {
        this.url = url;
        this.savePath = savePath;
        _saveType = SaveType.File;
        Thread thread = new Thread(new ThreadStart(Down));
        thread.Start();
    }

    /// <summary>
    /// Memory mode; bytes is filled only when the received count equals Content-Length.
    /// </summary>
    public WiseDownload(string url)
    {
        this.url = url;
        _saveType = SaveType.Mem;
        Thread thread = new Thread(new ThreadStart(Down));
        thread.Start();
    }

    /// <summary>
    /// For an existing file, opens it, seeks to its end, and requests only the remainder. For
    /// example, with 1000 of 5000 bytes on disk, it asks for the range from byte 1000, reads 4000
    /// more bytes, and ends with DownloadByte equal to 5000, which matches length. A file already
    /// holding length bytes is only closed and counts as done with no error.
    /// </summary>
    public void Down()
    {
        DownloadByte = 0;

        long startPos = 0;
        Stream fs;
        if (_saveType == SaveType.Mem)
        {
            fs = new MemoryStream();
        }
        else if (File.Exists(this.savePath))
        {
            fs = File.OpenWrite(this.savePath);
            startPos = fs.Length;
            fs.Seek(startPos, System.IO.SeekOrigin.Current);
            DownloadByte += startPos;
        }
        else
        {
            fs = new FileStream(this.savePath, FileMode.Create);
            startPos = 0;
        }
        try
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            // This first response is used only to learn the total length. A second request is then
            // created for the body.
            long length = req.GetResponse().ContentLength;
            req.GetResponse().Close();
            req = (HttpWebRequest)WebRequest.Create(url);
            if (DownloadByte < length)
            {

                if (startPos > 0)
                {

                    req.AddRange((int)startPos);

                }
                Stream ns = req.GetResponse().GetResponseStream();
                byte[] buffer = new byte[8192];
                int downByte = 0;
                downByte = ns.Read(buffer, 0, 8192);
                while (downByte > 0)
                {
                    fs.Write(buffer, 0, downByte);
                    DownloadByte += downByte;
                    downByte = ns.Read(buffer, 0, 8192);
                    fs.Flush();
                }
                fs.Close();
                ns.Close();

                Debug.Log(string.Format("DownloadByte:{0}", DownloadByte));
                Debug.Log(string.Format("length: {0}", length));
                // A zero length, or a received count that differs from Content-Length, sets
                // IsError.
                if (length == 0 || length != DownloadByte)
                {
                    IsError = true;

                }
                else if (DownloadByte > length)
                {

                    if (File.Exists(this.savePath))
                    {
                        File.Delete(this.savePath);
                    }
                    Down();
                }
                else
                {
                    if (_saveType == SaveType.Mem)
                    {
                        bytes = (fs as MemoryStream).ToArray();
                    }
                }
            }
            else if (length < 0)
            {
                fs.Close();
                IsError = true;
            }
            else if (DownloadByte > length)
            {
                fs.Close();
                if (File.Exists(this.savePath))
                {
                    File.Delete(this.savePath);
                }
                Down();
            }
            else
            {
                fs.Close();
            }
        }
        catch
        {
            IsDone = true;
            IsError = true;
            //http过程中不允许抛出异常
            fs.Close();
        }

        // Set on every path that returns normally, so pollers stop waiting.
        IsDone = true;

        Debug.Log(string.Format("IsDone:{0}", IsDone));
        Debug.Log(string.Format("IsError:{0}", IsError));

    }

}
