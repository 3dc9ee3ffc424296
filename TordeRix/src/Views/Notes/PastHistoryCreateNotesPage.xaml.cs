/*
 * A Xamarin.Forms page for writing or editing the past-history section of a note, backed by a
 * PastHistoryCreateNotesViewModel that it creates itself. The constructor copies the incoming note
 * into the view model and keeps its stored description. OnAppearing loads that description into
 * the editor once and, for an existing note, waits for a global saved flag before refetching it.
 * Losing editor focus and leaving the page both send changed text to the chart, with
 * CheckForAnyUpdate deciding what counts as a change, and each save can log an analytics event at
 * most once per page instance.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using TordeRix.Global;
using TordeRix.Models.Notes;
using TordeRix.Service;
using TordeRix.ViewModels.Notes;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.Notes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PastHistoryCreateNotesPage : ContentPage
	{
		PastHistoryCreateNotesViewModel m_viewmodel;

		bool isEditview;
		bool isNoteSaved;
		/// <summary>
		/// Holds the last editor text seen, which CheckForAnyUpdate compares against and
		/// overwrites, so each edit is reported as a change only once.
		/// </summary>
		string prev_description;
		string email;
		bool isTracked;
		/// <summary>
		/// Lets OnAppearing fill the editor from the stored description only on the first
		/// appearance, so later appearances keep what the user typed.
		/// </summary>
		bool isRealText = false; 

		public PastHistoryCreateNotesPage(Models.Notes.CreateNotesPopupModel note)
		{
			email = Global.Constant.LoginModel.email;
			InitializeComponent();

			if (Global.PermissionExtension.NoAccess(Global.Constant.userPermission.note) == false && Global.PermissionExtension.NoAccess(Global.Constant.userPermission.patient_list) == false)
			{
				bottomTab.SetBothTabNavigatable();
			}
			else
			{
				bottomTab.SetNotesTab();
			}

			bottomTab.OnTapped -= BottomTap_OnTapped;
			bottomTab.OnTapped += BottomTap_OnTapped;

			if (note.isEditView)
			{
				isEditview = true;
				PageTitle.Text = TordeRix.Resources.LocalizationEnglishResources.EditNotesText;
			}
			else
			{
				isEditview = false;
				PageTitle.Text = TordeRix.Resources.LocalizationEnglishResources.CreateNotesText;
				NotesEditor.HeightRequest = 360;
			}

			BindingContext = m_viewmodel = new PastHistoryCreateNotesViewModel();
			m_viewmodel.Room = Convert.ToString(note.roomNo);
			m_viewmodel.NotesTitle = note.title;
			// Fills the editor with 22 newlines until OnAppearing replaces them with the
			// description or null.
			m_viewmodel.EditorText = string.Concat(Enumerable.Repeat(Environment.NewLine, 22));
			prev_description = note.PastHistory.Description;
			m_viewmodel.IsEditView = note.isEditView;
			m_viewmodel.noteId = note.noteId;
			m_viewmodel.NoteButton = true;
			m_viewmodel.IsVisibleBottom = true;
			m_viewmodel.noteStatusId = note.status;
		}

		protected override async void OnAppearing()
		{
			try
			{
				base.OnAppearing();

				m_viewmodel.NoteButton = true;

				if (!isRealText)
				{
					// An empty description becomes null, and the save paths skip null text.
					if (prev_description == "")
					{
						m_viewmodel.EditorText = null;
					}
					else
					{
						m_viewmodel.EditorText = prev_description;
					}

					isRealText = true;
				}
				if (m_viewmodel.noteId > 0)
				{
					// Every 300 ms the tick shows the loading dialog and checks
					// Constant.IsNoteSaved; returning true keeps polling, while false stops the
					// timer after GetNoteById is queued on the main thread.
					Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
					{
						UserDialogs.Instance.ShowLoading();
						if (Constant.IsNoteSaved)
						{
							Device.BeginInvokeOnMainThread(async () =>
							{
								await m_viewmodel.GetNoteById(NotesSection.PH);
							});
							return false;
						}
						return true;
					});
				}

				if (m_viewmodel != null)
				{
					m_viewmodel.Navigation = Navigation;
					TordeRix.Global.Constant.navigation = Navigation;
				}

				// make sure the page resides within the safe area
				var safeInsets = this.On<iOS>().SafeAreaInsets();
				// Zeroing the bottom inset applies only the top and side safe-area padding.
				safeInsets.Bottom = 0;
				Padding = safeInsets;
			}
			catch (Exception e)
			{
			}
		}

		void BottomTap_OnTapped(object sender, EventArgs e)
		{
		}

		protected override async void OnDisappearing()
		{
			try
			{
				// Because of short-circuiting, CheckForAnyUpdate runs, and consumes the change,
				// only while no create-mode save is in progress.
				if (!isNoteSaved && CheckForAnyUpdate() && m_viewmodel.EditorText != null)
				{
					if (!isEditview)
					{
						isNoteSaved = true;
					}

					await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.PH);
					isNoteSaved = false;
					NoteAnalytics();
				}

				// Recording is stopped every time the page goes away, whether or not anything was
				// saved.
				await m_viewmodel.StopRecording();

				base.OnDisappearing();
			}
			catch (Exception ex)
			{
				base.OnDisappearing();
			}
		}

		async void Entry_Unfocused(object sender, FocusEventArgs e)
		{
			m_viewmodel.IsVisibleBottom = true;
			if (!isNoteSaved && CheckForAnyUpdate())
			{
				try
				{
					if (m_viewmodel.EditorText != null)
					{
						if (!isEditview)
						{
							isNoteSaved = true;
						}
						await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.PH);
						isNoteSaved = false;
						NoteAnalytics();
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		private void Entry_focused(object sender, FocusEventArgs e)
		{
			m_viewmodel.IsVisibleBottom = false;
		}

		/// <summary>
		/// With a previous text of "a" and editor text "ab", this returns true and stores "ab", so
		/// an immediate second call returns false.
		/// </summary>
		bool CheckForAnyUpdate()
		{
			if (prev_description == m_viewmodel.EditorText)
			{
				return false;
			}

			prev_description = m_viewmodel.EditorText;
			return true;
		}

		async void ToggleRecordingCommand(object sender, EventArgs e)
		{
			// Starting or stopping recording also consumes a pending change, so a later unfocus
			// will not save that same text again.
			var isChanged = CheckForAnyUpdate();

			await m_viewmodel.ToggleRecording(NotesSection.PH, isChanged);
		}

		private async void NoteAnalytics()
		{
			// isTracked limits logging to one event; edit or create mode picks the event name, and
			// any DeviceOS other than "ios" logs the Android event.
			if (await Analytics.IsEnabledAsync() && !isTracked)
			{
				isTracked = true;
				if (isEditview)
				{
					Analytics.TrackEvent("Edit Note" + "_" + "PastHistory", new System.Collections.Generic.Dictionary<string, string> {
					{ "userid", email }
				});

					if (Constant.DeviceOS == "ios")
					{
						DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_PastHistory_ios", "userid", email);
					}
					else
					{
						DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_PastHistory_android", "userid", email);
					}
				}
				else
				{
					Analytics.TrackEvent("Create Note" + "_" + "PastHistory", new System.Collections.Generic.Dictionary<string, string> {
					{ "userid", email }
				});

					if (Constant.DeviceOS == "ios")
					{
						DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_PastHistory_ios", "userid", email);
					}
					else
					{
						DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_PastHistory_android", "userid", email);
					}
				}
			}
		}
	}
}
