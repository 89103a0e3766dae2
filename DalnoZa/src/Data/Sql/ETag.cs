/*
 * Entity class holding one Value per Entity string, so each entity name keeps a single ETag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class ETag
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Entity { get; set; }
        public string Value { get; set; }
    }
}
