// The phone host: plays the phone around the real App. It drives the app as a phone's renderers
// do (appearing pages, alerts, web views, outside links) and prints the screen as text after each
// of the user's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using BaseChurchApp;
using BaseChurchApp.Database;
using Plugin.Connectivity;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public class Phone
    {
        public const string Commands = "tap TEXT | item N | refresh | tab N | type N TEXT | back | menu [N] | " +
            "notify key=value;... | sleep | resume | network off|on | screen | quit";

        static readonly UiLoop loop = new UiLoop();
        static Phone current;

        readonly StringBuilder output = new StringBuilder();
        readonly HashSet<WebView> webViews = new HashSet<WebView>();
        Page shown;

        // What the last scan of the screen found, in screen order.
        readonly List<string> lines = new List<string>();
        readonly List<(List<string> texts, Action act)> targets = new List<(List<string>, Action)>();
        readonly List<InputView> fields = new List<InputView>();
        readonly List<ListView> lists = new List<ListView>();

        public App App { get; private set; }

        static Phone()
        {
            // OpenUri only prints the address here, where a phone would pass it to the browser or
            // another app.
            Device.PlatformServices = new PlatformServices(loop, uri => current.Say("open: " + uri.OriginalString));
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IFileHelper, FileHelper>();
            MessagingCenter.Subscribe<Page, AlertArguments>(loop, Page.AlertSignalName, (page, alert) =>
            {
                // Every alert is answered at once with true, as if its accept button were pressed;
                // on a phone the DisplayAlert task waits until the user chooses.
                current.Say($"alert: {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
                alert.SetResult(true);
            });
        }

        /// <summary>Creates the app, sends its start and returns the first screen.</summary>
        public string Start()
        {
            current = this;
            return Run(() =>
            {
                App = new App();
                Say("topics: " + string.Join(", ", CrossFirebasePushNotification.Current.Topics));
                App.SendStart();
            });
        }

        /// <summary>Runs one of the user's commands and returns what the phone then shows.</summary>
        public string Do(string command)
        {
            var parts = command.Trim().Split(' ', 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            return Run(() =>
            {
                Scan();
                switch (parts[0])
                {
                    case "tap":
                        var target = targets.FirstOrDefault(t => t.texts.Any(x => string.Equals(x.Trim(), rest, StringComparison.OrdinalIgnoreCase)));
                        if (target.act == null) Say("no such thing to tap: " + rest); else target.act();
                        break;
                    case "item":
                        Item(rest);
                        break;
                    case "refresh":
                        if (lists.FirstOrDefault(l => l.IsPullToRefreshEnabled) is ListView pulled) pulled.BeginRefresh();
                        else Say("nothing here refreshes");
                        break;
                    case "tab":
                        var tabs = Tabs();
                        if (tabs == null || !int.TryParse(rest, out var t) || t < 1 || t > tabs.Children.Count) Say("no such tab: " + rest);
                        else tabs.CurrentPage = tabs.Children[t - 1];
                        break;
                    case "type":
                        var words = rest.Split(' ', 2);
                        if (!int.TryParse(words[0], out var f) || f < 1 || f > fields.Count) Say("no such field: " + words[0]);
                        else SetText(fields[f - 1], words.Length > 1 ? words[1] : "");
                        break;
                    case "back":
                        if (App.MainPage is MasterDetailPage open && open.IsPresented) open.IsPresented = false;
                        else if (!App.MainPage.SendBackButtonPressed()) Say("back: nothing to go back to");
                        break;
                    case "menu":
                        if (App.MainPage is MasterDetailPage root) root.IsPresented = true;
                        if (rest != "") { Scan(); Item(rest); }
                        break;
                    case "notify":
                        var data = rest.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
                            .ToDictionary(p => p[0].Trim(), p => (object)(p.Length > 1 ? p[1] : ""));
                        CrossFirebasePushNotification.Current.Open(data);
                        break;
                    case "sleep": App.SendSleep(); break;
                    case "resume": App.SendResume(); break;
                    case "network": CrossConnectivity.Current.FlightMode = rest == "off"; Say("network " + (rest == "off" ? "off" : "on")); break;
                    case "screen": break;
                    default: Say("commands: " + Commands); break;
                }
            });
        }

        void Item(string number)
        {
            var list = lists.FirstOrDefault();
            var items = list?.ItemsSource?.Cast<object>().ToList();
            if (items == null || !int.TryParse(number, out var n) || n < 1 || n > items.Count) Say("no such row: " + number);
            else list.SelectedItem = items[n - 1];
        }

        string Run(Action action)
        {
            var outer = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(loop);
            loop.Thread = Thread.CurrentThread;
            try
            {
                Guard(action);
                Settle();
                Scan();
                Say(string.Join(Environment.NewLine, lines));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(outer);
            }
            var text = output.ToString();
            output.Clear();
            return text;
        }

        void Say(string text) => output.AppendLine(text);

        void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { Say("app error: " + e.GetBaseException().Message); }
        }

        /// <summary>Runs the main thread's work until it is idle and the screen is not busy (10 s at most).</summary>
        void Settle()
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < end)
            {
                bool ran = false;
                Guard(() => ran = loop.RunOne(50));
                if (ran) continue;
                Guard(ShowVisible);
                if (loop.Idle && !Scan())
                    return;
            }
        }

        Page Visible()
        {
            Page page = App.MainPage;
            while (true)
            {
                // Only one of master and detail counts as shown, as in popover mode; Xamarin can
                // show both side by side on wide screens.
                if (page is MasterDetailPage md) page = md.IsPresented ? md.Master : md.Detail;
                // As a renderer does, the top of the stack shows: pages pushed before the
                // navigation page was built are on the stack although CurrentPage is its root.
                else if (page is NavigationPage nav) page = nav.Navigation.NavigationStack.Last();
                else if (page is TabbedPage tabs) page = tabs.CurrentPage;
                else return page;
            }
        }

        TabbedPage Tabs() => Visible().Parent as TabbedPage;

        /// <summary>As a renderer does: the page that comes into view appears, the one that leaves disappears.</summary>
        void ShowVisible()
        {
            var page = Visible();
            if (page == shown)
                return;
            shown?.SendDisappearing();
            shown = page;
            for (Element e = page; e is VisualElement v; e = e.Parent)
                v.IsPlatformEnabled = true;
            page.SendAppearing();
        }

        void Load(WebView web)
        {
            var url = (web.Source as UrlWebViewSource)?.Url;
            if (url == null)
                return;
            Say("web view loads: " + url);
            IWebViewController controller = web;
            // The page is only announced: Navigating and Navigated fire with Success and nothing
            // is fetched, while a real WebView loads the page and can report a failure.
            controller.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url));
            controller.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, WebNavigationResult.Success));
        }

        static void SetText(InputView field, string text)
        {
            if (field is Entry entry) entry.Text = text;
            else if (field is Editor editor) editor.Text = text;
        }

        /// <summary>Reads the visible screen into lines, tap targets, text fields and lists; true while it shows busy.</summary>
        bool Scan()
        {
            lines.Clear(); targets.Clear(); fields.Clear(); lists.Clear();
            var page = Visible();
            var top = page.Parent is TabbedPage tabbed ? tabbed : page;
            lines.Add($"== {top.Title} ==");
            if (top is TabbedPage tabs)
                lines.Add("tabs: " + string.Join(" | ", tabs.Children.Select((c, i) => $"[{i + 1}] {c.Title}{(c == tabs.CurrentPage ? "*" : "")}")));
            if (page.BackgroundImageSource is FileImageSource background)
                lines.Add($"[background] {background.File}");
            return Describe(page, lines);
        }

        bool Describe(Element element, List<string> into)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return false;
            bool busy = false;
            int first = into.Count;
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    if (!string.IsNullOrWhiteSpace(text)) into.Add(text);
                    break;
                case Button button:
                    into.Add($"[button] {button.Text}");
                    targets.Add((new List<string> { button.Text }, () => ((IButtonController)button).SendClicked()));
                    return false;
                case Entry _:
                case Editor _:
                    var field = (InputView)element;
                    fields.Add(field);
                    into.Add($"[field {fields.Count}] {(field as Entry)?.Text ?? (field as Editor)?.Text}");
                    return false;
                case Image image:
                    var source = (image.Source as FileImageSource)?.File ?? (image.Source as UriImageSource)?.Uri?.ToString();
                    if (source != null) into.Add($"[image] {source}");
                    break;
                case WebView web:
                    if (webViews.Add(web))
                    {
                        web.PropertyChanged += (s, e) => { if (e.PropertyName == WebView.SourceProperty.PropertyName) Load(web); };
                        Load(web);
                    }
                    into.Add($"[web] {(web.Source as UrlWebViewSource)?.Url}");
                    return false;
                case ActivityIndicator spinner:
                    if (spinner.IsRunning) into.Add("[busy]");
                    return spinner.IsRunning;
                case ListView list:
                    lists.Add(list);
                    if (list.IsRefreshing) into.Add("[refreshing]");
                    int row = 0;
                    // Every row is read out, however long the list; a phone's ListView shows only
                    // the rows that fit and makes cells as they scroll in.
                    foreach (Cell cell in list.TemplatedItems)
                    {
                        var cellLines = new List<string>();
                        if (cell is ViewCell viewCell) Describe(viewCell.View, cellLines);
                        into.Add($"[row {++row}] {string.Join(" | ", cellLines)}");
                    }
                    return list.IsRefreshing;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                busy |= Describe(child, into);
            if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                var mine = into.Skip(first).Select(l => l.StartsWith("[image] ") ? l.Substring(8) : l).ToList();
                targets.Add((mine, () =>
                {
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(view);
                }));
            }
            return busy;
        }
    }
}
