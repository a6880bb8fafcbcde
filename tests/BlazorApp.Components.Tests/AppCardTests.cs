/*
 * Renders each theme card component with bUnit and checks its markup: which elements appear when
 * parameters are set or left unset, the stat card's gain, loss or unchanged styling, the chart's
 * option order and default selection, and whether clicks and JS interop calls reach their
 * handlers. Each test renders through the BunitContext base, whose renderer and JSInterop stub
 * belong to that test instance, so tests share no rendered state.
 */
using System.Collections.Generic;
using System.Linq;
using BlazorApp.Components.BS5Theme.AppCards;
using Bunit;
using Xunit;

namespace BlazorApp.Components.Tests
{
    /// <summary>
    /// xUnit creates a new instance per test, so each test gets a fresh BunitContext and its own
    /// JSInterop record, which the disabled-button theory relies on when it counts invocations.
    /// </summary>
    public class AppCardTests : BunitContext
    {
        [Fact]
        public void AlertShowsTitleMessageAndLinkAndCloses()
        {
            var cut = Render<AppCardAlert>(p => p
                .Add(c => c.Title, "Welcome")
                .Add(c => c.Message, "Get the theme")
                .Add(c => c.Href, "/download")
                .Add(c => c.Icon, "bi bi-download"));

            Assert.Equal("Welcome", cut.Find("h3").TextContent);
            Assert.Contains("Get the theme", cut.Markup);
            Assert.Equal("/download", cut.Find("a").GetAttribute("href"));
            Assert.Equal("bi bi-download", cut.Find("a i").ClassName);

            // Closing removes the whole alert, so afterwards not a single div remains in the
            // rendered markup.
            cut.Find("button.btn-close").Click();

            Assert.Empty(cut.FindAll("div"));
        }

        [Fact]
        public void AlertLinkAndIconOnlyWhenSet()
        {
            // Each render sets only one of Href and Icon: without Href no anchor appears even
            // though an icon was given, and with Href alone the anchor renders with no icon inside
            // it.
            var noLink = Render<AppCardAlert>(p => p.Add(c => c.Title, "T").Add(c => c.Icon, "bi bi-download"));
            var noIcon = Render<AppCardAlert>(p => p.Add(c => c.Title, "T").Add(c => c.Href, "/download"));

            Assert.Empty(noLink.FindAll("a"));
            Assert.Equal("/download", noIcon.Find("a").GetAttribute("href"));
            Assert.Empty(noIcon.FindAll("a i"));
        }

        /// <summary>
        /// Each case sets exactly one flag; for unchanged no text- class and no icon are expected,
        /// so both lookups below must come back null.
        /// </summary>
        [Theory]
        [InlineData(true, null, null, "text-success", "bi-arrow-up")]
        [InlineData(null, true, null, "text-danger", "bi-arrow-down")]
        [InlineData(null, null, true, null, null)]
        public void StatShowsAmountAsGainLossOrUnchanged(bool? gain, bool? loss, bool? unchanged, string? textClass, string? arrow)
        {
            var cut = Render<AppCardStat>(p => p
                .Add(c => c.Title, "Sales")
                .Add(c => c.SalesFigure, "$24,354")
                .Add(c => c.IsGain, gain)
                .Add(c => c.IsLoss, loss)
                .Add(c => c.IsUnchanged, unchanged)
                .Add(c => c.Amount, "30%"));

            Assert.Equal("Sales", cut.Find("h4.stats-type").TextContent);
            Assert.Equal("$24,354", cut.Find(".stats-figure").TextContent);
            var meta = Assert.Single(cut.FindAll(".stats-meta"));
            Assert.Equal("30%", meta.TextContent.Trim());
            // FirstOrDefault yields null when no class starts with text-, which is what the
            // unchanged case expects.
            Assert.Equal(textClass, meta.ClassList.FirstOrDefault(c => c.StartsWith("text-")));
            // The arrow is taken as the icon's last class; with no icon the null-conditional makes
            // the actual value null.
            Assert.Equal(arrow, meta.QuerySelector("i")?.ClassList.Last());
        }

        [Fact]
        public void StatLeavesOutTitleAndFigureWhenNull()
        {
            // Title and SalesFigure are never set, so the card must leave out their elements
            // rather than render them empty.
            var cut = Render<AppCardStat>(p => p.Add(c => c.IsGain, true).Add(c => c.Amount, "5"));

            Assert.Empty(cut.FindAll("h4"));
            Assert.Empty(cut.FindAll(".stats-figure"));
        }

        [Fact]
        public void BasicShowsIconTitleBodyAndLinkButton()
        {
            var cut = Render<AppCardBasic>(p => p
                .Add(c => c.Icon, "bi bi-file")
                .Add(c => c.Title, "Invoices")
                .Add(c => c.Body, "Your invoices")
                .Add(c => c.ButtonText, "Open")
                .Add(c => c.Href, "/invoices"));

            // Here the given icon classes follow header-icon, whereas the account card test
            // expects them before it.
            Assert.Equal("header-icon bi bi-file", cut.Find("i").ClassName);
            Assert.Equal("Invoices", cut.Find("h4").TextContent);
            Assert.Equal("Your invoices", cut.Find(".intro").TextContent);
            var button = cut.Find(".app-card-footer a");
            Assert.Equal("Open", button.TextContent);
            Assert.Equal("/invoices", button.GetAttribute("href"));
        }

        [Fact]
        public void ChartSelectsFirstOptionAndShowsChart()
        {
            var cut = Render<AppCardChart>(p => p
                .Add(c => c.Title, "Line Chart")
                .Add(c => c.Href, "/charts")
                .Add(c => c.LinkText, "More charts")
                .Add(c => c.ChartOptions, new Dictionary<int, string> { [7] = "This week", [30] = "Last month", [365] = "This year" })
                .AddChildContent("<canvas id=\"chart\"></canvas>"));

            Assert.Equal("Line Chart", cut.Find("h4").TextContent);
            Assert.Equal("More charts", cut.Find(".card-header-action a").TextContent);
            var options = cut.FindAll("option");
            // The expected values follow the order in which the keys were added, and only the
            // first option, value 7, carries the selected attribute.
            Assert.Equal(new[] { "7", "30", "365" }, options.Select(o => o.GetAttribute("value")));
            Assert.Equal(new[] { true, false, false }, options.Select(o => o.HasAttribute("selected")));
            Assert.NotNull(cut.Find(".chart-container canvas#chart"));
        }

        [Fact]
        public void ProgressRendersList()
        {
            // No parameters are passed; the card supplies its own title and four progress items.
            var cut = Render<AppCardProgress>();

            Assert.Equal("Progress", cut.Find("h4").TextContent);
            Assert.Equal(4, cut.FindAll(".item .progress-bar").Count);
        }

        [Fact]
        public void AccountShowsContentAndButtonRaisesOnClick()
        {
            // Counts OnClick invocations; a single click must raise the callback exactly once.
            var clicks = 0;
            var cut = Render<AppCardAccount>(p => p
                .Add(c => c.Title, "Profile")
                .Add(c => c.Icon, "bi bi-person")
                .Add(c => c.ButtonText, "Manage")
                .Add(c => c.OnClick, () => clicks++)
                .AddChildContent("<p>Name</p>"));

            Assert.Equal("Profile", cut.Find("h4").TextContent);
            Assert.Equal("bi bi-person header-icon", cut.Find("i").ClassName);
            Assert.Equal("Name", cut.Find(".app-card-body p").TextContent);
            // Without BodyHeight the body must not get the bodyheight class.
            Assert.DoesNotContain("bodyheight", cut.Find(".app-card-body").ClassName);

            cut.Find("button").Click();

            Assert.Equal(1, clicks);
        }

        [Fact]
        public void AccountBodyHeightSetsMinHeightAndNoFooterWithoutButtonText()
        {
            // A BodyHeight becomes a bodyheight class plus a style block with min-height, and with
            // no ButtonText the footer is left out.
            var cut = Render<AppCardAccount>(p => p.Add(c => c.BodyHeight, "200px"));

            Assert.Contains("bodyheight", cut.Find(".app-card-body").ClassList);
            Assert.Contains("min-height: 200px;", cut.Find("style").TextContent);
            Assert.Empty(cut.FindAll(".app-card-footer"));
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void AccountDisabledCallsDisableElementWithButtonId(bool disabled, int calls)
        {
            // Accepting any arguments lets the DisableElement call go through and be recorded for
            // the checks below.
            JSInterop.SetupVoid("DisableElement", _ => true);

            var cut = Render<AppCardAccount>(p => p.Add(c => c.ButtonText, "Manage").Add(c => c.Disabled, disabled));

            var invocations = JSInterop.Invocations["DisableElement"];
            Assert.Equal(calls, invocations.Count);
            // Every recorded call must pass the rendered button's id as its only argument; with
            // zero calls Assert.All passes without checking anything.
            Assert.All(invocations, i => Assert.Equal(cut.Find("button").Id, i.Arguments.Single()?.ToString()));
        }
    }
}
