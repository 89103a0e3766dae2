// Stand-in for the Platform of Xamarin.Forms' Android backend, headless: it shows the application's
// main page and modal pages, the pages that navigation and multi pages make current, and a flyout
// page's flyout and detail, by sending Appearing to the page that comes into view and Disappearing
// to the one that leaves it, as the renderers do on a device when their views are attached and
// detached. A page gets its renderer (and its elements theirs) before it is shown, and the
// renderer's view goes into the activity's window (a modal's in a container of its own), attached
// with it, until the page goes. A shown page's alerts and action sheets are dialogs of the headless
// device, answered with the button pressed. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Internals;
using AButton = Android.Widget.Button;
using ViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
	public partial class Platform : INavigation
	{
		readonly List<Page> modals = new List<Page> ();
		readonly HashSet<Page> shown = new HashSet<Page> ();
		readonly HashSet<Page> watched = new HashSet<Page> ();
		readonly Context context;
		Page root;

		// An element with a renderer is platform-enabled: its page's alerts and action sheets reach the platform.
		static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached ("Renderer", typeof (IVisualElementRenderer), typeof (Platform), null,
			propertyChanged: (bindable, oldValue, newValue) => ((VisualElement) bindable).IsPlatformEnabled = newValue != null);

		public static IVisualElementRenderer GetRenderer (VisualElement bindable) => (IVisualElementRenderer) bindable.GetValue (RendererProperty);

		public static void SetRenderer (VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue (RendererProperty, value);

		/// <summary>A new renderer for the element, of the type registered for it (ExportRenderer), with the element set.</summary>
		public static IVisualElementRenderer CreateRendererWithContext (VisualElement element, Context context)
		{
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer> (element, context)
				?? (element is Page ? new PageRenderer (context) : (IVisualElementRenderer) new DefaultRenderer (context));
			renderer.SetElement (element);
			return renderer;
		}

		/// <summary>The element's renderer is taken off and disposed; its effects detach.</summary>
		internal static void DisposeRenderer (VisualElement element)
		{
			var renderer = GetRenderer (element);
			if (renderer == null)
				return;
			(renderer.View.Parent as AppCompat.Platform.ModalContainer ?? renderer.View).RemoveFromParent ();
			if (element.EffectControlProvider == renderer)
				element.EffectControlProvider = null;
			renderer.Dispose ();
			SetRenderer (element, null);
		}

		internal Platform (Application application)
		{
			context = Forms.Context;
			MessagingCenter.Subscribe<Page, AlertArguments> (this, Page.AlertSignalName, OnAlertRequested);
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (this, Page.ActionSheetSignalName, OnActionSheetRequested);
			application.NavigationProxy.Inner = this;
			application.PageAppearing += (sender, page) => {
				shown.Add (page);
				Watch (page);
				// Both panes of a flyout page are attached with it (MasterDetailPage is one).
				if (page is FlyoutPage flyout) {
					flyout.Flyout?.SendAppearing ();
					flyout.Detail?.SendAppearing ();
				}
			};
			application.PageDisappearing += (sender, page) => {
				shown.Remove (page);
				if (page is FlyoutPage flyout) {
					flyout.Flyout?.SendDisappearing ();
					flyout.Detail?.SendDisappearing ();
				}
			};
			application.PropertyChanged += (sender, e) => {
				if (e.PropertyName == nameof (Application.MainPage))
					SetPage (application.MainPage);
			};
			if (application.MainPage != null)
				SetPage (application.MainPage);
		}

		Page Top => modals.Count > 0 ? modals [modals.Count - 1] : root;

		void SetPage (Page page)
		{
			Top?.SendDisappearing ();
			foreach (var shownPage in modals.Append (root))
				if (shownPage != null && shownPage != page)
					DisposeRenderer (shownPage);
			modals.Clear ();
			root = page;
			Render (root);
			root?.SendAppearing ();
		}

		/// <summary>The page gets its renderer, its elements theirs, before it is shown; its view goes into the window.</summary>
		void Render (Page page, bool modal = false)
		{
			if (page == null)
				return;
			if (GetRenderer (page) == null)
				SetRenderer (page, CreateRendererWithContext (page, context));
			var view = GetRenderer (page).View;
			if (view.Parent == null)
				((context as Activity)?.Window.DecorView as ViewGroup)?.AddView (modal ? new AppCompat.Platform.ModalContainer (context, view) : view);
		}

		void Watch (Page page)
		{
			if (!watched.Add (page))
				return;
			if (page is NavigationPage navigation) {
				navigation.Pushed += (sender, e) => ShowCurrent (navigation);
				navigation.Popped += (sender, e) => ShowCurrent (navigation, e.Page);
				navigation.PoppedToRoot += (sender, e) => ShowCurrent (navigation, ((PoppedToRootEventArgs) e).PoppedPages.ToArray ());
			} else if (page is MultiPage<Page> multi) {
				multi.CurrentPageChanged += (sender, e) => ShowCurrent (multi);
			} else if (page is CarouselPage carousel) {
				carousel.CurrentPageChanged += (sender, e) => ShowCurrent (carousel);
			} else if (page is FlyoutPage flyout) {
				// A new flyout or detail comes into view in place of the one it replaces.
				flyout.ChildRemoved += (sender, e) => {
					if (shown.Contains (flyout) && e.Element is Page removed) {
						removed.SendDisappearing ();
						// A page let go no longer reaches the application's PageDisappearing; it is forgotten here.
						shown.RemoveWhere (page => page == removed || page.Parent == removed);
					}
				};
				flyout.ChildAdded += (sender, e) => {
					if (shown.Contains (flyout) && e.Element is Page added)
						added.SendAppearing ();
				};
			}
		}

		/// <summary>The container's current page comes into view and the others (and those it let go) leave it.</summary>
		void ShowCurrent (Page container, params Page [] removed)
		{
			if (!shown.Contains (container))
				return;
			var current = ((IPageContainer<Page>) container).CurrentPage;
			foreach (var page in container.LogicalChildren.OfType<Page> ().Concat (removed))
				if (page != current) {
					page.SendDisappearing ();
					shown.Remove (page);
				}
			current?.SendAppearing ();
		}

		bool PageIsInThisContext (Page page) => GetRenderer (page)?.View.Context == context;

		void OnAlertRequested (Page sender, AlertArguments arguments)
		{
			if (!PageIsInThisContext (sender))
				return;
			var dialog = Dialog (arguments.Title, out var layout);
			AddText (layout, global::Android.Resource.Id.Message, arguments.Message);
			AddButton (dialog, layout, arguments.Cancel, () => arguments.SetResult (false), global::Android.Resource.Id.Button2);
			AddButton (dialog, layout, arguments.Accept, () => arguments.SetResult (true), global::Android.Resource.Id.Button1);
			dialog.Show ();
		}

		/// <summary>An action sheet lists its items, then its destruction (negative) and cancel (positive) buttons.</summary>
		void OnActionSheetRequested (Page sender, ActionSheetArguments arguments)
		{
			if (!PageIsInThisContext (sender))
				return;
			var dialog = Dialog (arguments.Title, out var layout);
			var list = new LinearLayout (context) { Id = global::Android.Resource.Id.List };
			layout.AddView (list);
			foreach (var item in arguments.Buttons)
				AddButton (dialog, list, item, () => arguments.SetResult (item));
			AddButton (dialog, layout, arguments.Destruction, () => arguments.SetResult (arguments.Destruction), global::Android.Resource.Id.Button2);
			AddButton (dialog, layout, arguments.Cancel, () => arguments.SetResult (arguments.Cancel), global::Android.Resource.Id.Button1);
			dialog.Show ();
		}

		/// <summary>A dialog of the headless device (laid out as Android's alert dialog, with its ids) and its layout, with the title.</summary>
		AlertDialog Dialog (string title, out LinearLayout layout)
		{
			layout = new LinearLayout (context);
			AddText (layout, global::Android.Resource.Id.Title, title);
			return new AlertDialog.Builder (context).SetView (layout).Create ();
		}

		void AddText (ViewGroup layout, int id, string text)
		{
			if (!string.IsNullOrEmpty (text))
				layout.AddView (new TextView (context) { Id = id, Text = text });
		}

		/// <summary>Pressing the button dismisses the dialog and answers with its choice.</summary>
		void AddButton (AlertDialog dialog, ViewGroup layout, string text, Action pressed, int id = -1)
		{
			if (text == null)
				return;
			var button = new AButton (context) { Id = id, Text = text };
			button.Click += (sender, e) => {
				dialog.Dismiss ();
				pressed ();
			};
			layout.AddView (button);
		}

		IReadOnlyList<Page> INavigation.ModalStack => modals;

		IReadOnlyList<Page> INavigation.NavigationStack => Array.Empty<Page> ();

		Task INavigation.PushModalAsync (Page modal) => ((INavigation) this).PushModalAsync (modal, true);

		Task INavigation.PushModalAsync (Page modal, bool animated)
		{
			Top?.SendDisappearing ();
			modals.Add (modal);
			Render (modal, true);
			modal.SendAppearing ();
			return Task.CompletedTask;
		}

		Task<Page> INavigation.PopModalAsync () => ((INavigation) this).PopModalAsync (true);

		Task<Page> INavigation.PopModalAsync (bool animated)
		{
			if (modals.Count == 0)
				throw new InvalidOperationException ("PopModalAsync failed because the modal stack is empty.");
			var modal = modals [modals.Count - 1];
			modals.RemoveAt (modals.Count - 1);
			modal.SendDisappearing ();
			DisposeRenderer (modal);
			Top?.SendAppearing ();
			return Task.FromResult (modal);
		}

		static Exception Unsupported (string method) => new InvalidOperationException (method + " is not supported globally on Android, please use a NavigationPage.");

		void INavigation.InsertPageBefore (Page page, Page before) => throw Unsupported (nameof (INavigation.InsertPageBefore));

		void INavigation.RemovePage (Page page) => throw Unsupported (nameof (INavigation.RemovePage));

		Task<Page> INavigation.PopAsync () => throw Unsupported (nameof (INavigation.PopAsync));

		Task<Page> INavigation.PopAsync (bool animated) => throw Unsupported (nameof (INavigation.PopAsync));

		Task INavigation.PopToRootAsync () => throw Unsupported (nameof (INavigation.PopToRootAsync));

		Task INavigation.PopToRootAsync (bool animated) => throw Unsupported (nameof (INavigation.PopToRootAsync));

		Task INavigation.PushAsync (Page page) => throw Unsupported (nameof (INavigation.PushAsync));

		Task INavigation.PushAsync (Page page, bool animated) => throw Unsupported (nameof (INavigation.PushAsync));
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	/// <summary>The part of the AppCompat platform that the app's renderers reach by name.</summary>
	static class Platform
	{
		/// <summary>The view a modal page is shown in, over a background view of its own.</summary>
		internal sealed class ModalContainer : ViewGroup
		{
			readonly global::Android.Views.View _backgroundView;

			public ModalContainer (Context context, global::Android.Views.View modal)
				: base (context)
			{
				_backgroundView = new global::Android.Views.View (context);
				AddView (_backgroundView);
				AddView (modal);
			}
		}
	}
}
