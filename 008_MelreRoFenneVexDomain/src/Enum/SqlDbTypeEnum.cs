/*
 * Gives the column type choices for ColumnItem.Type; Int and Integer are distinct values, 0 and 1.
 */
namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// 本地数据库列类型
    /// </summary>
    public enum SqlDbTypeEnum
    {
        Int,
        Integer,
        NvarChar,
        Decimal,
        Text
    }
}
