/*
 * Code-behind for a check-in page: it keeps one snackbar controller bound to the page's main
 * layout and passes the page's appear and disappear events on to it. A helper fills a grid with
 * question and answer label pairs.
 */
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public partial class VisitorApprovalView : BaseView
    {
        private readonly SnackbarController _snackBarController;

        public VisitorApprovalView()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because MainLayout is only assigned when
            // the XAML loads.
            _snackBarController = new SnackbarController(MainLayout);

        }

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The base handling runs first, then the snackbar controller is told the page is
            // visible.
            _snackBarController.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            _snackBarController.OnViewDisappearing();
        }

        /// <summary>
        /// Each call appends one auto-height row, whatever rowIndex is. The index is 1-based, so
        /// rowIndex 1 places the labels in grid row 0, with the question in column 0 and the answer
        /// in column 2.
        /// </summary>
        private void QuestionGrid_AddRow_Question(Grid poGridQ, int rowIndex, string questionItemText, string questionAnswerText, bool isFlagged)
        {
            poGridQ.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

            var formLabelQuestion = new Label { Text = questionItemText, TextColor = Color.FromHex("#666666"), FontSize = 18 };
            formLabelQuestion.HorizontalOptions = LayoutOptions.Start;
            formLabelQuestion.VerticalOptions = LayoutOptions.CenterAndExpand;
            poGridQ.Children.Add(formLabelQuestion, 0, rowIndex - 1);
            // Flagged answers are shown in red; others are shown in the same grey as the question.
            if (isFlagged)
            {
                var formLabelAnswer = new Label { Text = questionAnswerText, TextColor = Color.Red, FontSize = 18, FontFamily = "{StaticResource LatoRegularFontStyle}" };
                formLabelAnswer.HorizontalOptions = LayoutOptions.End;
                formLabelAnswer.VerticalOptions = LayoutOptions.CenterAndExpand;
                poGridQ.Children.Add(formLabelAnswer, 2, rowIndex - 1);
            }
            else
            {
                var formLabelAnswer = new Label { Text = questionAnswerText, TextColor = Color.FromHex("#666666"), FontSize = 18, FontFamily = "{StaticResource LatoHeavyFontStyle}" };
                formLabelAnswer.HorizontalOptions = LayoutOptions.End;
                formLabelAnswer.VerticalOptions = LayoutOptions.CenterAndExpand;
                poGridQ.Children.Add(formLabelAnswer, 2, rowIndex - 1);
            }
        }
    }
}
