/*
 * Holds one nullable flag per online order type. The parameterless constructor leaves every flag
 * null, while the eight-argument one sets all eight flags at once.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 门店开通的订单类型：1 为开通
    /// </summary>
    public class ShopOrderType
    {
        public ShopOrderType()
        {
        }

        /// <summary>
        /// Arguments run food, shop, waimai, book, hotel, retail, storePro, groupon. All are ints,
        /// so swapped positions still compile.
        /// </summary>
        public ShopOrderType(int food, int shop, int waimai, int book, int hotel, int retail, int storePro, int groupon)
        {
            Food = food;
            Shop = shop;
            Waimai = waimai;
            Book = book;
            Hotel = hotel;
            Retail = retail;
            StorePro = storePro;
            Groupon = groupon;
        }

        public int? Food { get; set; }

        public int? Shop { get; set; }

        public int? Waimai { get; set; }

        public int? Book { get; set; }

        public int? Hotel { get; set; }

        public int? Retail { get; set; }

        public int? StorePro { get; set; }

        public int? Groupon { get; set; }
    }
}
