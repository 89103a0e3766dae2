/*
 * Builds the check-in question screen in code from a QuestionViewModel: a grid with an optional
 * YES/NO header and one row per question or subset item, each holding a label and either yes/no
 * buttons or an entry field. The view model's Answers dictionary is the only state: BindQuestions
 * rebuilds the whole grid from it whenever the binding context changes or a yes/no button is
 * tapped, while entry edits write into it without a rebuild. The OK handler validates those
 * answers, shakes the question area on failure and otherwise hands off to the view model's OnOk.
 * Taps, edits and OK each send an auto-reset pulse.
 */
using DalnoZa.Data.Sql;
using DalnoZa.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Views.CheckIn
{
    public partial class QuestionView : CheckInTemplatedView
    {
        public QuestionView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new binding context means a new question, so the grid is rebuilt here rather than in
        /// the constructor, where no context is set yet.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindQuestions();
        }

        /// <summary>
        /// The IsBusy flag stops a second tap from starting another validation or OnOk while the
        /// first is still awaiting; the finally block clears it even when OnOk throws or validation
        /// fails.
        /// </summary>
        private async void Ok_Clicked(object sender, EventArgs e)
        {
            var viewModel = BindingContext as QuestionViewModel;
            if (viewModel == null)
                return;
            if (viewModel.IsBusy)
                return;

            viewModel.IsBusy = true;
            try
            {
                // Reset the auto-off timer
                this.SendAutoResetPulse();

                // Validate question answers
                if (!IsAnswerValid(viewModel.Question, viewModel.Answers))
                {
                    // A failed validation only shakes the question area and returns without
                    // calling OnOk; IsBusy is still reset by the finally block.
                    await DoShakeAnimation(this.QuestionParent);
                    return;
                }

                // Done
                await viewModel.OnOk();
            }
            finally
            {
                viewModel.IsBusy = false;
            }
        }

        /// <summary>
        /// Returns early and leaves whatever grid is already shown when the context is not a
        /// QuestionViewModel or when its Question or Answers is null.
        /// </summary>
        private void BindQuestions()
        {
            // Get some resources
            var nTextColor = (Color)GetResourceValue("CheckInScreenTextColor");

            // Firstly generate the question view
            var questionViewModel = BindingContext as QuestionViewModel;
            if (questionViewModel == null)
                return;
            var question = questionViewModel.Question;
            if (question == null)
                return;
            var answers = questionViewModel.Answers;
            if (answers == null)
                return;

            // Device dimensions
            var dDensity = DeviceDisplay.MainDisplayInfo.Density;
            // Display sizes are in physical pixels, so dividing by density gives layout units; for
            // example, 2048 pixels at density 2 gives 1024, which keeps the default column widths.
            var dWidthLogical = DeviceDisplay.MainDisplayInfo.Width / dDensity;
            var dHeightLogical = DeviceDisplay.MainDisplayInfo.Height / dDensity;
            // Default widths are 400 for question text, 160 for the middle column and 70 for each
            // of the two button columns; only the first two widen on larger screens.
            double dColW0 = 400.0;
            double dColW1 = 160.0;
            double dColW2 = 70.0;
            double dRowSpacing = 0.0;
            // Width above 1200 gives 600/200 and above 1100 gives 500/180; anything at or below
            // 1100 stays at 400/160. The button columns stay 70 in every case.
            if (dWidthLogical > 1200)       // Large - for iPad Pro 12.9 WxH : 1024x1366 pixels, 1450x2048 pixels - Logical 1024x1366, Logical Portrait : 1024x1110, Logical Landscape : 949x512
            {
                dColW0 = 600.0;
                dColW1 = 200.0;
            }
            else if (dWidthLogical > 1100)  // Medium
            {
                dColW0 = 500.0;
                dColW1 = 180.0;
            }
            // Height above 900 gives row spacing 15, above 810 gives 10, and anything lower keeps
            // 0 so all rows fit.
            if (dHeightLogical > 900)       // Checkin screen require more or less 750
                dRowSpacing = 15;
            else if (dHeightLogical > 810)
                dRowSpacing = 10;

            // Create the grid view that holds the questions
            var viewQuestions = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = dRowSpacing,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width=new GridLength(dColW0) },
                    new ColumnDefinition { Width=new GridLength(dColW1) },
                    new ColumnDefinition { Width=new GridLength(dColW2) },
                    new ColumnDefinition { Width=new GridLength(dColW2) }
                },
                VerticalOptions = LayoutOptions.Center
            };

            // Add header if this is type of question
            if (question.AnswerType == AnswerType.YesNo || question.AnswerType == AnswerType.Subset_All_YesNo || question.AnswerType == AnswerType.Subset_Mixed)
            {
                // The header labels sit in row 0 over columns 2 and 3, the same columns the yes/no
                // buttons use, and appear only for answer types that can show those buttons.
                var labelYes = new Label
                {
                    Text = "YES",
                    TextColor = nTextColor,
                    FontSize = 16,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                viewQuestions.Children.Add(labelYes, 2, 0);
                var labelNo = new Label
                {
                    Text = "NO",
                    TextColor = nTextColor,
                    FontSize = 16,
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                viewQuestions.Children.Add(labelNo, 3, 0);
            }

            // Add question(s)
            int iIndex = 1;
            // A single question is drawn with rowIndex 2 and stored under answer key 0. Subset
            // children start from iIndex 1 with a pre-increment, so the first child gets rowIndex
            // 2, the next 3, and so on; since rows are placed at rowIndex - 1, the first question
            // row lands in grid row 1, just under the header.
            if (!question.IsSubset())
                QuestionGrid_AddRow_Question(viewQuestions, 2, question.Question, question.AnswerType, 0, answers);
            else
            {
                foreach (CheckInQuestionItem childQuestion in question.CheckInQuestionItems)
                {
                    this.QuestionGrid_AddRow_Question(viewQuestions, ++iIndex, childQuestion.Question, childQuestion.AnswerType, childQuestion.Id, answers, question, childQuestion);
                }
            }

            // Add all questions to screen
            QuestionParent.Children.Clear();
            // Clearing first makes each rebuild replace the earlier grid instead of stacking a
            // second one below it.
            QuestionParent.Children.Add(viewQuestions);
        }

        /// <summary>
        /// Adds one row: the label spans columns 0-1 at grid row rowIndex - 1, then either two
        /// buttons in columns 2 and 3 or an entry spanning columns 1-3; any other answer type gets
        /// only the label. The question and questionItem arguments are passed only for subset
        /// children, and when they are null the row is always visible.
        /// </summary>
        private void QuestionGrid_AddRow_Question(Xamarin.Forms.Grid poGridQ, int rowIndex, string questionText, AnswerType answerType, int questionItemID, Dictionary<int, string> answers, CheckInQuestion question = null, CheckInQuestionItem questionItem = null)
        {
            // Resources
            var nTextColor = (Color)GetResourceValue("CheckInScreenTextColor");

            // Visibility of question
            var bShowQuestion = false;
            string sAnswer;
            // sAnswer stays null when nothing is stored for this id yet, which sends the yes/no
            // styling below to its unanswered branch and leaves the entry empty.
            answers.TryGetValue(questionItemID, out sAnswer);

            // Create the row
            poGridQ.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            // Question text
            var labelQText = new Label
            {
                Text = questionText,
                TextColor = nTextColor,
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            // Set visibility of question
            if (question != null && questionItem != null)
            {
                // When the item has no condition, bMatch is false and equals the false flag, so
                // the row shows. When it has one, the row shows only if CheckPreviousAnswer
                // returns true; with the flag set and no match, false differs from true and the
                // row is hidden.
                var bMatch = questionItem.OnlyEnabledIfPrevItemAnswerMatches ? CheckPreviousAnswer(question, questionItem, answers) : false;
                bShowQuestion = (bMatch == questionItem.OnlyEnabledIfPrevItemAnswerMatches);
                labelQText.IsVisible = bShowQuestion;
            }
            poGridQ.Children.Add(labelQText, 0, rowIndex - 1);
            Grid.SetColumnSpan(labelQText, 2);

            // Yes/No
            if (answerType == AnswerType.YesNo)
            {
                // This question is multi-choice (yes/no), lets draw two image buttons side-by-side
                Button btnYes = new Button
                {
                    Style = (Style)GetResourceValue("CheckInScreenQuestionButton"),
                    HeightRequest = 50,
                    WidthRequest = 50,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                // A tap stores "Yes" and rebuilds the grid, which is what swaps the button images
                // and colours; the buttons themselves are never restyled in place.
                btnYes.Clicked += (s, e) =>
                {
                    // Set answer for this question item. Redraw for visual aid
                    UpdateQuestionAnswer(questionItemID, "Yes", true);
                };
                Button btnNo = new Button
                {
                    Style = (Style)GetResourceValue("CheckInScreenQuestionButton"),
                    HeightRequest = 50,
                    WidthRequest = 50,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                btnNo.Clicked += (s, e) =>
                {
                    // Set answer for this question item. Redraw for visual aid
                    UpdateQuestionAnswer(questionItemID, "No", true);
                };

                // Add buttons
                if (sAnswer == "Yes")
                {
                    // The chosen button gets the accept image and the check-out background colour,
                    // while the other keeps the plain check-in background, so exactly one button
                    // looks selected.
                    btnYes.ImageSource = "checkin_question_accept";
                    btnYes.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckOutButtonBackgroundColor");
                    btnNo.ImageSource = "";
                    btnNo.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckInButtonBackgroundColor");
                }
                else if (sAnswer == "No")
                {
                    btnYes.ImageSource = "";
                    btnYes.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckInButtonBackgroundColor");
                    btnNo.ImageSource = "checkin_question_accept";
                    btnNo.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckOutButtonBackgroundColor");
                }
                else
                {
                    // With no answer, or any value other than "Yes" or "No", neither button shows
                    // the accept image and both use the check-in background.
                    btnYes.ImageSource = "";
                    btnYes.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckInButtonBackgroundColor");
                    btnNo.HeightRequest = 50;
                    btnNo.WidthRequest = 50;
                    btnNo.BackgroundColor = (Color)GetResourceValue("HomeScreenCheckInButtonBackgroundColor");
                }
                if (question != null && questionItem != null)
                {
                    btnYes.IsVisible = bShowQuestion;
                    btnNo.IsVisible = bShowQuestion;
                }
                poGridQ.Children.Add(btnYes, 2, rowIndex - 1);
                poGridQ.Children.Add(btnNo, 3, rowIndex - 1);
            }

            // Add text answer type
            else if (answerType == AnswerType.Text || answerType == AnswerType.Date || answerType == AnswerType.Integer || answerType == AnswerType.Number)
            {
                // Text, date, integer and number answers all share this plain entry, and the typed
                // text is stored as a raw string with no conversion here.
                var editor = new Entry
                {
                    WidthRequest = 500,
                    FontSize = 25,
                    HorizontalOptions = LayoutOptions.End,
                    BackgroundColor = (Color)GetResourceValue("CheckInScreenEntryBackgroundColor"),
                    TextColor = (Color)GetResourceValue("CheckInScreenEntryTextColor"),
                    PlaceholderColor = (Color)GetResourceValue("CheckInScreenPlaceholderTextColor"),
                    Margin = new Thickness(0, 10, 0, 10),
                    Text = sAnswer
                };

                // Set visibility of question
                if (question != null && questionItem != null)
                {
                    editor.IsVisible = bShowQuestion;
                }
                // questionItem is null for a single question, so a placeholder label can only come
                // from a subset item.
                if (questionItem?.PlaceholderText != null)
                {
                    EntryExtensions.SetValueLabel(editor, questionItem.PlaceholderText);
                }
                // Rebuilding at this point would replace this Entry with a new one while the user
                // is still typing, so the answer is stored without redrawing.
                editor.TextChanged += (s, e) =>
                {
                    // Set answer for this question item. Don't redraw, this will kill the intermediate text
                    UpdateQuestionAnswer(questionItemID, e.NewTextValue, false);
                };

                // Add the entry
                poGridQ.Children.Add(editor, 1, rowIndex - 1);
                // The entry takes the middle and both button columns, so text rows have nothing in
                // the yes/no columns.
                Grid.SetColumnSpan(editor, 3);
            }
        }

        /// <summary>
        /// Writes through the dictionary indexer, so it adds a new answer or overwrites the earlier
        /// one for the same id. The redraw reads the same viewModel.Answers, which makes the stored
        /// value visible at once.
        /// </summary>
        private void UpdateQuestionAnswer(int questionItemId, string answer, bool redraw)
        {
            // Reset the auto-off timer
            this.SendAutoResetPulse();

            // Set the answer
            var viewModel = BindingContext as QuestionViewModel;
            if (viewModel == null)
                return;
            viewModel.Answers[questionItemId] = answer;

            // Redraw?
            if (redraw)
            {
                BindQuestions();
            }
        }

        /// <summary>
        /// Visibility compares the previous sibling's stored answer with the parent question's
        /// FlaggedAnswer, not with the item's own MandatoryIfPrevItemAnswerMatches_Value that
        /// validation uses. It reads the item at index - 1 in CheckInQuestionItems, so it depends
        /// on the item having a predecessor in that list.
        /// </summary>
        private bool CheckPreviousAnswer(CheckInQuestion question, CheckInQuestionItem questionItem, Dictionary<int, string> answers)
        {
            // Reset the auto-off timer
            this.SendAutoResetPulse();

            // Get the related view model
            var viewModel = BindingContext as QuestionViewModel;
            if (viewModel == null)
                return false;

            // Get the answer of the previous question in the set
            var iIndex = question.CheckInQuestionItems.IndexOf(questionItem);
            var questionPrevious = question.CheckInQuestionItems[iIndex - 1];
            string sAnswerPrevious_FlaggedAnswerType;
            answers.TryGetValue(questionPrevious.Id, out sAnswerPrevious_FlaggedAnswerType);

            // Determine if the flagged answer type for the parent question and the last answer match
            if (viewModel.Question.FlaggedAnswer == sAnswerPrevious_FlaggedAnswerType)
            {
                // For example, with FlaggedAnswer "Yes" and the previous item answered "Yes", this
                // returns true and the conditional row is shown; an unanswered previous item gives
                // null and matches only a null FlaggedAnswer.
                return true;
            }

            // If we get here, the answers didn't match
            return false;
        }

        /// <summary>
        /// A single question is checked only under key 0 and only when Mandatory. Subset items are
        /// checked one by one: first whether they are mandatory, then whether they become mandatory
        /// because the previous item's answer equals their MandatoryIfPrevItemAnswerMatches_Value.
        /// Any exception stops the checks and returns the result reached so far.
        /// </summary>
        private bool IsAnswerValid(CheckInQuestion question, Dictionary<int, string> answers)
        {
            var ret = true;
            var sMessages = "";
            try
            {
                if (!question.IsSubset())
                {
                    // Check if answer was provided
                    string sAnswer;
                    answers.TryGetValue(0, out sAnswer);
                    if (question.Mandatory && string.IsNullOrEmpty(sAnswer))
                    {
                        ret = false;
                        sMessages = "This question is mandatory, please provide an answer.";
                    }
                }
                else
                {
                    // The loop does not stop at the first failure, so every missing answer adds
                    // its own line to sMessages.
                    for (int iCountAnswers = 0; iCountAnswers < question.CheckInQuestionItems.Count; iCountAnswers++)
                    {
                        // Get the current subset question item
                        var childQuestion = question.CheckInQuestionItems[iCountAnswers];

                        // Answer mandatory
                        string sAnswer;
                        answers.TryGetValue(childQuestion.Id, out sAnswer);
                        if (childQuestion.Mandatory && string.IsNullOrEmpty(sAnswer))
                        {
                            ret = false;
                            if (sMessages.Length > 0) sMessages += "\r\n";
                            sMessages += "Please provide an answer for '" + childQuestion.Question + "'.";
                        }

                        // Answer mandatory if previous answer correct
                        if (childQuestion.MandatoryIfPrevItemAnswerMatches && string.IsNullOrEmpty(sAnswer))
                        {
                            // Get the related previous question answer
                            var childPrevQuestion = iCountAnswers == 0 ? null : question.CheckInQuestionItems[iCountAnswers - 1];
                            // The first item has no predecessor, so its conditional rule can never
                            // make it mandatory.
                            if (childPrevQuestion != null)
                            {
                                string sPrevAnswer;
                                answers.TryGetValue(childPrevQuestion.Id, out sPrevAnswer);
                                // For example, with a value of "Yes", a previous answer of "Yes"
                                // and this item empty, validation fails. An item that is both
                                // Mandatory and conditionally mandatory adds the same message
                                // twice.
                                if (childQuestion.MandatoryIfPrevItemAnswerMatches_Value == sPrevAnswer)
                                {
                                    ret = false;
                                    if (sMessages.Length > 0) sMessages += "\r\n";
                                    sMessages += "Please provide an answer for '" + childQuestion.Question + "'.";
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // Have we finished?
            return ret;
        }

        /// <summary>
        /// Returns null when the key is missing from the application resources; callers cast the
        /// result straight to Color or Style, so a missing Color key throws when unboxed.
        /// </summary>
        private object GetResourceValue(string keyName)
        {
            object keyValue;
            Application.Current.Resources.TryGetValue(keyName, out keyValue);
            return keyValue;
        }

        /// <summary>
        /// Six 50 ms moves of ±15, ±10 and ±5 units give a damped shake of about 300 ms. The last
        /// move ends at +5, so TranslationX is then set back to 0 to return the element to its
        /// resting place.
        /// </summary>
        private async Task DoShakeAnimation(VisualElement element)
        {
            uint timeout = 50;
            await element.TranslateTo(-15, 0, timeout);
            await element.TranslateTo(15, 0, timeout);
            await element.TranslateTo(-10, 0, timeout);
            await element.TranslateTo(10, 0, timeout);
            await element.TranslateTo(-5, 0, timeout);
            await element.TranslateTo(5, 0, timeout);
            element.TranslationX = 0;
        }
    }
}
