using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace DalnoZa.Data.Sql.Migrations
{
    public partial class InitialMigration
    {
        private static void ConfigureServiceInfosConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            // SiteId plus ServiceType allows only one row per service type for each site.
            table.PrimaryKey("PK_ServiceInfos", SelectColumns<TColumns>("SiteId", "ServiceType"));
            table.ForeignKey(
                name: "FK_ServiceInfos_Sites_SiteId",
                column: SelectColumn<TColumns>("SiteId"),
                principalTable: "Sites",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Builds the lambda "x =&gt; x.Name" at runtime, since the anonymous column type cannot be
        /// written by name. An unknown property name throws ArgumentException here rather than when
        /// the migration runs.
        /// </summary>
        private static Expression<Func<TColumns, object>> SelectColumn<TColumns>(string propertyName)
        {
            var parameter = Expression.Parameter(typeof(TColumns), "x");
            return Expression.Lambda<Func<TColumns, object>>(Expression.Property(parameter, propertyName), parameter);
        }

        private static Expression<Func<TColumns, object>> SelectColumns<TColumns>(string firstPropertyName, string secondPropertyName)
        {
            var parameter = Expression.Parameter(typeof(TColumns), "x");
            var first = Expression.Property(parameter, firstPropertyName);
            var second = Expression.Property(parameter, secondPropertyName);
            // The composite key is built as a Tuple over both properties so that one lambda can
            // name two columns, and the argument order sets the key's column order.
            var pairType = typeof(Tuple<,>).MakeGenericType(first.Type, second.Type);
            var body = Expression.New(pairType.GetConstructor(new[] { first.Type, second.Type }), first, second);
            return Expression.Lambda<Func<TColumns, object>>(body, parameter);
        }
    }
}
