using System;
using DalnoZa.Data.Sql;
using DalnoZa.Utilities;
using Xunit;

namespace DalnoZa.Tests.User
{
    public class DayAllocationsTests
    {
        [Fact]
        public void MostSpecificGroupDecides()
        {
            // 14 December 2026 is a Monday, so only the Monday flag counts.
            var monday = new DateTime(2026, 12, 14);
            DayAllocation Row(int type, int id, bool monday) => new DayAllocation { EntityID = 111, AllocationTypeID = type, AllocationID = id, Monday = monday };
            var companyYesTeamNo = new[] { Row(1, 1, true), Row(3, 7, false) };

            // The team row (type 3, id 7) overrides the company row; "5;77" holds no team 7, so
            // the company's yes stands.
            Assert.False(DayAllocations.CheckDayAllocation(companyYesTeamNo, monday, 111, 1, 1, "5;7"));
            Assert.True(DayAllocations.CheckDayAllocation(companyYesTeamNo, monday, 111, 1, 1, "5;77"));
            Assert.False(DayAllocations.CheckDayAllocation(new[] { Row(9, 1, true), Row(1, 1, true) }, monday, 111, 1, 1, ""));
        }
    }
}
