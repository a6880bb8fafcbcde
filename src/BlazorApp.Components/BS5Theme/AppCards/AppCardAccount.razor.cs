/*
 * Card with a title, icon, button text and child content that raises OnClick. A non-blank
 * BodyHeight sets a "bodyheight" marker at initialization, and a Disabled card calls the
 * DisableElement script with its Guid after the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;

namespace BlazorApp.Components.BS5Theme.AppCards
{
    public partial class AppCardAccount : ComponentBase
    {
        /// <summary>
        /// Created for each instance, so every card passes its own identifier to DisableElement.
        /// </summary>
        private Guid? _guid = Guid.NewGuid();
        private string _bodyheight = string.Empty;

        [Parameter]
        public RenderFragment ChildContent { get; set; } = default!;

        [Parameter]
        public string Title { get; set; } = default!;

        [Parameter]
        public string Icon { get; set; } = default!;

        [Parameter]
        public string ButtonText { get; set; } = default!;

		[Parameter]
		public string BodyHeight { get; set; } = string.Empty;

		[Parameter]
		public bool Disabled { get; set; }

		[Parameter]
		public EventCallback OnClick { get; set; }

		protected override void OnInitialized()
		{
            // Checked only at initialization, so a BodyHeight set or changed later leaves
            // _bodyheight unchanged; whitespace-only counts as blank.
            if (!string.IsNullOrWhiteSpace(BodyHeight))
			{
                _bodyheight = "bodyheight";
			}
		}

		protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Runs on the first render only, when the rendered elements exist for the script to
            // reach.
            if (firstRender && Disabled)
            {
                await JSRuntime.InvokeVoidAsync("DisableElement", _guid);
                StateHasChanged();
            }
        }

		[Inject]
		private IJSRuntime JSRuntime { get; set; } = default!;
	}
}
