/*
 * Lists a printer's model, location and print URL, keyed by a Uuid string the application
 * supplies.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class Printer
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string Uuid { get; set; }
        public string Model { get; set; }
        public string Location { get; set; }
        public string PrintUrl { get; set; }
    }
}
