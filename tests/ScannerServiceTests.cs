/*
 * Checks ScannerService against the server's members: lookup by card or by phone, refusal of an
 * unknown card, and today's scan list. Each test builds its own service, while the server's state
 * is shared across the run.
 */
using System.Linq;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class ScannerServiceTests
    {
        private readonly ScannerService _service;

        public ScannerServiceTests()
        {
            TestEnvironment.Init();
            // A real repository over CommonResultRepository, so calls reach the server that Init
            // points at.
            _service = new ScannerService(new ScannerRepository(new CommonResultRepository()));
        }

        [Fact]
        public void Scanner_ByCardOrPhone_UnknownMemberIsRefused()
        {
            var byCard = _service.Scanner("88000001");
            // The named tel argument looks the member up by phone instead of by card number.
            var byPhone = _service.Scanner(tel: "13800000002");
            var unknown = _service.Scanner("99999999");

            Assert.Equal(ResultCode.Successed, byCard.Result);
            Assert.Equal("张三", byCard.Data.Truename);
            Assert.Equal(50.5m, byCard.Data.Money);
            Assert.Equal("88000002", byPhone.Data.CardNum);
            // An unknown card gives the Exception result and the member-missing message.
            Assert.Equal(ResultCode.Exception, unknown.Result);
            Assert.Equal("会员不存在", unknown.Message);
        }

        [Fact]
        public void ScannerList_Today_HasOnlyTodaysScans()
        {
            // The test scans the card itself first, so today's list holds it whatever order the
            // tests run in.
            _service.Scanner("88000002", sign: 0);

            var result = _service.ScannerList(today: 1);

            Assert.Equal(ResultCode.Successed, result.Result);
            Assert.Contains("88000002", result.Data.Select(m => m.CardNum));
            // Card 88000003 is not scanned in this test and must not appear.
            Assert.DoesNotContain("88000003", result.Data.Select(m => m.CardNum));
        }
    }
}
