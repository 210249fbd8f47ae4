/*
 * Checks that saving the program configuration writes the cached value to Config/ProgramConfig.xml
 * under the test program folder, by changing the window rectangle string, saving, and reading the
 * XML back.
 */
using System.IO;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class GlobalCacheServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the environment is set up before each
        /// one.
        /// </summary>
        public GlobalCacheServiceTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void SaveConfig_ProgramSave_WritesProgramConfigXml()
        {
            var path = Path.Combine(TestEnvironment.ProgramFolder, "Config", "ProgramConfig.xml");
            GlobalCacheService.Instance.ProgramConfig.XYWH = "1,2,3,4";

            GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.ProgramSave);

            Assert.Equal("1,2,3,4", XmlHelper.XmlDeserializeFromFile<ProgramConfig>(path).XYWH);
        }
    }
}
