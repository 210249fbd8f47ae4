/*
 * Downloads through WebClient, either to a file or into an in-memory Image. Each method catches
 * every exception, logs it with the URL and reports failure as false or null instead of throwing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// Http下载
  /// </summary>
  public static class HttpWebRequestHelper
  {
    /// <summary>
    /// 下载文件到指定路径，成功返回true
    /// </summary>
    public static bool Download(string url, string path)
    {
      try
      {
        // A new WebClient is made per call and disposed right after, so nothing is shared between
        // downloads.
        using (var client = new WebClient())
        {
          client.DownloadFile(url, path);
        }
        return true;
      }
      catch (Exception ex)
      {
        LogUtil.ErrorLog(string.Format("下载文件失败:{0}", url), ex);
        return false;
      }
    }

    /// <summary>
    /// 下载图片，失败返回null
    /// </summary>
    public static Image GetHttpResponseImage(string url)
    {
      try
      {
        using (var client = new WebClient())
        {
          // The stream stays open for the image's lifetime, as GDI+ requires.
          return Image.FromStream(new MemoryStream(client.DownloadData(url)));
        }
      }
      catch (Exception ex)
      {
        LogUtil.ErrorLog(string.Format("下载图片失败:{0}", url), ex);
        return null;
      }
    }
  }
}
