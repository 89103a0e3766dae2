/*
 * Holds one check-in question and its answer map, set together through Init, and hands both to the
 * controller's Back or Ok handlers keyed by the question's id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;

namespace DalnoZa.Views.CheckIn2
{
    public class QuestionViewModel : CheckInTemplatedViewModel
    {
        public const string Id = "question";
        CheckInQuestion question;
        Dictionary<int, string> answers;

        public CheckInQuestion Question
        {
            get => question;
            private set => SetProperty(ref question, value);
        }

        public Dictionary<int, string> Answers
        {
            get => answers;
            private set => SetProperty(ref answers, value);
        }

        public class InitObj
        {
            public CheckInQuestion Question { get; set; }
            public Dictionary<int, string> Answers { get; set; }
        }

        /// <summary>
        /// Init must run before OnBack or OnOk, because both read Question.Id and would throw while
        /// Question is still null.
        /// </summary>
        public void Init(InitObj initObj)
        {
            Question = initObj.Question;
            Answers = initObj.Answers;
        }

        /// <summary>
        /// The controller gets this same dictionary instance, not a copy, so any changes it makes
        /// also show up through Answers.
        /// </summary>
        public Task OnBack() => Controller.Question_Back(Question.Id, Answers);
        public Task OnOk() => Controller.Question_Ok(Question.Id, Answers);
    }
}
