using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// What the signed-in NFC user may do with one desk; its key is the desk's id.
    /// </summary>
    public class DeskNfcUser
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [ForeignKey("Id")]
        public Desk Desk { get; set; }

        public bool RestrictedForUser { get; set; }
    }
}
