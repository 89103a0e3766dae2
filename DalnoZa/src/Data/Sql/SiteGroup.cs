/*
 * Entity for a named group of sites under one portal, with a caller-assigned Id.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class SiteGroup
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The non-nullable PortalId ties every group to exactly one portal, and Sites is the
        /// collection side of that relation.
        /// </summary>
        public int PortalId { get; set; }
        public Portal Portal { get; set; }

        public IList<Site> Sites { get; set; }
    }
}
