namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 店员权限：Key 为权限编号，Value 为 0 表示无权限
    /// </summary>
    public class UserPowerInfo
    {
        public int Key { get; set; }

        public int Value { get; set; }
    }
}
