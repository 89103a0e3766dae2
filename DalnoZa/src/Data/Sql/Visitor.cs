/*
 * Entity for a visitor holding only a caller-assigned Id, a first and last name, and an ETag
 * string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Visitor
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string FirstName { get; set; }

		public string LastName { get; set; }

		public string ETag { get; set; }
	}
}
