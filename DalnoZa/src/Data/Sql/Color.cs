/*
 * Entity class for one colour choice: a Value string with its Description, listed by DisplayOrder,
 * under a caller-supplied key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Color
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public int DisplayOrder { get; set; }
    }
}
