/*
 * Shows one testimony by binding its page to a Testimony built in a constructor. The five-argument
 * constructor takes the fields as strings, and the parameterless one uses fixed text with the
 * current time. A button pushes the add-new-testimony page.
 */
using System;

using Xamarin.Forms;
using BaseChurchApp.Models;

namespace BaseChurchApp.Views
{
    public partial class TestimonySingleView : ContentPage
    {
        public TestimonySingleView()
        {
            InitializeComponent();

            BindingContext = new Testimony {
                title = "hhbcdhbchdbchdbchdh",
                date = DateTime.Now,
                details = "bdjhcdhjcjdsncjd",
                testifiersName = "cdbhdhcbdjdjsnjdnsnh",
                testifierImagePath = "tenets.png"
            };
        }

        /// <summary>
        /// pushdate goes through DateTime.Parse with the current culture, so a string that cannot
        /// be parsed throws FormatException and the page is not created.
        /// </summary>
        public TestimonySingleView(string pushtitle, string pushdate, string pushdetails, string pushothers, string pushimagelink)
        {
            InitializeComponent();

            BindingContext = new Testimony
            {
                title = pushtitle,
                date = DateTime.Parse(pushdate),
                details = pushdetails,
                testifiersName = pushothers,
                testifierImagePath = pushimagelink
            };
        }

        /// <summary>
        /// Pushes onto the current navigation stack, so back returns to this testimony.
        /// </summary>
        async void Handle_Clicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new TestimoniesAddNewView());
        }
    }
}
