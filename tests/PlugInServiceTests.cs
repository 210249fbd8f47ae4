/*
 * Checks that the plug-in service turns the server's plug-in list into a successful result with
 * each entry's name, assembly name and daemon flag. It also checks that a repository answering
 * with no response makes the service report failure instead.
 */
using System.Linq;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class PlugInServiceTests
    {
        public PlugInServiceTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void GetPlugInList_ListsTheServersPlugIns_NoReplyIsAFailure()
        {
            var result = new PlugInService(new PlugInRepository(new CommonResultRepository())).GetPlugInList();

            Assert.Equal(ResultCode.Success, result.Result);
            Assert.Equal(new[] { "Cash", "Member", "OnlineOrder" }, result.Data.Select(p => p.Name));
            // Index 1 is Member, given the order asserted on the line above.
            Assert.Equal("MelreRo.FenneVex.Plugin.Member.dll", result.Data[1].AssymbolName);
            Assert.True(result.Data[2].IsDeamon);
            // The same service built on a repository that answers null must report Failure rather
            // than throw.
            Assert.Equal(ResultCode.Failure, new PlugInService(new NoReplyRepository()).GetPlugInList().Result);
        }

        /// <summary>
        /// This repository always answers null, which drives the service's no-reply path.
        /// </summary>
        private class NoReplyRepository : IPlugInRepository
        {
            public ResponseModel GetPlugInList()
            {
                return null;
            }
        }
    }
}
