/*
 * Keeps a signed-in user's company, department, division, default codes and site, admin flags and
 * an ETag, in a row that shares its key with that user's Users row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The signed-in user's own profile; its key is the id of the user's row in Users.
    /// </summary>
    public class Myself
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [ForeignKey("Id")]
        public User User { get; set; }

        public string Company { get; set; }
        /// <summary>
        /// Zero for a row that existed before this column was added, until a new value is written.
        /// </summary>
        public int CompanyId { get; set; }
        public string Department { get; set; }
        public int DepartmentId { get; set; }
        public string Division { get; set; }
        public string DefaultCostCode { get; set; }
        public string DefaultProjectCode { get; set; }
        public int DefaultSiteId { get; set; }
        public bool IsCbAdmin { get; set; }
        public bool IsDeviceAdmin { get; set; }
        public bool IsGlobalDeviceAdmin { get; set; }
        public string ETag { get; set; }
    }
}
