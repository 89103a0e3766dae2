using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Microsoft.EntityFrameworkCore.Sqlite.Metadata.Internal;

namespace DalnoZa.Data.Sql.Migrations
{
    [DbContext(typeof(DaldeVik))]
    [Migration("20190308121558_InitialMigration")]
    public partial class InitialMigration : Migration
    {
    }
}
