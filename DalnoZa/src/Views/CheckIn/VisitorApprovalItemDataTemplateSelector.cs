/*
 * Maps each item of the approval list to a cell. The visitor gets its own view, a question gets a
 * bold title with one label per answer, and anything else gets the No and Yes buttons. It chooses
 * by the item's runtime type.
 */
using System.Linq;
using DalnoZa.Resources;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
	/// <summary>
	/// Picks the card of each approval item: the visitor, a question with its answers (flagged
	/// answers in red), or the approve and reject buttons.
	/// </summary>
	public class VisitorApprovalItemDataTemplateSelector : DataTemplateSelector
	{
		private readonly DataTemplate _visitorTemplate = new DataTemplate(() => new ViewCell { View = new VisitorApprovalVisitorItemView() });

		private readonly DataTemplate _answerTemplate = new DataTemplate(() =>
		{
			var layout = new StackLayout { Margin = new Thickness(50, 6, 50, 6) };
			var cell = new ViewCell { View = layout };
			// Cells can be reused for other items, so the labels are rebuilt whenever the bound
			// item changes, not only when the cell is built.
			cell.BindingContextChanged += (s, e) =>
			{
				// Clearing first keeps the previous item's labels from staying under the new one.
				layout.Children.Clear();
				if (!(cell.BindingContext is VisitorAnswerItemViewModel item))
					return;
				layout.Children.Add(new Label { Text = item.Question, FontAttributes = FontAttributes.Bold });
				// A null AnswerItems shows only the question. Each label reads "QuestionItem
				// Answer" trimmed, so an empty QuestionItem with answer "Yes" gives "Yes".
				foreach (var answer in item.AnswerItems ?? Enumerable.Empty<AnswerItems>())
					layout.Children.Add(new Label { Text = $"{answer.QuestionItem} {answer.Answer}".Trim(), TextColor = answer.IsFlagged ? Color.Red : Color.Default });
			};
			return cell;
		});

		private readonly DataTemplate _buttonsTemplate = new DataTemplate(() =>
		{
			var accept = new Button { Text = Strings.Yes };
			accept.SetBinding(Button.CommandProperty, nameof(VisitorApprovalButtonsItemViewModel.AcceptCommand));
			var reject = new Button { Text = Strings.No };
			reject.SetBinding(Button.CommandProperty, nameof(VisitorApprovalButtonsItemViewModel.RejectCommand));
			// Reject is laid out to the left of accept.
			return new ViewCell { View = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Children = { reject, accept } } };
		});

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			if (item is VisitorApprovalVisitorItemViewModel)
				return _visitorTemplate;
			// Any other item, even null, gets the buttons template.
			return item is VisitorAnswerItemViewModel ? _answerTemplate : _buttonsTemplate;
		}
	}
}
