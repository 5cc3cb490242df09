/*
 * Each click of the handler's button pushes a fresh TestimoniesAddNewView onto the navigation
 * stack above this page; nothing else is bound.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BaseChurchApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestimoniesView : ContentPage
    {
        public TestimoniesView()
        {
            InitializeComponent();
        }

        async void OnShareTestimonyClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new TestimoniesAddNewView());
        }
    }
}
