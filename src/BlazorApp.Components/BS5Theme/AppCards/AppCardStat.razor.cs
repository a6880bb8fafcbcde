/*
 * Parameter holder for a stat card with a title, sales figure and amount, plus three nullable
 * flags for gain, loss and unchanged that are set independently of each other.
 */
using Microsoft.AspNetCore.Components;

namespace BlazorApp.Components.BS5Theme.AppCards
{
    public partial class AppCardStat : ComponentBase
    {
        [Parameter]
        public string Title { get; set; } = default!;

        [Parameter]
        public string SalesFigure { get; set; } = default!;

        [Parameter]
        public bool? IsGain { get; set; }

        [Parameter]
        public bool? IsLoss { get; set; }

        [Parameter]
        public bool? IsUnchanged { get; set; }

        [Parameter]
        public string Amount { get; set; } = default!;
    }
}
