/*
 * Drives the app through Plugin and checks its printed output: each tree item must be drawn
 * through the small or big template that matches its picture size, at the depth of its level, and
 * an unhandled exception must reach the page as script only once the queued work runs, with its
 * message escaped.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TemplateSelector;
using Xunit;

public class AppTests
{
    [Fact]
    public void StartShowsEachItemThroughTheTemplateThatFitsItsPicture()
    {
        var app = new App();
        Plugin.Start(app);
        var items = Regex.Matches(Plugin.Show(app.RootVisual),
            @"^( *)(Small|Big)ImageTemplate:\n +StackPanel.*\n +Image Source=(\S+) Width=(\d+) Height=\4\n +TextBlock Text=(\S+)$", RegexOptions.Multiline);
        // Expected order is 1, 1.1 to 1.6, 2, 2.1 and so on up to 4.6: four top items, each
        // followed by six children, 28 names in all.
        var names = Enumerable.Range(1, 4).SelectMany(r => Enumerable.Range(0, 7).Select(c => c == 0 ? $"{r}" : $"{r}.{c}"));
        Assert.Equal(names, items.Select(m => m.Groups[5].Value));
        foreach (Match m in items)
        {
            var small = m.Groups[4].Value == "16";
            Assert.Equal(small ? "Small" : "Big", m.Groups[2].Value);
            Assert.Equal(small ? "/1.png" : "/2.png", m.Groups[3].Value);
            Assert.Equal(m.Groups[5].Value.Contains('.') ? 6 : 4, m.Groups[1].Length);
        }
    }

    [Fact]
    public void AnUnhandledErrorIsReportedToThePageEscapedAfterTheHandlerReturns()
    {
        var app = new App();
        var page = new StringWriter();
        Console.SetError(page);
        Plugin.Call(app, () => throw new Exception("a\\b\"c\r\nd\ne\rf"));
        // Nothing is written to the page yet, because the report is written only when the
        // dispatcher queue is drained.
        Assert.Equal("", page.ToString());
        Plugin.RunQueued(app);
        Assert.Matches(@"^throw new Error\(""Unhandled Error in Silverlight Application a\\\\b'c\\nd\\ne\\nf[^\r\n""]*""\);\n$", page.ToString());
    }
}
