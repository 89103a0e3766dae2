/*
 * Holds the fixed warning texts shown for a modified device: four iOS lines about a jailbroken
 * device, four Android lines about a rooted one, and a command for the close action. The
 * constructor fills every property once through its private setters, so each raises
 * PropertyChanged through the base view model. After that nothing in the class changes them. Bound
 * views read these properties and invoke CloseCommand, whose handler throws instead of returning.
 */
using System.Windows.Input;
using Xamarin.Forms;
using DalnoZa.Views.User;

namespace DalnoZa.Views.User
{
    public class RootedViewModel : BaseViewModel
    {
        ICommand closeCommand;
        public ICommand CloseCommand
        {
            get => closeCommand;
            private set
            {
                // Skipping an equal value means no change notification is raised when the same
                // command is assigned again.
                if (Equals(closeCommand, value))
                {
                    return;
                }

                closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        string iosText1;
        public string iOSText1
        {
            get { return iosText1; }
            private set
            {
                // string.Equals with two strings compares ordinally and treats two nulls as equal.
                // The first non-null text therefore notifies, and setting the same text again does
                // not.
                if (string.Equals(iosText1, value))
                {
                    return;
                }

                iosText1 = value;
                // The name is a literal and must match the property name exactly, or bound views
                // will not refresh.
                OnPropertyChanged("iOSText1");
            }
        }

        string iosText2;
        public string iOSText2
        {
            get { return iosText2; }
            private set
            {
                if (string.Equals(iosText2, value))
                {
                    return;
                }

                iosText2 = value;
                OnPropertyChanged("iOSText2");
            }
        }

        string iosText3;
        public string iOSText3
        {
            get { return iosText3; }
            private set
            {
                if (string.Equals(iosText3, value))
                {
                    return;
                }

                iosText3 = value;
                OnPropertyChanged("iOSText3");
            }
        }

        string iosText4;
        public string iOSText4
        {
            get { return iosText4; }
            private set
            {
                if (string.Equals(iosText4, value))
                {
                    return;
                }

                iosText4 = value;
                OnPropertyChanged("iOSText4");
            }
        }

        string droidText1;
        public string DroidText1
        {
            get { return droidText1; }
            private set
            {
                if (string.Equals(droidText1, value))
                {
                    return;
                }

                droidText1 = value;
                OnPropertyChanged("DroidText1");
            }
        }

        string droidText2;
        public string DroidText2
        {
            get { return droidText2; }
            private set
            {
                if (string.Equals(droidText2, value))
                {
                    return;
                }

                droidText2 = value;
                OnPropertyChanged("DroidText2");
            }
        }

        string droidText3;
        public string DroidText3
        {
            get { return droidText3; }
            private set
            {
                if (string.Equals(droidText3, value))
                {
                    return;
                }

                droidText3 = value;
                OnPropertyChanged("DroidText3");
            }
        }

        string droidText4;
        public string DroidText4
        {
            get { return droidText4; }
            private set
            {
                if (string.Equals(droidText4, value))
                {
                    return;
                }

                droidText4 = value;
                OnPropertyChanged("DroidText4");
            }
        }

        public RootedViewModel()
        {
            // Wrapping OnClose in a lambda means it runs only when the command is executed, not
            // during construction.
            CloseCommand = new Command(() => OnClose());

            // Both platform sets are filled on every platform. Nothing in this class chooses which
            // set is displayed.
            iOSText1 = "'Jailbroken' device detected";
            iOSText2 = "Your device appears to be modified ('jailbroken').";
            iOSText3 = "For security reasons, DalnoZa is not supported on a jailbroken device.";
            iOSText4 = "Please reset your device to its original settings before launching the DalnoZa app again.";

            DroidText1 = "'Rooted' device detected";
            DroidText2 = "Your device appears to be modified ('rooted').";
            DroidText3 = "For security reasons, DalnoZa is not supported on rooted devices.";
            DroidText4 = "Please reset your device with an official Android release before launching the DalnoZa app again.";
        }

        public void Init()
        {
        }

        private void OnClose()
        {
            // Throws a plain exception with no message instead of returning. Nothing in this class
            // catches it, so it propagates out of the command's execution.
            throw new System.Exception();
        }
    }
}
