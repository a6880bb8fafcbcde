/*
 * Parameter holder for a chart card with a title, a link built from Href and LinkText, a Chart
 * string, child content, and ChartOptions as strings keyed by int.
 */
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;

namespace BlazorApp.Components.BS5Theme.AppCards
{
	public partial class AppCardChart
	{
		[Parameter]
		public string Title { get; set; } = default!;

		[Parameter]
		public string Href { get; set; } = default!;

		[Parameter]
		public string LinkText { get; set; } = default!;

		[Parameter]
		public Dictionary<int, string> ChartOptions { get; set; } = default!;

        [Parameter]
        public string Chart { get; set; } = default!;

        [Parameter]
        public RenderFragment ChildContent { get; set; } = default!;
	}
}
