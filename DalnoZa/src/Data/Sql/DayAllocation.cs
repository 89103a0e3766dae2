using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The week days on which one entity of a site is kept for an allocation (a company, a
    /// department or a team).
    /// </summary>
    public class DayAllocation
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string ID { get; set; }

        public int SiteID { get; set; }
        [ForeignKey(nameof(SiteID))]
        public Site Site { get; set; }

        public int ServiceID { get; set; }
        public int EntityID { get; set; }
        public int AllocationTypeID { get; set; }
        public int AllocationID { get; set; }

        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }
        public bool Sunday { get; set; }
    }
}
