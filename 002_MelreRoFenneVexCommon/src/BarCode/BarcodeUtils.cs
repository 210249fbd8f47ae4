/*
 * Renders a string as a CODE_128 barcode bitmap through ZXing with no margin. showNum decides
 * whether the content is drawn under the bars in the given font; that text shares the requested
 * height.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace MelreRo.FenneVex.Common.BarCode
{
  /// <summary>
  /// 条形码生成
  /// </summary>
  public static class BarcodeUtils
  {
    /// <summary>
    /// 生成CODE_128条形码图片
    /// </summary>
    /// <param name="showNum">是否在条码下方显示内容文字</param>
    /// <param name="font">文字字体</param>
    /// <param name="content">条码内容</param>
    /// <param name="width">宽度</param>
    /// <param name="height">高度（含文字）</param>
    public static Image GenderCode(bool showNum, Font font, string content, int width, int height)
    {
      var writer = new BarcodeWriter
      {
        Format = BarcodeFormat.CODE_128,
        Options = new EncodingOptions
        {
          Width = width,
          Height = height,
          Margin = 0,
          PureBarcode = !showNum
        },
        Renderer = new BitmapRenderer { TextFont = font }
      };
      // Nothing is caught here, so encoding errors reach the caller.
      return writer.Write(content);
    }
  }
}
