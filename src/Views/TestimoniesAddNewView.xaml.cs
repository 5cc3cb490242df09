/*
 * Collects a new testimony: a blank Testimony is bound to the form, the send handler posts it
 * through ObvaTraApis and shows a success or error alert, and both send and cancel return to the
 * previous page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BaseChurchApp.Models;
using BaseChurchApp.Services;

namespace BaseChurchApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TestimoniesAddNewView : ContentPage
	{

		public TestimoniesAddNewView ()
		{
			InitializeComponent ();
            
            // The form's bindings fill this Testimony, so the send handler reads the entered
            // values back from BindingContext.
            BindingContext = new Testimony();
        }

        async void OnSendTestimonyClicked(object sender, EventArgs e)
        {
            //save testimony
            var testimony = (Testimony)BindingContext;
            ObvaTraApis service = new ObvaTraApis();

            //send new testimony to remote db and cloud server
            if (await service.PostTestimony(testimony) == true)
            {
                // tell the new testimony has been recieved.
                await DisplayAlert("Successful", "Your Testimony has been Uploaded Successfully. It will be reviewed and " +
                                                 "approved in due time. Thank you for sharing!", "OK");
            }
            else
            {
                //error occured, tell the user.
                await DisplayAlert("An Error Occured", "There was a problem sending your testimony. Please try again later", "OK");
            }


            // Runs after either alert, so the page closes whether or not the post succeeded.
            await Navigation.PopAsync();
        }

        async void OnCancelTestimonyClicked(object sender, EventArgs e)
        {
            // Leaves without posting anything.
            await Navigation.PopAsync();
        }
    }
}
