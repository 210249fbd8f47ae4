using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace MelreRo.FenneVex.Common.QrCodeHelper
{
  /// <summary>
  /// 二维码生成
  /// </summary>
  public static class QrCodeImageUtil
  {
    /// <summary>
    /// 二维码边长（像素）
    /// </summary>
    private const int QrSize = 300;

    /// <summary>
    /// 生成二维码图片，中间叠加logo图片（可为null），并以jpg保存到savePath；失败返回null
    /// </summary>
    /// <param name="content">二维码内容</param>
    /// <param name="logo">中间的logo图片</param>
    /// <param name="savePath">保存路径</param>
    public static Image CreateQrImage(string content, Image logo, string savePath)
    {
      try
      {
        var writer = new BarcodeWriter
        {
          Format = BarcodeFormat.QR_CODE,
          Options = new QrCodeEncodingOptions
          {
            Width = QrSize,
            Height = QrSize,
            Margin = 1,
            CharacterSet = "UTF-8",
            // The highest level keeps the code readable under the logo.
            ErrorCorrection = ErrorCorrectionLevel.H
          }
        };
        Bitmap qrImage = writer.Write(content);
        if (logo != null)
        {
          // The logo takes a fifth of the side, centred on a white square a little larger.
          int logoSize = qrImage.Width / 5;
          int border = 4;
          int x = (qrImage.Width - logoSize) / 2;
          int y = (qrImage.Height - logoSize) / 2;
          using (var g = Graphics.FromImage(qrImage))
          {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.FillRectangle(Brushes.White, x - border, y - border, logoSize + border * 2, logoSize + border * 2);
            g.DrawImage(logo, x, y, logoSize, logoSize);
          }
        }
        var directory = Path.GetDirectoryName(savePath);
        if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
        {
          Directory.CreateDirectory(directory);
        }
        // Through a managed stream: savePath may hold backslashes, which only managed file IO maps
        // under Mono (MONO_IOMAP); libgdiplus would write a file of that literal name.
        using (var file = File.Create(savePath))
        {
          qrImage.Save(file, ImageFormat.Jpeg);
        }
        return qrImage;
      }
      catch (Exception ex)
      {
        LogUtil.ErrorLog(string.Format("生成二维码失败:{0}", savePath), ex);
        return null;
      }
    }
  }
}
