/*
 * Modal page that stacks content pages as carousel children, with swiping turned off so moves
 * happen only through code. ShowPage adds a page and moves to it. ClosePage steps back to the
 * previous page and removes the closed one afterwards, or closes the whole modal when the first
 * page is showing. Closing fades the page out before it is popped.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

using DalnoZa.Extensions;

namespace DalnoZa.Views
{
    public class OverFullScreenModalView : CarouselPage
	{
        public OverFullScreenModalView(Page initialPage) : this()
        {
            ShowPage(initialPage);
        }

        public OverFullScreenModalView()
		{
			this.SetIsSwipeEnabled(false);


			BackgroundColor = Color.FromHex("#80000000");
		}

		public void BeforeAppearingAnimation()
		{
			Opacity = 0;
		}

		public Task AppearingAnimation()
		{
			return this.FadeTo(1, 300, Easing.Linear);
		}

	    public Task DisappearingAnimation()
		{
			return this.FadeTo(0, 200, Easing.Linear);
		}

		public async Task ShowPage(Page page)
		{
			// Any page that is not a ContentPage throws InvalidCastException here.
			var contentPage = (ContentPage) page;
			PreparePage(contentPage);
		    Children.Add(contentPage);

            // The new child is only made current 25 ms after it has been added.
            await Task.Delay(25);

            CurrentPage = contentPage;
        }

		public async Task ClosePage()
		{
            var index = CarouselPage.GetIndex(CurrentPage);
            // Index 0 is the first page, which has nothing before it, so the whole modal closes.
            if (index == 0)
            {
                await CloseModal();
                return;
            }

            var destinationPage = GetPageByIndex(index - 1) as ContentPage;

            CurrentPage = destinationPage;

            // The closed page stays in Children for 500 ms after the move back and is then removed
            // by its index.
            await Task.Delay(500);

            Children.RemoveAt(index);
        }

        public async Task CloseModal()
        {
            var navigation = Navigation;
            // A page that is not in a navigation stack has nothing to pop, so it returns without
            // fading.
            if (navigation is null)
            {
                return;
            }

            await DisappearingAnimation();

            await navigation.PopModalAsync(false);
        }

        protected override bool OnBackButtonPressed()
        {
            // The back button is always consumed, so the system never handles it; the modal closes
            // as it would through CloseModal.
            CloseModal();
            return true;
        }

        private void PreparePage(ContentPage page)
        {
            // A transparent page lets the modal's tinted background show through.
            page.BackgroundColor = Color.Transparent;
        }
    }
}
