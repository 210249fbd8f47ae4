namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 全局热键 id
    /// </summary>
    public enum HotKeysEnum
    {
        /// <summary>
        /// 老板键（显示/隐藏主窗口）
        /// </summary>
        Boss = 1,
        /// <summary>
        /// 屏幕取数键
        /// </summary>
        ScreenBoss = 2
    }
}
