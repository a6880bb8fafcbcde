/*
 * Dismissible alert card whose Title, Message, Href and Icon come from the parent; CloseAlert
 * clears ShowAlert, which starts true and is never set back here.
 */
using Microsoft.AspNetCore.Components;

namespace BlazorApp.Components.BS5Theme.AppCards
{
	public partial class AppCardAlert : ComponentBase
	{
		[Parameter]
		public string Title { get; set; } = default!;

		[Parameter]
		public string Message { get; set; } = default!;

		[Parameter]
		public string Href { get; set; } = default!;

		[Parameter]
		public string Icon { get; set; } = default!;

		private void CloseAlert()
		{
			ShowAlert = false;
		}

		private bool ShowAlert { get; set; } = true;
	}
}
