// Stand-in for the phone's screen and touch: the text screen (DESIGN.md "The text screen"). Each command
// runs on the main looper; the screen then waits for the app to settle and prints the page on top.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.OS;
using Plugin.Segmented.Control;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class TextScreen
    {
        static readonly StringBuilder Output = new StringBuilder();
        static readonly object Subscriber = new object();
        static readonly List<object> Dialogs = new List<object>();
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> Renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static readonly ConditionalWeakTable<BindableObject, Dictionary<object, View>> ItemViews = new ConditionalWeakTable<BindableObject, Dictionary<object, View>>();
        static readonly Dictionary<Element, object> ItemOf = new Dictionary<Element, object>();
        static readonly HashSet<CarouselView> Carousels = new HashSet<CarouselView>();
        static List<Page> _shown = new List<Page>();
        static bool _background;

        /// <summary>Set by the launcher: an HTTP request of the app is in flight.</summary>
        public static Func<bool> NetworkBusy { get; set; } = () => false;

        /// <summary>Joins the screen to the phone: crashes, dialogs and what opens outside the app print here.</summary>
        public static void Start()
        {
            Phone.Output = Print;
            Looper.Crashed += Crash;
            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, (page, arguments) => Dialogs.Add(arguments));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, (page, arguments) => Dialogs.Add(arguments));
            MessagingCenter.Subscribe<Page, PromptArguments>(Subscriber, Page.PromptSignalName, (page, arguments) => Dialogs.Add(arguments));
        }

        public static void Print(string line)
        {
            lock (Output)
                Output.AppendLine(line);
        }

        static void Crash(Exception exception) => Print("[crash] " + exception);

        /// <summary>Runs one command and returns what the screen printed since the last one.</summary>
        public static string Run(string command)
        {
            var words = (command ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string verb = words.FirstOrDefault() ?? "screen";
            words = words.Skip(1).ToList();
            double seconds = 3;
            bool network = false;
            if (verb != "quit")
                Settle(seconds, false, false);
            switch (verb)
            {
                case "screen":
                    break;
                case "quit":
                    Looper.MainLooper.Quit();
                    return "";
                case "wait":
                    if (!double.TryParse(words.FirstOrDefault() ?? "10", NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                        Print("? wait <seconds>");
                    network = true;
                    break;
                case "sleep":
                    OnMain(() =>
                    {
                        if (_background)
                            throw new ScreenException("the app is already in the background");
                        _background = true;
                        Activity.MoveToBackground();
                    });
                    break;
                case "resume":
                    OnMain(() => Foreground(true));
                    break;
                // A home-screen shortcut or a notification brings the app to the front, then it gets the tap.
                case "shortcut":
                    OnMain(() =>
                    {
                        if (!Xamarin.Essentials.AppActions.Invoke(string.Join(" ", words)))
                            throw new ScreenException($"the app has no shortcut \"{string.Join(" ", words)}\"");
                        Foreground(false);
                    });
                    break;
                case "notify":
                    var data = words.Select(word => word.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => (object)(pair.Length > 1 ? pair[1] : ""));
                    OnMain(() => { Foreground(false); OneSignalSDK.DotNet.OneSignal.Notifications.Click(data.Count == 0 ? null : data); });
                    break;
                case "answer":
                case "back":
                case "tap":
                case "type":
                case "enter":
                case "toggle":
                case "set":
                case "map":
                    OnMain(() => Act(verb, words));
                    break;
                default:
                    Print("? unknown command: " + verb);
                    break;
            }
            Settle(seconds, network, verb == "type");
            Print(OnMain(Render));
            lock (Output)
            {
                string text = Output.ToString();
                Output.Clear();
                return text;
            }
        }

        // Runs work on the main looper and waits for it. A mistake in the command prints "? ...";
        // anything else thrown is the app's: it crashes.
        static T OnMain<T>(Func<T> work)
        {
            T result = default;
            var done = new ManualResetEventSlim();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { result = work(); }
                catch (ScreenException e) { Print("? " + e.Message); }
                catch (Exception e) { Crash(e); }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromSeconds(30)))
                Print("? the app does not answer");
            return result;
        }

        static void OnMain(Action work) => OnMain(() => { work(); return 0; });

        static void Foreground(bool asked)
        {
            if (!_background && asked)
                throw new ScreenException("the app is already in front");
            if (!_background)
                return;
            _background = false;
            Activity.MoveToForeground();
        }

        // Waits until the main looper (and, for wait, the network and the work queued behind it) has been quiet
        // for a moment, at most seconds.
        static void Settle(double seconds, bool network, bool typed)
        {
            // wait also outlasts the short delays (Task.Delay) the app makes between steps; after typing,
            // the delay before a search as you type.
            var quiet = TimeSpan.FromMilliseconds(typed ? 1500 : network ? 300 : 150);
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var quietSince = TimeSpan.Zero;
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                if (Looper.MainLooper.IsBusy || (network && NetworkBusy()))
                    quietSince = clock.Elapsed;
                else if (clock.Elapsed - quietSince >= quiet)
                {
                    if (!OnMain(SyncPages))
                        return;
                    quietSince = clock.Elapsed;
                }
                Thread.Sleep(5);
            }
        }

        // The pages on screen: the top modal page or the main page, down through tabs and navigation.
        static List<Page> ShownPages()
        {
            var pages = new List<Page>();
            var app = Application.Current;
            for (Page page = app?.NavigationProxy.ModalStack.LastOrDefault() ?? app?.MainPage; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                pages.Add(page);
            return pages;
        }

        // Pages that left the screen disappear, pages that came on it appear, as the platform tells them.
        static bool SyncPages()
        {
            var pages = ShownPages();
            var leaving = _shown.Except(pages).Reverse().ToList();
            var coming = pages.Except(_shown).ToList();
            _shown = pages;
            leaving.ForEach(page => page.SendDisappearing());
            foreach (var page in coming)
            {
                // As the platform does once a page is on screen: its pending alerts are sent then.
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
            return leaving.Count + coming.Count > 0;
        }

        static string Render()
        {
            SyncPages();
            ItemOf.Clear();
            var lines = new List<string>();
            if (_background)
                lines.Add("(home screen: the app is in the background)");
            else if (_shown.Count == 0)
                lines.Add("(no app on screen)");
            else
            {
                lines.Add("== " + string.Join(" > ", _shown.Select(page => page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : $" \"{page.Title}\""))));
                var tabs = _shown.OfType<TabbedPage>().FirstOrDefault();
                if (tabs != null)
                    lines.Add("tabs: " + string.Join(" | ", tabs.Children.Select(tab => tab == tabs.CurrentPage ? $"[{tab.Title}]" : tab.Title)));
                var toolbar = _shown.SelectMany(page => page.ToolbarItems).ToList();
                if (toolbar.Count > 0)
                    lines.Add("toolbar: " + string.Join(" | ", toolbar.Select(item => item.Text ?? Name(item))));
                WalkScreen(lines, new List<Element>());
            }
            var dialog = Dialogs.FirstOrDefault();
            if (dialog is AlertArguments alert)
                lines.Add($"[alert] \"{alert.Title}\" \"{alert.Message}\" answer: {string.Join(" | ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null))}");
            else if (dialog is ActionSheetArguments sheet)
                lines.Add($"[action sheet] \"{sheet.Title}\" answer: {string.Join(" | ", SheetButtons(sheet))}");
            else if (dialog is PromptArguments prompt)
                lines.Add($"[prompt] \"{prompt.Title}\" \"{prompt.Message}\" placeholder \"{prompt.Placeholder}\" answer: <text> | {prompt.Cancel}");
            return string.Join(Environment.NewLine, lines);
        }

        static IEnumerable<string> SheetButtons(ActionSheetArguments sheet) =>
            (sheet.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { sheet.Destruction, sheet.Cancel }).Where(b => b != null);

        // The title views of the pages shown (in the navigation bar), then the page on top.
        static void WalkScreen(List<string> lines, List<Element> seen)
        {
            foreach (var titleView in _shown.Select(NavigationPage.GetTitleView).Where(view => view != null))
            {
                lines.Add("title:");
                Walk(titleView, "  ", lines, seen);
            }
            Walk(_shown.Last(), "", lines, seen);
        }

        // One line per visible element that shows something; layouts only when named or tappable.
        static void Walk(Element element, string indent, List<string> lines, List<Element> seen)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            seen.Add(element);
            string line = Describe(element);
            if (line != null)
            {
                lines.Add(indent + line);
                indent += "  ";
            }
            if (element is Map map)
            {
                lines.AddRange(map.Pins.Where(pin => pin.IsVisible).Select(pin => $"{indent}pin {Quote(pin.Label)} {pin.Position}"));
                lines.AddRange(map.Polygons.Select((polygon, i) => $"{indent}polygon {i + 1}: {polygon.Positions.Count} points from {polygon.Positions.FirstOrDefault()} fill {polygon.FillColor.ToHex()} stroke {polygon.StrokeColor.ToHex()}{(polygon.IsClickable ? " (tap)" : "")}"));
                lines.AddRange(map.Circles.Select(circle => $"{indent}circle {circle.Center} radius {circle.Radius.Meters:0} m fill {circle.FillColor.ToHex()} stroke {circle.StrokeColor.ToHex()}"));
                if (MyLocationButton(map))
                    lines.Add(indent + "MyLocationButton (tap)");
            }
            if (element is ItemsView)
            {
                bool empty = true;
                foreach (var item in Items(element))
                {
                    empty = false;
                    var itemLines = new List<string>();
                    Walk(item, "", itemLines, seen);
                    lines.AddRange(itemLines.Select((text, i) => indent + (i == 0 ? "- " : "  ") + text));
                }
                // With no items the list shows its EmptyView (a view or a text) in their place.
                if (empty && ((ItemsView)element).EmptyView is View emptyView)
                    Walk(emptyView, indent, lines, seen);
                else if (empty && ((ItemsView)element).EmptyView is string emptyText)
                    lines.Add($"{indent}EmptyView {Quote(emptyText)}");
                return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.OfType<View>().ToList())
                Walk(child, indent, lines, seen);
        }

        // The item views of a list, built from its template with the item as BindingContext (kept, so
        // they keep their state); a CarouselView shows its current item.
        static IEnumerable<View> Items(Element list)
        {
            var items = (((ItemsView)list).ItemsSource ?? new object[0]).Cast<object>().ToList();
            if (list is CarouselView carousel)
            {
                // What the carousel's renderer does: ScrollTo moves it to that item.
                if (Carousels.Add(carousel))
                    carousel.ScrollToRequested += (sender, e) => carousel.Position = e.Mode == ScrollToMode.Position ? e.Index : carousel.ItemsSource.Cast<object>().ToList().IndexOf(e.Item);
                items = items.Skip(carousel.Position).Take(1).ToList();
            }
            var template = ((ItemsView)list).ItemTemplate;
            if (!ItemViews.TryGetValue(list, out var views))
            {
                ItemViews.Add(list, views = new Dictionary<object, View>());
                // As the platform's list does: a new ItemsSource gets item views made anew.
                list.PropertyChanged += (sender, e) => { if (e.PropertyName == "ItemsSource") views.Clear(); };
            }
            foreach (var item in items)
            {
                if (item == null)
                    continue;
                if (!views.TryGetValue(item, out var view))
                {
                    var itemTemplate = template is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : template;
                    view = itemTemplate?.CreateContent() as View ?? new Label { Text = item.ToString() };
                    view.Parent = list;
                    view.BindingContext = item;
                    views[item] = view;
                }
                ItemOf[view] = item;
                yield return view;
            }
        }

        static string Describe(Element element)
        {
            string name = Name(element);
            string head = element.GetType().Name + (name == null ? "" : " #" + name);
            string text;
            switch (element)
            {
                case Label label:
                    text = $"{head} {Quote(LabelText(label))}";
                    break;
                case Button button:
                    text = $"{head} {Quote(button.Text)}";
                    break;
                case Entry _:
                case Editor _:
                    text = $"{head} {Quote((string)element.GetValue(InputView.TextProperty))}" + Placeholder(element);
                    break;
                case Switch toggle:
                    text = head + (toggle.IsToggled ? " on" : " off");
                    break;
                case CheckBox check:
                    text = head + (check.IsChecked ? " checked" : " unchecked");
                    break;
                case Slider slider:
                    text = $"{head} {slider.Value:0.##} ({slider.Minimum:0.##}..{slider.Maximum:0.##})";
                    break;
                case Picker picker:
                    text = $"{head} {Quote(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : picker.Title)} [{string.Join(" | ", picker.Items)}]";
                    break;
                case SegmentedControl segments:
                    text = $"{head} {string.Join(" | ", segments.Children.Select((option, i) => i == segments.SelectedSegment ? $"[{option.Text}]" : option.Text))}";
                    break;
                case ActivityIndicator busy:
                    text = busy.IsRunning ? head + " running" : null;
                    break;
                case Image image:
                    text = $"{head} {Source(image.Source)}";
                    break;
                case WebView web:
                    text = $"{head} {(web.Source is UrlWebViewSource url ? url.Url : web.Source is HtmlWebViewSource html ? "html " + Quote(html.Html.Length > 80 ? html.Html.Substring(0, 80) + "..." : html.Html) : "")}";
                    break;
                case Map map:
                    text = $"{head} {map.MapType.ToString().ToLowerInvariant()}, region {map.Region.NearLeft} .. {map.Region.FarRight}, zoom {map.CameraPosition.Zoom:0.#}";
                    break;
                case CarouselView carousel:
                    text = $"{head} position {carousel.Position} of {(carousel.ItemsSource ?? new object[0]).Cast<object>().Count()}";
                    break;
                case ItemsView items:
                    text = $"{head} {(items.ItemsSource ?? new object[0]).Cast<object>().Count()} items";
                    break;
                case Page _:
                    text = null;
                    break;
                case Layout _:
                case BoxView _:
                    text = name != null || Tappable(element) ? head : null;
                    break;
                default:
                    var property = element.GetType().GetProperty("Text") ?? element.GetType().GetProperty("Source");
                    var value = property?.GetValue(element);
                    text = value is string shown ? $"{head} {Quote(shown)}" : value is ImageSource source ? $"{head} {Source(source)}" : head;
                    break;
            }
            if (text == null)
                return null;
            var view = element as VisualElement;
            if (Tappable(element))
                text += " (tap)";
            if (view != null && !view.IsEnabled)
                text += " (disabled)";
            if (view != null && view.Rotation != 0)
                text += $" (turned {view.Rotation:0.#}°)";
            string native = view == null ? "" : Renderer(view)?.View?.ToString();
            return string.IsNullOrEmpty(native) ? text : $"{text} [{native}]";
        }

        static string Name(Element element) => element.StyleId;

        static string LabelText(Label label) => label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label.Text;

        static string Quote(string text) => "\"" + (text ?? "").Replace("\n", "\\n") + "\"";

        static string Placeholder(Element element)
        {
            string placeholder = (string)element.GetValue(element is Entry ? Entry.PlaceholderProperty : Editor.PlaceholderProperty);
            return string.IsNullOrEmpty(placeholder) ? "" : $" placeholder {Quote(placeholder)}";
        }

        static string Source(ImageSource source) =>
            source is FileImageSource file ? file.File : source is UriImageSource uri ? uri.Uri?.ToString() : source?.GetType().Name ?? "";

        static bool Tappable(Element element) =>
            element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()
            || element is Label label && label.FormattedText?.Spans.Any(span => span.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) == true;

        // The registered renderer of an element, created once, so the head's renderer code runs.
        static IVisualElementRenderer Renderer(VisualElement element)
        {
            if (Renderers.TryGetValue(element, out var renderer))
                return renderer;
            var type = Registrar.Registered.GetHandlerTypeForObject(element);
            if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
            {
                renderer = (IVisualElementRenderer)Activator.CreateInstance(type, (global::Android.Content.Context)Activity.Current);
                renderer.SetElement(element);
            }
            Renderers.Add(element, renderer);
            return renderer;
        }

        sealed class ScreenException : Exception
        {
            public ScreenException(string message) : base(message)
            {
            }
        }

        static void Act(string verb, List<string> words)
        {
            string all = string.Join(" ", words);
            if (Dialogs.Count > 0 && verb != "answer" && verb != "back")
                throw new ScreenException("a dialog is open: answer it");
            if (_background && verb != "answer")
                throw new ScreenException("the app is in the background: resume it");
            var seen = new List<Element>();
            ItemOf.Clear();
            if (_shown.Count > 0)
                WalkScreen(new List<string>(), seen);
            switch (verb)
            {
                case "answer":
                    Answer(all);
                    break;
                case "back":
                    Back();
                    break;
                case "tap":
                    Tap(all, seen);
                    break;
                case "type":
                    var (entry, text) = Find<View>(words, seen, e => e is Entry || e is Editor, "Entry or Editor");
                    // The whole text is set in one step, so TextChanged fires once, whereas typing
                    // on a phone changes the text one character at a time.
                    entry.SetValue(InputView.TextProperty, text);
                    break;
                case "enter":
                    var (field, _) = Find<View>(words, seen, e => e is Entry || e is Editor, "Entry or Editor", whole: true);
                    // On Android an Editor raises Completed when it loses focus, since Enter there
                    // adds a line; this command raises it directly.
                    if (field is Entry completed)
                        completed.SendCompleted();
                    else
                        ((Editor)field).SendCompleted();
                    break;
                case "toggle":
                    var (flip, _) = Find<View>(words, seen, e => e is Switch || e is CheckBox, "Switch or CheckBox", whole: true);
                    if (flip is Switch toggle)
                        toggle.IsToggled = !toggle.IsToggled;
                    else
                        ((CheckBox)flip).IsChecked = !((CheckBox)flip).IsChecked;
                    break;
                case "set":
                    var (control, value) = Find<View>(words, seen, e => e is Slider || e is Picker || e is CarouselView || e is SegmentedControl, "Slider, Picker, CarouselView or SegmentedControl");
                    Set(control, value);
                    break;
                case "map":
                    var shownMap = seen.OfType<Map>().FirstOrDefault() ?? throw new ScreenException("no map on screen");
                    var numbers = words.Select(word => double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : double.NaN).ToList();
                    if (numbers.Count < 2 || numbers.Any(double.IsNaN))
                        throw new ScreenException("map <lat> <lon> [km]");
                    var center = new Position(numbers[0], numbers[1]);
                    if (numbers.Count > 2)
                        shownMap.MoveCameraByUser(MapSpan.FromCenterAndRadius(center, Distance.FromKilometers(numbers[2])));
                    else
                        MoveKeepingZoom(shownMap, center);
                    break;
            }
        }

        static void MoveKeepingZoom(Map map, Position center) =>
            map.MoveCameraByUser(new MapSpan(center, map.Region.FarLeft.Latitude - map.Region.NearLeft.Latitude, map.Region.NearRight.Longitude - map.Region.NearLeft.Longitude));

        // The map's own my-location button, shown while the app turns on both my location and the button.
        static bool MyLocationButton(Map map) => map.MyLocationEnabled && map.UiSettings.MyLocationButtonEnabled;

        static void Answer(string text)
        {
            var dialog = Dialogs.FirstOrDefault() ?? throw new ScreenException("no alert, action sheet or prompt on screen");
            if (dialog is AlertArguments alert)
            {
                if (Same(text, alert.Accept))
                    alert.SetResult(true);
                else if (Same(text, alert.Cancel))
                    alert.SetResult(false);
                else
                    throw new ScreenException($"answer {string.Join(" or ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null))}");
            }
            else if (dialog is ActionSheetArguments sheet)
                sheet.SetResult(SheetButtons(sheet).FirstOrDefault(button => Same(text, button)) ?? throw new ScreenException("answer one of " + string.Join(" | ", SheetButtons(sheet))));
            else
                ((PromptArguments)dialog).SetResult(Same(text, ((PromptArguments)dialog).Cancel) ? null : text);
            Dialogs.Remove(dialog);
        }

        // The phone's back button: closes a dialog, else the top modal or navigation page goes back;
        // with nothing to go back to the app leaves the screen.
        static void Back()
        {
            var dialog = Dialogs.FirstOrDefault();
            if (dialog != null)
            {
                Dialogs.Remove(dialog);
                (dialog as AlertArguments)?.SetResult(false);
                (dialog as ActionSheetArguments)?.SetResult(((ActionSheetArguments)dialog).Cancel);
                (dialog as PromptArguments)?.SetResult(null);
                return;
            }
            var app = Application.Current;
            var modal = app.NavigationProxy.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    modal.Navigation.PopModalAsync();
            }
            else if (!app.MainPage.SendBackButtonPressed())
            {
                _background = true;
                Activity.MoveToBackground();
            }
        }

        static bool Same(string text, string label) => label != null && string.Equals(text.Trim(), label.Trim(), StringComparison.OrdinalIgnoreCase);

        // What a user reads on an element, or its x:Name.
        static IEnumerable<string> Labels(Element element)
        {
            yield return Name(element);
            if (element is Label label)
                yield return LabelText(label);
            if (element is Button button)
                yield return button.Text;
            if (element is ToolbarItem item)
                yield return item.Text;
            if (element is Page page)
                yield return page.Title;
        }

        static bool Within(Element element, Element view) => element != null && (element == view || Within(element.Parent, view));

        static bool Matches(Element element, string label, bool exact) =>
            Labels(element).Any(text => text != null && (exact ? Same(label, text) : text.IndexOf(label.Trim(), StringComparison.OrdinalIgnoreCase) >= 0));

        static void Tap(string label, List<Element> seen)
        {
            // "tap <label> in <text>": the element of the list item that shows that text (or has that x:Name).
            int at = label.LastIndexOf(" in ", StringComparison.Ordinal);
            var row = at < 0 ? null : ItemOf.Keys.FirstOrDefault(view => seen.Any(e => Within(e, view) && Matches(e, label.Substring(at + 4), true)));
            if (row != null)
                (seen, label) = (seen.Where(e => Within(e, row)).ToList(), label.Substring(0, at));
            var tabs = _shown.OfType<TabbedPage>().FirstOrDefault();
            var candidates = _shown.SelectMany(page => page.ToolbarItems).Cast<Element>().Concat(seen)
                .Concat(tabs == null ? Enumerable.Empty<Element>() : tabs.Children).ToList();
            foreach (bool exact in new[] { true, false })
                foreach (var element in candidates)
                {
                    if (element is Label spans && spans.FormattedText != null)
                        foreach (var span in spans.FormattedText.Spans.Where(span => exact ? Same(label, span.Text) : span.Text?.IndexOf(label, StringComparison.OrdinalIgnoreCase) >= 0))
                            foreach (var gesture in span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                            {
                                gesture.SendTapped(spans);
                                return;
                            }
                    if (Matches(element, label, exact) && TapOn(element, tabs))
                        return;
                }
            foreach (var map in seen.OfType<Map>())
            {
                var pin = map.Pins.FirstOrDefault(p => p.IsVisible && Same(label, p.Label));
                var polygon = map.Polygons.Where((p, i) => Same(label, $"polygon {i + 1}")).FirstOrDefault();
                if (pin != null)
                    map.SendPinClicked(pin);
                polygon?.SendTap();
                if (pin != null || polygon != null)
                    return;
                // The native button moves the camera to the phone's last fix, if it has one, keeping the zoom.
                if (MyLocationButton(map) && Same(label, "MyLocationButton"))
                {
                    var fix = Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync().Result;
                    if (fix != null)
                        MoveKeepingZoom(map, new Position(fix.Latitude, fix.Longitude));
                    return;
                }
            }
            throw new ScreenException($"nothing to tap named or showing \"{label}\"");
        }

        // Taps an element, or the nearest tappable element it sits in; false when nothing there takes taps.
        static bool TapOn(Element element, TabbedPage tabs)
        {
            if (element is ToolbarItem item)
                ((IMenuItemController)item).Activate();
            else if (element is Page page && tabs != null && tabs.Children.Contains(page))
                tabs.CurrentPage = page;
            else if (element is Button)
            {
                if (!((VisualElement)element).IsEnabled)
                    throw new ScreenException($"{element.GetType().Name} \"{Labels(element).LastOrDefault(t => t != null)}\" is disabled");
                ((IButtonController)element).SendClicked();
            }
            else
            {
                for (var target = element; target != null && !(target is Page); target = target.Parent)
                {
                    if (target is View view && view.IsEnabled && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    {
                        view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(gesture => gesture.SendTapped(view));
                        return true;
                    }
                    if (ItemOf.TryGetValue(target, out var listItem))
                        return TapItem(target.Parent, listItem);
                }
                return false;
            }
            return true;
        }

        static bool TapItem(Element list, object item)
        {
            // Only Single selection takes the tap here. In Forms, a Multiple-mode list adds the
            // item to SelectedItems, which this does not do, so the tap counts as not taken.
            if (!(list is SelectableItemsView selectable) || selectable.SelectionMode != SelectionMode.Single)
                return false;
            selectable.SelectedItem = item;
            return true;
        }

        // The first visible element of a kind whose x:Name (or placeholder, picker title, the text of a
        // label beside it, or its type as printed) is the longest run of words that matches; the words
        // after it are the value.
        static (T, string) Find<T>(List<string> words, List<Element> seen, Func<Element, bool> kind, string kinds, bool whole = false) where T : Element
        {
            for (int count = words.Count; count > 0; count--)
            {
                string label = string.Join(" ", words.Take(count));
                foreach (var element in seen.Where(kind))
                {
                    var texts = new[] { Name(element), (element as Entry)?.Placeholder, (element as Editor)?.Placeholder, (element as Picker)?.Title, element.GetType().Name }
                        .Concat(((element.Parent as IElementController)?.LogicalChildren ?? Enumerable.Empty<Element>()).OfType<Label>().Select(LabelText));
                    if (texts.Any(text => Same(label, text)))
                        return ((T)element, string.Join(" ", words.Skip(count)));
                }
                if (whole)
                    break;
            }
            throw new ScreenException($"no {kinds} named \"{string.Join(" ", words)}\"");
        }

        static void Set(View control, string value)
        {
            bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number);
            switch (control)
            {
                case Slider slider when isNumber:
                    slider.Value = number;
                    break;
                case Picker picker:
                    int index = picker.Items.ToList().FindIndex(text => Same(value, text));
                    picker.SelectedIndex = index >= 0 ? index : isNumber ? (int)number : throw new ScreenException($"no choice \"{value}\" in [{string.Join(" | ", picker.Items)}]");
                    break;
                case CarouselView carousel when isNumber:
                    carousel.Position = (int)number;
                    break;
                case SegmentedControl segments:
                    int segment = segments.Children.ToList().FindIndex(option => Same(value, option.Text));
                    segments.SelectedSegment = segment >= 0 ? segment : isNumber ? (int)number : throw new ScreenException($"no segment \"{value}\"");
                    break;
                default:
                    throw new ScreenException($"\"{value}\" is not a value for {control.GetType().Name}");
            }
        }
    }
}
