/*
 * Builds a check-in question screen in code from the bound QuestionViewModel and records the
 * user's answers in the view model's Answers dictionary, keyed by item id. Whenever the binding
 * context changes, BindQuestions rebuilds a grid with a label per question plus either Yes/No tap
 * images or a text entry. A single question stores its answer under key 0. Yes/No taps rebuild the
 * grid so the on/off images follow the answer, while text edits do not. Ok runs mandatory-answer
 * validation before calling OnOk, and a failure swaps the question panel for an error panel until
 * ErrorOk swaps it back.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Data.Sql;
using DalnoZa.Extensions;
using DalnoZa.Controls;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Views.CheckIn2
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionView : CheckInTemplatedView
    {
        public QuestionView()
        {
            InitializeComponent();
        }

        // ------------------------------------------
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Runs after the base call, so the grid is rebuilt from the new context's question and
            // answers.
            BindQuestions();
        }

        // ------------------------------------------
        private async void Back_Clicked(object sender, EventArgs e)
        {
            // IsBusy is set before the await so a second tap during OnBack is ignored, and the
            // finally block clears it even if OnBack throws.
            if (!(BindingContext is QuestionViewModel viewModel)) return;
            if (viewModel.IsBusy) return;

            viewModel.IsBusy = true;

            try
            {
                // SendAutoResetPulse is called on every user action in this view: Back, Ok, answer
                // changes and error dismissal.
                SendAutoResetPulse();
                await viewModel.OnBack();
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        // ------------------------------------------
        private async void Ok_Clicked(object sender, EventArgs e)
        {
            if (!(BindingContext is QuestionViewModel viewModel)) return;
            if (viewModel.IsBusy) return;

            viewModel.IsBusy = true;

            try
            {
                SendAutoResetPulse();

                // On failure the method returns before OnOk. The finally block still clears
                // IsBusy, so the user can retry after dismissing the error.
                if (IsAnswerValid(viewModel.Question, viewModel.Answers) == false)
                    return;

                await viewModel.OnOk();
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        // ------------------------------------------
        private void BindQuestions()
        {
            if (!(BindingContext is QuestionViewModel viewModel)) return;

            CheckInQuestion loQuestion = viewModel.Question;

            // With no question or no answers, the method returns before QuestionParent is cleared,
            // so any previously built grid stays on screen.
            if (loQuestion == null) return;

            Dictionary<int, string> answers = viewModel.Answers;

            if (answers == null) return;

            Grid loGridQ = new Grid()
            {
                ColumnSpacing = 0,
                RowSpacing = 0
            };

            // The three fixed columns hold the question text, the Yes option and the No option.
            // Row 0 is the header row.
            loGridQ.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(700, GridUnitType.Absolute) });
            loGridQ.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) });
            loGridQ.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100, GridUnitType.Absolute) });
            loGridQ.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            // Only subset questions with DisplayQuestion set get a bold heading, placed in row 0,
            // column 0.
            if (loQuestion.IsSubset() && loQuestion.DisplayQuestion)
            {
                Label loQuestionLabel = new Label { Text = loQuestion.Question, TextColor = Color.White, FontSize = 25, HorizontalOptions = LayoutOptions.Start };

                if (loQuestion.IsSubset())
                    loQuestionLabel.FontAttributes = FontAttributes.Bold;

                loGridQ.Children.Add(loQuestionLabel, 0, 0);
            }

            // The Yes/No column headers go in row 0 above the option images for these answer
            // types.
            if (loQuestion.AnswerType == AnswerType.YesNo || loQuestion.AnswerType == AnswerType.Subset_All_YesNo || loQuestion.AnswerType == AnswerType.Subset_Mixed)
            {
                Label loYesLabelY = new Label { Text = "Yes", TextColor = Color.White, FontSize = 30, HorizontalOptions = LayoutOptions.CenterAndExpand };
                loGridQ.Children.Add(loYesLabelY, 1, 0);
                Label loNoLabelN = new Label { Text = "No", TextColor = Color.White, FontSize = 30, HorizontalOptions = LayoutOptions.CenterAndExpand };
                loGridQ.Children.Add(loNoLabelN, 2, 0);
            }
            // Helpers take a 1-based rowIndex and place content at rowIndex - 1. Each helper call
            // appends exactly one row definition, so calls must come in increasing row order. A
            // single question passes 2 and lands in grid row 1. For subsets, the first item puts
            // its separator in row 1 and its question in row 2, and the second item uses rows 3
            // and 4. This matches the header row plus two rows per item.
            int liRow = 1;
            if (loQuestion.IsSubset() == false)
            {
                // Key 0 is the answer slot for a question without items, and IsAnswerValid reads
                // the same key.
                QuestionGrid_AddRow_Question(loGridQ, 2, loQuestion.Question, loQuestion.AnswerType, 0, answers);
            }
            else
            {
                foreach (CheckInQuestionItem item in loQuestion.CheckInQuestionItems)
                {
                    liRow += 1;
                    QuestionGrid_Seperator(loGridQ, liRow);
                    liRow += 1;
                    QuestionGrid_AddRow_Question(loGridQ, liRow, item.Question, item.AnswerType, item.Id, answers);
                }
            }

            // Clearing first makes each redraw replace the old grid rather than stacking a new one
            // under it.
            QuestionParent.Children.Clear();
            QuestionParent.Children.Add(loGridQ);
        }

        // ------------------------------------------
        private void QuestionGrid_AddRow_Question(Grid poGridQ, int rowIndex, string questionText, AnswerType answerType, int questionItemID, Dictionary<int, string> answers)
        {
            // A missing key leaves answer null, which shows both options off or an empty entry.
            answers.TryGetValue(questionItemID, out string answer);

            poGridQ.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            Label questionLabel = new Label
            {
                Text = questionText,
                TextColor = Color.White,
                FontSize = 25,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            poGridQ.Children.Add(questionLabel, 0, rowIndex - 1);

            // Each tap stores the literal "Yes" or "No" for this item and redraws. Rebuilding is
            // the only way the images change state.
            if (answerType == AnswerType.YesNo)
            {
                Image imgYes = new Image { HeightRequest = 60, WidthRequest = 60 };
                Extensions.ViewExtensions.SetTintColor(imgYes, Color.White);
                imgYes.HorizontalOptions = LayoutOptions.Center;
                var yesGesture = new TapGestureRecognizer();
                yesGesture.Tapped += (s, e) => UpdateQuestionAnswer(questionItemID, "Yes", true);
                imgYes.GestureRecognizers.Add(yesGesture);

                Image imgNo = new Image { HeightRequest = 60, WidthRequest = 60 };
                Extensions.ViewExtensions.SetTintColor(imgNo, Color.White);
                imgNo.HorizontalOptions = LayoutOptions.Center;
                var noGesture = new TapGestureRecognizer();
                noGesture.Tapped += (s, e) => UpdateQuestionAnswer(questionItemID, "No", true);
                imgNo.GestureRecognizers.Add(noGesture);

                // Only exact "Yes" or "No" selects an image. Any other stored value, including
                // null, shows both off.
                if (answer == "Yes")
                {
                    imgYes.Source = "button_checkin_option_on";
                    imgNo.Source = "button_checkin_option_off";
                }
                else if (answer == "No")
                {
                    imgYes.Source = "button_checkin_option_off";
                    imgNo.Source = "button_checkin_option_on";
                }
                else
                {
                    imgYes.Source = "button_checkin_option_off";
                    imgNo.Source = "button_checkin_option_off";
                }



                poGridQ.Children.Add(imgYes, 1, rowIndex - 1);
                poGridQ.Children.Add(imgNo, 2, rowIndex - 1);


            }
            else if (answerType == AnswerType.Text || answerType == AnswerType.Date || answerType == AnswerType.Integer || answerType == AnswerType.Number)
            {
                var textBox = new Entry
                {
                    WidthRequest = 300,
                    FontSize = 25,
                    BackgroundColor = Color.White,
                    Margin = new Thickness(0, 10, 0, 10),
                    Text = answer
                };

                // No redraw here, because rebuilding would replace the Entry the user is typing in
                // on every keystroke.
                textBox.TextChanged += (s, e) => UpdateQuestionAnswer(questionItemID, e.NewTextValue, false);
                poGridQ.Children.Add(textBox, 1, rowIndex - 1);
                // The entry spans both the Yes and No columns.
                Grid.SetColumnSpan(textBox, 2);
            }
        }

        // ------------------------------------------
        private void UpdateQuestionAnswer(int questionItemId, string answer, bool redraw)
        {
            SendAutoResetPulse();
            if (!(BindingContext is QuestionViewModel viewModel)) return;

            // The indexer adds the key or overwrites the existing answer. These handlers exist
            // only for grids built when Answers was non-null.
            viewModel.Answers[questionItemId] = answer;

            if (redraw)
            {
                BindQuestions();
            }
        }

        // ------------------------------------------
        private void QuestionGrid_Seperator(Grid poGridQ, int rowIndex)
        {
            // A 1-unit-high row holds a white line spanning all three columns between subset
            // items.
            poGridQ.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

            BoxView boxView = new BoxView
            {
                BackgroundColor = Color.White,
                Margin = new Thickness(1, 0, 1, 0)
            };

            poGridQ.Children.Add(boxView, 0, rowIndex - 1);
            Grid.SetColumnSpan(boxView, 3);
        }

        // ------------------------------------------
        private bool IsAnswerValid(CheckInQuestion question, Dictionary<int, string> answers)
        {
            // Starts valid and collects one message line per failing item, joined with CRLF, then
            // shows them all at once.
            bool valid = true;

            string strMessage = "";

            // Any exception is swallowed, and valid keeps whatever value it had reached. An
            // exception before any failure therefore lets validation pass.
            try
            {
                if (question.IsSubset() == false)
                {
                    answers.TryGetValue(0, out string answer);

                    if (question.Mandatory && string.IsNullOrEmpty(answer))
                    {
                        valid = false;
                        strMessage = "This question is mandatory, please provide an answer.";
                    }
                }
                else
                {
                    for (int questionIndex = 0; questionIndex < question.CheckInQuestionItems.Count; questionIndex++)
                    {
                        CheckInQuestionItem item = question.CheckInQuestionItems[questionIndex];

                        answers.TryGetValue(item.Id, out string answer);

                        if (item.Mandatory && string.IsNullOrEmpty(answer))
                        {
                            valid = false;
                            if (strMessage.Length > 0)
                                strMessage += "\r\n";

                            strMessage += "Please provide an answer for '" + item.Question + "'.";
                        }

                        // Example: if item B has this flag with value "Yes" and the item before it
                        // was answered "Yes", an empty B fails. If the earlier item was "No" or
                        // empty, B may stay empty. The first item has no previous item, so the
                        // rule never applies to it.
                        if (item.MandatoryIfPrevItemAnswerMatches && string.IsNullOrEmpty(answer))
                        {
                            CheckInQuestionItem prevItem = questionIndex == 0 ? null : question.CheckInQuestionItems[questionIndex - 1];
                            if (prevItem != null)
                            {
                                answers.TryGetValue(prevItem.Id, out string answer2);
                                if (item.MandatoryIfPrevItemAnswerMatches_Value == answer2)
                                {
                                    valid = false;
                                    if (strMessage.Length > 0)
                                        strMessage += "\r\n";

                                    strMessage += "Please provide an answer for '" + item.Question + "'.";
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            if (!valid)
                ValidationError_Show(strMessage);

            return valid;

        }

        // ------------------------------------------
        private void ValidationError_Show(string errorMessage)
        {
            // Hides the questions and shows the message panel. ErrorOk_Clicked restores the
            // question panel, and answers already entered are kept in the view model.
            this.ErrorMessageLabel.Text = errorMessage;

            this.ErrorLayout.IsVisible = true;
            this.QuestionLayout.IsVisible = false;

        }

        // ------------------------------------------
        private void ErrorOk_Clicked(object sender, EventArgs e)
        {
            SendAutoResetPulse();
            this.ErrorLayout.IsVisible = false;
            this.QuestionLayout.IsVisible = true;
        }


    }
}
