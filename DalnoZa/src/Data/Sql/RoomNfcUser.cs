using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// What the signed-in NFC user may do with one room; its key is the room's id.
    /// </summary>
    public class RoomNfcUser
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [ForeignKey("Id")]
        public Room Room { get; set; }

        public bool RestrictedForUser { get; set; }
    }
}
