/*
 * Checks the client database service against a real repository. It creates a table with an
 * auto-increment key, adds the same nullable text column twice, and clears the table, expecting
 * each call to succeed and a clear of an unknown table to fail.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class ClientDBServiceTests
    {
        [Fact]
        public void CreateTable_AddSameColumnTwice_ClearTable()
        {
            var service = new ClientDBService(new ClientDBRepository());
            var id = new ColumnItem { AutoIncrement = true, IsPrimaryKey = true, Len = 10, Name = "Id", Type = SqlDbTypeEnum.Int };
            var note = new ColumnItem { IsNull = true, Len = 50, Name = "Note", Type = SqlDbTypeEnum.NvarChar, DefValue = "" };

            Assert.True(service.CreateTableInfo("TestTable", new List<ColumnItem> { id }));
            Assert.True(service.AddColumnInfo("TestTable", new List<ColumnItem> { note }));
            // The second add of an identical column must still return true, so a repeated column
            // definition is not treated as an error.
            Assert.True(service.AddColumnInfo("TestTable", new List<ColumnItem> { note }));
            Assert.True(service.ClearTableData("TestTable"));
            // A table that was never created makes ClearTableData return false instead of
            // throwing.
            Assert.False(service.ClearTableData("NoSuchTable"));
        }
    }
}
