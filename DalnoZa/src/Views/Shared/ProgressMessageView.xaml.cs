/*
 * Shows a progress popup that the back button cannot dismiss. On show, the scrim fades in and then
 * the content. On hide, both fade out together.
 */
using System;
using System.Threading.Tasks;
using DalnoZa.Controls;
using Lottie.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProgressMessageView : PopupView
	{
		public ProgressMessageView()
		{
			InitializeComponent();
		}
		
		public override bool AllowBackButton() => false;

		public override void BeforeAppearingAnimation()
		{
			ScrimBackground.Opacity = 0;
			ContentView.Opacity = 0;
		}

		public override async Task AppearingAnimation()
		{
			await ScrimBackground.FadeTo(1);
			await ContentView.FadeTo(1);
		}

		public override async Task DisappearingAnimation()
		{
			// Both fades run concurrently at 200 ms, so hiding takes about 200 ms rather than 400.
			await Task.WhenAll(new Task[]
			{
				ContentView.FadeTo(0, 200),
				ScrimBackground.FadeTo(0, 200)
			});
		}
	}
}
