/*
 * Parameter holder for a simple card with an icon, title and body text, plus a button whose text
 * and Href link come from the parent; it has no logic.
 */
namespace BlazorApp.Components.BS5Theme.AppCards
{
    using Microsoft.AspNetCore.Components;

    public partial class AppCardBasic
    {
        [Parameter]
        public string Icon { get; set; } = default!;

        [Parameter]
        public string Title { get; set; } = default!;

        [Parameter]
        public string Body { get; set; } = default!;

        [Parameter]
        public string ButtonText { get; set; } = default!;

        [Parameter]
        public string Href { get; set; } = default!;
    }
}
