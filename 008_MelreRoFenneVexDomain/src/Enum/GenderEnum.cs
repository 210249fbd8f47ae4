namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 性别（以 int 发送）
    /// </summary>
    public enum GenderEnum
    {
        NA = 0,
        Boy = 1,
        Girl = 2
    }
}
