using System.Windows.Input;
using BaseChurchApp.Views;
using Xamarin.Forms;

namespace BaseChurchApp.ViewModels
{
    /// <summary>
    /// Backs the offering page: Give Now opens the online giving page.
    /// </summary>
    class OfferingViewModel
    {
        INavigation Navigation;

        public ICommand GoToOnlineDonationCommand { get; private set; }

        public OfferingViewModel(INavigation _Navigation)
        {
            GoToOnlineDonationCommand = new Command(OnlineDonationPage);
            Navigation = _Navigation;
        }

        public async void OnlineDonationPage()
        {
            await Navigation.PushAsync(new OnlineGiving());
        }
    }
}
