/*
 * Holds the state for one check-in question screen. Init copies the question and its answer
 * options from an InitObj and derives the displayed title from the question text. OnOk hands the
 * question's Id and the same answer dictionary to the shared Controller. Each property setter
 * raises a change notification only when the new value differs from the stored one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;

namespace DalnoZa.Views.CheckIn
{
	public class QuestionViewModel : CheckInTemplatedViewModel
	{
		public const string Id = "question";

        /// <summary>
        /// Parameter bag passed to Init; Question must be non-null, because Init reads its text
        /// right after assigning it.
        /// </summary>
        public class InitObj
        {
            public CheckInQuestion Question { get; set; }
            public Dictionary<int, string> Answers { get; set; }
            public bool ShowBackButton { get; set; } = false;
        }

        bool _showBackButton
        {
            get => _showBackButtonValue;
            set
            {
                if (_showBackButtonValue == value)
                    return;
                _showBackButtonValue = value;
                OnPropertyChanged(nameof(_showBackButton));
            }
        }
        bool _showBackButtonValue = false;

        public CheckInQuestion Question
        {
            get => _question;
            private set
            {
                // Equals compares references unless CheckInQuestion overrides it, so assigning the
                // same instance again raises no notification.
                if (Equals(_question, value))
                    return;
                _question = value;
                OnPropertyChanged(nameof(Question));
            }
        }
        CheckInQuestion _question;

        public Dictionary<int, string> Answers
        {
            get => _answers;
            private set
            {
                if (Equals(_answers, value))
                    return;
                _answers = value;
                OnPropertyChanged(nameof(Answers));
            }
        }
        Dictionary<int, string> _answers;

        public string QuestionTitle
        {
            get => _questionTitle;
            private set
            {
                // Ordinal comparison, so titles that differ only by letter case still count as a
                // change.
                if (System.String.Equals(_questionTitle, value, System.StringComparison.Ordinal))
                    return;
                _questionTitle = value;
                OnPropertyChanged(nameof(QuestionTitle));
            }
        }
        string _questionTitle;

        public void Init(InitObj initObj)
		{
            Question = initObj.Question;
            Answers = initObj.Answers;

            // Reads through the property just assigned, so the title always matches the current
            // question.
            this.QuestionTitle = Question.Question;
        }

		public Task OnOk()
		{
            // Forwards the question Id together with the Answers dictionary given to Init; the
            // returned task completes when the Controller's handler does.
            return Controller.Question_Ok(Question.Id, Answers);
		}
	}
}
