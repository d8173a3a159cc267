// The stand-in phone's screen: prints the page shown as text, numbering each element a user can
// act on, and carries out the user's commands on those numbers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PhoneStandIn;
using Plugin.Media;
using Xamarin.Forms;

class Screen
{
    private readonly PhonePlatform phone;
    private readonly List<object> controls = new List<object>();

    public Screen(PhonePlatform phone)
    {
        this.phone = phone;
    }

    public void Command(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        Action touch = Match(words);
        if (touch == null)
        {
            Console.WriteLine("? cannot do: " + line);
            return;
        }
        phone.Touch(touch);
        phone.Alerts.ForEach(alert => Console.WriteLine("ALERT: " + alert));
        phone.Opened.ForEach(address => Console.WriteLine("BROWSER opened: " + address));
        phone.Alerts.Clear();
        phone.Opened.Clear();
        Print();
    }

    private Action Match(string[] words)
    {
        string verb = words.Length > 0 ? words[0] : "";
        if (verb == "back" && words.Length == 1)
        {
            return () => phone.App.MainPage.SendBackButtonPressed();
        }
        if (verb == "photo" && words.Length > 1)
        {
            string path = Path.GetFullPath(string.Join(" ", words.Skip(1)));
            return File.Exists(path) ? () => CrossMedia.Camera.PicturePath = path : null;
        }
        object control = words.Length > 1 && int.TryParse(words[1], out int n) && n >= 1 && n <= controls.Count ? controls[n - 1] : null;
        switch (verb)
        {
            case "tap" when control is Button button && words.Length == 2:
                return ((IButtonController)button).SendClicked;
            case "tap" when control is View view && HasTap(view) && words.Length == 2:
                // Every tap recognizer on the view fires here, even one set to need more than one
                // tap, which a single real tap would not trigger.
                return () => view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(tap => tap.SendTapped(view));
            case "tap" when control is ToolbarItem item && words.Length == 2:
                return ((IMenuItemController)item).Activate;
            case "type" when control is InputView input && words.Length == 3:
                // A user types one key at a time, so the entry changes once per key; here the
                // whole text replaces the old one in a single change.
                return () => input.Text = words[2];
            case "toggle" when control is Switch toggle && words.Length == 2:
                return () => toggle.IsToggled = !toggle.IsToggled;
            case "tab" when control is Page tab && words.Length == 2:
                return () => ((TabbedPage)tab.Parent).CurrentPage = tab;
            default:
                return null;
        }
    }

    public void Print()
    {
        controls.Clear();
        Page page = phone.Shown;
        Console.WriteLine(new string('=', 60));
        if (NavigationPage.GetHasNavigationBar(page))
        {
            Console.WriteLine("| " + page.Title + string.Concat(page.ToolbarItems.Select(item => "   " + Number(item) + item.Text)));
        }
        if (page is TabbedPage tabs)
        {
            Console.WriteLine("| tabs:" + string.Concat(tabs.Children.Select(tab => "   " + Number(tab) + (tab == tabs.CurrentPage ? "*" : "")
                + (string.IsNullOrEmpty(tab.Title) ? ((FileImageSource)tab.IconImageSource).File : tab.Title))));
            page = tabs.CurrentPage;
        }
        Console.WriteLine(new string('-', 60));
        Show(((ContentPage)page).Content);
        Console.WriteLine(new string('=', 60));
    }

    private void Show(Element element)
    {
        if (element is VisualElement visual && !visual.IsVisible)
        {
            return;
        }
        switch (element)
        {
            case Label label:
                Console.WriteLine(Tappable(label) + (label.FormattedText == null ? label.Text : string.Concat(label.FormattedText.Spans.Select(span => span.Text))));
                break;
            case Button button:
                Console.WriteLine(Number(button) + "[ " + button.Text + " ]");
                break;
            case Entry entry:
                Console.WriteLine(Number(entry) + "Entry (" + entry.Placeholder + "): " + entry.Text);
                break;
            case Editor editor:
                Console.WriteLine(Number(editor) + "Editor (" + editor.Placeholder + "): " + editor.Text);
                break;
            case Image image:
                Console.WriteLine(Tappable(image) + "Image: " + Describe(image.Source));
                break;
            case WebView web:
                Console.WriteLine("WebView: " + ((UrlWebViewSource)web.Source).Url);
                break;
            case Switch toggle:
                Console.WriteLine(Number(toggle) + "Switch " + (toggle.IsToggled ? "[on] " : "[off]"));
                break;
            case ActivityIndicator _:
                Console.WriteLine("(loading...)");
                break;
            default:
                foreach (Element child in ((IElementController)element).LogicalChildren)
                {
                    Show(child);
                }
                break;
        }
    }

    private string Describe(ImageSource source)
    {
        switch (source)
        {
            case FileImageSource file:
                return file.File;
            case StreamImageSource stream:
                using (Stream photo = stream.Stream(CancellationToken.None).Result)
                {
                    return "photo (" + photo.Length + " bytes)";
                }
            default:
                return "(none)";
        }
    }

    private static bool HasTap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

    private string Tappable(View view) => HasTap(view) ? Number(view) : "";

    private string Number(object control)
    {
        controls.Add(control);
        return "#" + controls.Count + " ";
    }
}
