namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class Page
    {
        public int CurrentPage { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// 数据总数
        /// </summary>
        public int DataCount { get; set; }
    }
}
