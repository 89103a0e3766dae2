/*
 * Links one room to one resource type with a free-text detail. Both foreign keys are non-nullable,
 * so every row must name an existing room and type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class RoomResource
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public int RoomId { get; set; }
        public Room Room { get; set; }
        public int ResourceTypeId { get; set; }
        public ResourceType ResourceType { get; set; }
        public string Detail { get; set; }
    }
}
