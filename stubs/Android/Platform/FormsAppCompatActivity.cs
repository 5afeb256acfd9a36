// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity and the Platform behind it:
// it keeps the app and shows its MainPage (or the modal page on top), enables each page it shows
// and sends it Appearing (Disappearing when it goes), creates the registered renderer of each
// element on the shown pages, and keeps the alerts, action sheets and prompts that pages send
// until the person answers them, as the phone's dialogs do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : Activity
	{
		static FormsAppCompatActivity sCurrent;
		static bool sSubscribed;

		Application mApplication;
		List<Page> mShown = new List<Page>();

		/// <summary>The dialogs waiting for an answer, oldest first: AlertArguments,
		/// ActionSheetArguments or PromptArguments.</summary>
		public List<object> Dialogs { get; } = new List<object>();

		/// <summary>The page on the screen: the innermost page shown.</summary>
		public Page CurrentPage { get; private set; }

		/// <summary>The pages shown, outermost first (a flyout page, its menu, its detail ...).</summary>
		public IReadOnlyList<Page> ShownPages => mShown;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public void LoadApplication(Application application)
		{
			mApplication = application;
			sCurrent = this;
			if (!sSubscribed)
			{
				sSubscribed = true;
				MessagingCenter.Subscribe<Page, AlertArguments>(typeof(FormsAppCompatActivity), Page.AlertSignalName, (page, args) => sCurrent.Dialogs.Add(args));
				MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(FormsAppCompatActivity), Page.ActionSheetSignalName, (page, args) => sCurrent.Dialogs.Add(args));
				MessagingCenter.Subscribe<Page, PromptArguments>(typeof(FormsAppCompatActivity), Page.PromptSignalName, (page, args) => sCurrent.Dialogs.Add(args));
			}
			MainLoop.Main.Idle = ShowPages;
			ShowPages();
		}

		public override void OnBackPressed()
		{
			// Back closes the dialog on top with its cancel choice, as Android's dialogs do.
			object lDialog = Dialogs.LastOrDefault();
			if (lDialog != null)
			{
				Dialogs.Remove(lDialog);
				(lDialog as AlertArguments)?.SetResult(false);
				(lDialog as ActionSheetArguments)?.SetResult(null);
				(lDialog as PromptArguments)?.SetResult(null);
				return;
			}
			IReadOnlyList<Page> lModals = mApplication.MainPage.Navigation.ModalStack;
			if (lModals.Count > 0)
			{
				if (!lModals[lModals.Count - 1].SendBackButtonPressed())
				{
					mApplication.MainPage.Navigation.PopModalAsync();
				}
				return;
			}
			if (!mApplication.MainPage.SendBackButtonPressed())
			{
				base.OnBackPressed();
			}
		}

		/// <summary>
		/// Answers the oldest dialog with the text of one of its buttons (a prompt takes any text
		/// as its entry, or its cancel button). False when the text names no button.
		/// </summary>
		public bool Answer(string text)
		{
			object lDialog = Dialogs.FirstOrDefault();
			if (lDialog is AlertArguments lAlert)
			{
				if (!Is(text, lAlert.Accept) && !Is(text, lAlert.Cancel))
				{
					return false;
				}
				Dialogs.Remove(lDialog);
				lAlert.SetResult(Is(text, lAlert.Accept));
				return true;
			}
			if (lDialog is ActionSheetArguments lSheet)
			{
				string lButton = lSheet.Buttons.Concat(new[] { lSheet.Destruction, lSheet.Cancel }).FirstOrDefault(b => Is(text, b));
				if (lButton == null)
				{
					return false;
				}
				Dialogs.Remove(lDialog);
				lSheet.SetResult(lButton);
				return true;
			}
			if (lDialog is PromptArguments lPrompt)
			{
				Dialogs.Remove(lDialog);
				lPrompt.SetResult(Is(text, lPrompt.Cancel) ? null : text);
				return true;
			}
			return false;
		}

		static bool Is(string text, string button)
		{
			return button != null && string.Equals(text, button, StringComparison.OrdinalIgnoreCase);
		}

		// After each burst of work on the main thread, as a phone lays out its next frame.
		void ShowPages()
		{
			if (mApplication == null || sCurrent != this)
			{
				return;
			}
			var lNow = new List<Page>();
			IReadOnlyList<Page> lModals = mApplication.MainPage?.Navigation.ModalStack;
			Shown(lModals != null && lModals.Count > 0 ? lModals[lModals.Count - 1] : mApplication.MainPage, lNow);

			foreach (Page lPage in mShown.Where(p => !lNow.Contains(p)))
			{
				lPage.SendDisappearing();
			}
			foreach (Page lPage in lNow)
			{
				lPage.IsPlatformEnabled = true;
			}
			foreach (Page lPage in lNow.Where(p => !mShown.Contains(p)))
			{
				lPage.SendAppearing();
			}
			mShown = lNow;
			foreach (Page lPage in lNow)
			{
				Platform.CreateRenderers(lPage, this);
			}
		}

		void Shown(Page page, List<Page> shown)
		{
			if (page == null)
			{
				return;
			}
			shown.Add(page);
			CurrentPage = page;
			if (page is FlyoutPage lFlyout)
			{
				Shown(lFlyout.Flyout, shown);
				Shown(lFlyout.Detail, shown);
			}
			else if (page is NavigationPage lNavigation)
			{
				Shown(lNavigation.CurrentPage, shown);
			}
			else if (page is MultiPage<Page> lMulti)
			{
				Shown(lMulti.CurrentPage, shown);
			}
		}
	}

	public static class Platform
	{
		static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> sRenderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

		/// <summary>The renderer the platform made for the element, or null.</summary>
		public static IVisualElementRenderer GetRenderer(VisualElement element)
		{
			sRenderers.TryGetValue(element, out IVisualElementRenderer lRenderer);
			return lRenderer;
		}

		// A renderer for each element of the page (and below) whose type, or a base type, has one
		// registered; an element gets one renderer, made the first time it is on a shown page.
		internal static void CreateRenderers(Element element, global::Android.Content.Context context)
		{
			if (element is VisualElement lVisual && !sRenderers.TryGetValue(lVisual, out _))
			{
				Type lType = Registrar.Registered.GetHandlerType(lVisual.GetType());
				IVisualElementRenderer lRenderer = null;
				try
				{
					if (lType != null && typeof(IVisualElementRenderer).IsAssignableFrom(lType))
					{
						lRenderer = (IVisualElementRenderer)Activator.CreateInstance(lType, context);
					}
				}
				finally
				{
					sRenderers.Add(lVisual, lRenderer);
				}
				lRenderer?.SetElement(lVisual);
			}
			foreach (Element lChild in ((IElementController)element).LogicalChildren.ToList())
			{
				if (!(lChild is Page))
				{
					CreateRenderers(lChild, context);
				}
			}
		}
	}
}
