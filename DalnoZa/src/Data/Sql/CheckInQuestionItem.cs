/*
 * Entity class for one item under a check-in question, with a key set by the caller and conditions
 * that refer to the previous item's answer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DalnoZa.Data.Sql
{
    public class CheckInQuestionItem
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }
        /// <summary>
        /// Non-nullable foreign key, so every item must name an existing parent question.
        /// </summary>
        public int CheckInQuestionId { get; set; }
        public CheckInQuestion CheckInQuestion { get; set; }
        public string Number { get; set; }
        public string Question { get; set; }
        public int Order { get; set; }
        public AnswerType AnswerType { get; set; }
        public bool Mandatory { get; set; }
        /// <summary>
        /// The enabled and mandatory conditions each pair a flag with its own string value to
        /// match, stored in separate columns.
        /// </summary>
        public bool OnlyEnabledIfPrevItemAnswerMatches { get; set; }
        public string OnlyEnabledIfPrevItemAnswerMatches_Value { get; set; }
        public bool MandatoryIfPrevItemAnswerMatches { get; set; }
        public string MandatoryIfPrevItemAnswerMatches_Value { get; set; }
        public string FlaggedAnswer { get; set; }
        public string PlaceholderText { get; set; }
    }
}
