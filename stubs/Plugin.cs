// Stand-in for the Silverlight browser plug-in, the program's start here: it creates App, raises
// Startup, shows the RootVisual as indented text, runs what was queued on the dispatcher, then
// raises Exit. An exception that escapes the program's code goes to UnhandledException, and one
// left unhandled there ends the run.
using System;
using System.Text;
using System.Windows;

public static class Plugin
{
    static void Main()
    {
        var app = new TemplateSelector.App();
        Start(app);
        Call(app, () => Console.Write(Show(app.RootVisual)));
        RunQueued(app);
        app.OnExit();
    }

    public static void Start(Application app) => Call(app, app.OnStartup);

    public static string Show(UIElement visual)
    {
        var s = new StringBuilder();
        ((FrameworkElement)visual).Show(s, "");
        return s.ToString();
    }

    public static void Call(Application app, Action work)
    {
        try
        {
            work();
        }
        catch (Exception ex)
        {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = ex };
            app.OnUnhandledException(e);
            if (!e.Handled) throw;
        }
    }

    public static void RunQueued(Application app)
    {
        var queued = Deployment.Current.Dispatcher.Queued;
        while (queued.Count > 0) Call(app, queued.Dequeue());
    }
}
