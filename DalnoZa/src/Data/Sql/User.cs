/*
 * Entity for a user with a caller-assigned Id, name, email and profile image cache state.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
	public class User
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Email { get; set; }

		/// <summary>
		/// The local image copy is tracked apart from ImageSourceUri, and ImageETag is kept
		/// separate from the record's own ETag.
		/// </summary>
		public string ImageCacheLocation { get; set; }
		public string ImageSourceUri { get; set; }
		public bool IsImageDownloaded { get; set; }
		public string ImageETag { get; set; }

		public string ETag { get; set; }
	}
}
