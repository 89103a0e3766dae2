/*
 * Entity class for one resource on a desk, naming the desk and resource type, with free text in
 * Detail.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class DeskResource
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        /// <summary>
        /// Non-nullable, so every resource row must belong to an existing desk.
        /// </summary>
        public int DeskId { get; set; }
        public Desk Desk { get; set; }
        public int ResourceTypeId { get; set; }
        public ResourceType ResourceType { get; set; }
        public string Detail { get; set; }
    }
}
