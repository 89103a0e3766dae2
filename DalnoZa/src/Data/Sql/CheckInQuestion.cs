/*
 * Entity class for one check-in question, keyed by an id the caller supplies, with a collection of
 * child items linked through CheckInQuestionItem.CheckInQuestionId.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class CheckInQuestion
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        public string Number { get; set; }
        public string Question { get; set; }
        public bool DisplayQuestion { get; set; }
        public int Order { get; set; }
        public AnswerType AnswerType { get; set; }
        public bool Mandatory { get; set; }
        public string FlaggedAnswer { get; set; }

        /// <summary>
        /// Filled only when a query includes the items; otherwise it stays null.
        /// </summary>
        public IList<CheckInQuestionItem> CheckInQuestionItems { get; set; }

        /// <summary>
        /// A subset question is answered through its items rather than on its own.
        /// </summary>
        public bool IsSubset()
        {
            // True only for answer types 6 and 7. Every other type, YesNo included, is answered on
            // its own.
            return AnswerType == AnswerType.Subset_All_YesNo || AnswerType == AnswerType.Subset_Mixed;
        }
    }
}
