namespace MelreRo.FenneVex.Common.PrintHelper
{
  /// <summary>
  /// 打印内容类型。PrintUtil按String/Split/Image处理；Text、Line、LspLine是同值的别名
  /// </summary>
  public enum ContentTypeEnum
  {
    /// <summary>
    /// 文字
    /// </summary>
    String = 0,
    /// <summary>
    /// 文字（同String）
    /// </summary>
    Text = String,
    /// <summary>
    /// 分隔线
    /// </summary>
    Split = 1,
    /// <summary>
    /// 分隔线（同Split）
    /// </summary>
    Line = Split,
    /// <summary>
    /// 分隔线（同Split）
    /// </summary>
    LspLine = Split,
    /// <summary>
    /// 图片
    /// </summary>
    Image = 2
  }
}
