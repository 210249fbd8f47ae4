namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 打印模板配置（Config\PrintTemplet.xml）
    /// </summary>
    public class PrintTempletConfig
    {
    }
}
