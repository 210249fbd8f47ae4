/*
 * Checks CommonResultRepository's requests against the server. The right key and secret return the
 * shop info, a wrong secret returns a status other than 1 and no data, and an unreachable port
 * yields Failure instead of an exception.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class ShopKeyTests
    {
        public ShopKeyTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void GoodKey_GivesTheShop_BadKeyIsRefused()
        {
            var repository = new CommonResultRepository();

            // The two calls use the same key with the right and a wrong secret, so only the secret
            // differs.
            var good = repository.Request(ServerUrlConfig.GetShopInfoUrl, repository.GetParameters(TestEnvironment.ShopKey, TestEnvironment.ShopSecret));
            var bad = repository.Request(ServerUrlConfig.GetShopInfoUrl, repository.GetParameters(TestEnvironment.ShopKey, "wrong-secret"));

            // Status 1 marks success, and Data is JSON holding a shop config with the seeded shop
            // name.
            Assert.Equal(1, good.Status);
            Assert.Equal("演示店", JsonHelper.Deserialize<ShopConfig>(good.Data).ShopName);
            Assert.NotEqual(1, bad.Status);
            Assert.Null(bad.Data);
        }

        [Fact]
        public void ClosedPort_GivesFailureWithoutThrowing()
        {
            // Port 1 on loopback with empty parameters; the call must come back as Failure instead
            // of throwing.
            var response = new CommonResultRepository().Request("http://127.0.0.1:1/api/shop/info", new System.Collections.Generic.Dictionary<string, string>());

            Assert.Equal(Domain.Enum.RepositoryCode.Failure, response.Result);
        }
    }
}
