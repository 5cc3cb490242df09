/*
 * Hosts a master-detail shell whose menu list swaps the detail pane for a page built from the
 * selected entry's type. The extra constructors open a specific detail page from push-style string
 * arguments, and each one wires up the same menu handler.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BaseChurchApp.Views;
using System;

namespace BaseChurchApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootPage : MasterDetailPage
    {
        
        object pagefrompush;
        public RootPage()
        {
            InitializeComponent();
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
        }
        public RootPage(string pagefrompush)
        {
            InitializeComponent();
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
            // Only this exact, case-sensitive value changes the detail; any other value leaves
            // Detail as InitializeComponent set it.
            if (pagefrompush == "testimonysingle")
            {
                this.Detail = new NavigationPage(new TestimonySingleView());
            }
        }

        public RootPage(string pagefrompush, string pushtitle, string pushdate, string pushdetails, string pushothers, string pushimagelink)
        {
            InitializeComponent();
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
            // Matching is case-sensitive and has no default, so an unknown value keeps the XAML
            // detail page.
            switch (pagefrompush)
            {
                case "Announcement":
                    // Announcements reuse EventsView with mode 1 and empty strings in place of the
                    // extra text and image link.
                    this.Detail = new NavigationPage(new EventsView(1, pushtitle, pushdate, pushdetails, "", ""));
                    break;
                case "Event":
                    this.Detail = new NavigationPage(new EventsView(0, pushtitle, pushdate, pushdetails, pushothers, pushimagelink));
                    break;
                case "Sermon":
                    this.Detail = new NavigationPage(new MediaView(1, pushtitle, pushothers, pushimagelink, pushdetails));
                    break;
                case "Testimony":
                    this.Detail = new NavigationPage(new TestimonySingleView(pushtitle, pushdate, pushdetails, pushothers, pushimagelink));
                    break;
            }
            
        }


        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as RootPageMenuItem;
            if (item == null)
                return;

            // TargetType must derive from Page and have a public parameterless constructor, or
            // this throws.
            var page = (Page)Activator.CreateInstance(item.TargetType);
            page.Title = item.Title;

            Detail = new NavigationPage(page);
            // ItemSelected fires only on change, so clearing it lets the same entry be picked
            // again; the null this raises hits the early return above.
            MasterPage.ListView.SelectedItem = null;
            IsPresented = false;
        }
    }
}
