using System.Drawing;
using System.Drawing.Printing;

namespace MelreRo.FenneVex.Common.PrintHelper
{
  /// <summary>
  /// 内容属性
  /// </summary>
  public class ContentProperty
  {
    /// <summary>
    /// 内容类型
    /// </summary>
    public ContentTypeEnum ContentType;
    /// <summary>
    /// 内容
    /// </summary>
    public string Content;
    /// <summary>
    /// 图片
    /// </summary>
    public Image Image;
    /// <summary>
    /// 文字字体
    /// </summary>
    public Font Font;
    /// <summary>
    /// 画刷（文字颜色）
    /// </summary>
    public Brush Brush;
    /// <summary>
    /// 图片大小
    /// </summary>
    public Size ImageSize;
  }
}
