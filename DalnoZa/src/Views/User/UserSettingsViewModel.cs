/*
 * Mirrors one stored boolean preference: Init loads it from the settings service, and each change
 * through the setter saves it back before notifying bindings.
 */
using DalnoZa.Services;

namespace DalnoZa.Views.User
{
	public class UserSettingsViewModel : BaseViewModel
	{
		bool _shouldShowBookedOnBehalfOf;
		public bool ShouldShowBookedOnBehalfOf
		{
			get { return _shouldShowBookedOnBehalfOf; }
			set
			{
				if(_shouldShowBookedOnBehalfOf == value)
					return;

				_shouldShowBookedOnBehalfOf = value;
				OnShouldShowBookedOnBehalfOfChanged();
				NotifyPropertyChanged(nameof(ShouldShowBookedOnBehalfOf));
			}
		}

		readonly ISettingsService _settingsService;

		public UserSettingsViewModel(
		    ISettingsService settingsService)
		{
			_settingsService = settingsService;
		}

		public void Init()
		{
			// A missing setting becomes false, and loading a stored true goes through the setter,
			// so that value is written back once.
			ShouldShowBookedOnBehalfOf = _settingsService.GetBool("ShowBookedOnBehalfOf") ?? default(bool);
		}

		public void OnShouldShowBookedOnBehalfOfChanged()
		{
			_settingsService.SetBool("ShowBookedOnBehalfOf", ShouldShowBookedOnBehalfOf);
		}
	}
}
