/*
 * Works out which weekdays an entity is available, from allocation rows scoped to a company, a
 * department or a team. Both methods read a day's flag by reflection, from the DayAllocation
 * property named after the DayOfWeek value, such as "Monday", so those property names must match
 * the enum names. CheckDayAllocation answers for one date from the first matching row.
 * ReturnDaysNotAllocatedForEntity folds every matching row into a list of days switched off. Team
 * membership arrives as a semicolon-separated string of ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalnoZa.Data.Sql;

namespace DalnoZa.Utilities
{
    public class DayAllocations
    {

        /// <summary>
        /// Tries the rows for EntityId in descending AllocationTypeID order and returns the day
        /// flag of the first one whose scope fits the caller's company, department or team. It
        /// returns false when nothing fits. A row of any other type returns false at once, before
        /// later rows are tried.
        /// </summary>
        public static bool CheckDayAllocation(DayAllocation[] dayAllocations, DateTime date, int EntityId, int companyId, int departmentId, string teamsUserIsPartOf)
        {
            var name = date.DayOfWeek.ToString();

            bool allocatedFor = false;
            // Which scope wins depends on the numeric values of the AssessmentAllocation
            // constants, because rows with higher type ids are tried first.
            foreach (var data in dayAllocations.Where(dayAllocation => dayAllocation.EntityID == EntityId).OrderByDescending(da => da.AllocationTypeID).OrderByDescending(x => x.AllocationTypeID))
            {
                switch (data.AllocationTypeID)
                {
                    case (int)Constants.AssessmentAllocation.Company:
                        if (data.AllocationID == companyId)
                        {
                            // The unboxing cast needs a bool property named exactly like the
                            // weekday.
                            allocatedFor = (bool)data.GetType().GetProperty(name).GetValue(data, null);
                            return allocatedFor;
                        }
                        break;
                    case (int)Constants.AssessmentAllocation.Department:
                        if (data.AllocationID == departmentId)
                        {
                            allocatedFor = (bool)data.GetType().GetProperty(name).GetValue(data, null);
                            return allocatedFor;
                        }
                        break;
                    case (int)Constants.AssessmentAllocation.Teams:
                        // Ids are matched as strings: "3;7" splits into "3" and "7", so a row with
                        // AllocationID 7 matches, but " 7" with a space would not.
                        if (Array.IndexOf(teamsUserIsPartOf.Split(";"), data.AllocationID.ToString()) >= 0)
                        {
                            allocatedFor = (bool)data.GetType().GetProperty(name).GetValue(data, null);
                            return allocatedFor;
                        }
                        break;
                    default:
                        return false;
                }
            }
            return allocatedFor;
        }

        /// <summary>
        /// Later rows in descending type order override earlier ones: a false flag adds the day, a
        /// true flag removes it.
        /// </summary>
        public static DayOfWeek[] ReturnDaysNotAllocatedForEntity(DayAllocation[] dayAllocations, int companyId, int departmentId, string teamsUserIsPartOf)
        {
            List<DayOfWeek> daysNotAllocated = new List<DayOfWeek>();
            // Every row is considered here, with no filter on entity.
            foreach (var data in dayAllocations.OrderByDescending(da => da.AllocationTypeID))
            {
                // Each row is applied to all seven days, Sunday through Saturday, so a row touches
                // every day it matches.
                foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
                {
                    var name = dayOfWeek.ToString();
                    switch (data.AllocationTypeID)
                    {
                        case (int)Constants.AssessmentAllocation.Company:
                            if (data.AllocationID == companyId)
                            {
                                if (!(bool)data.GetType().GetProperty(name).GetValue(data, null))
                                {
                                    // A day is listed at most once, so one later true flag
                                    // removes it even when several rows marked it off.
                                    if (!daysNotAllocated.Contains(dayOfWeek)) daysNotAllocated.Add(dayOfWeek);
                                }
                                else
                                {
                                    // Remove does nothing when the day is not listed, so a true
                                    // flag on a day never marked off is harmless.
                                    daysNotAllocated.Remove(dayOfWeek);
                                }
                            }
                            break;
                        case (int)Constants.AssessmentAllocation.Department:
                            if (data.AllocationID == departmentId)
                            {
                                if (!(bool)data.GetType().GetProperty(name).GetValue(data, null))
                                {
                                    if (!daysNotAllocated.Contains(dayOfWeek)) daysNotAllocated.Add(dayOfWeek);
                                }
                                else
                                {
                                    daysNotAllocated.Remove(dayOfWeek);
                                }
                            }
                            break;
                        case (int)Constants.AssessmentAllocation.Teams:
                            // Uses the same string match on team ids as CheckDayAllocation.
                            if (Array.IndexOf(teamsUserIsPartOf.Split(";"), data.AllocationID.ToString()) >= 0)
                            {
                                if (!(bool)data.GetType().GetProperty(name).GetValue(data, null))
                                {
                                    if (!daysNotAllocated.Contains(dayOfWeek)) daysNotAllocated.Add(dayOfWeek);
                                }
                                else
                                {
                                    daysNotAllocated.Remove(dayOfWeek);
                                }
                            }
                            break;
                    }
                }

            }
            // For example, if an earlier row has Saturday false and a later matching row has
            // Saturday true, Saturday is absent from the result. Rows of unknown type change
            // nothing. The order of days follows the order in which they were first added.
            return daysNotAllocated.ToArray();
        }
    }
}
