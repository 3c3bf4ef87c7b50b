/*
 * Loads CV data for key "en" and index 0 from the injected service at initialization, wraps it in
 * an edit context, and saves the same model back under those keys on submit.
 */
using Cv.DataServices.Models;
using Cv.DataServices;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;

namespace CvWasm.Pages
{
    [Route("/edit")]
    [Layout(typeof(CvWasm.Layout.EditLayout))]
    public partial class Edit
    {
        protected override async Task OnInitializedAsync()
        {
            _formModel = await CvDataService.GetCvDataAsync("en", 0);

            // If the service returns null, the edit context also stays null.
            if(_formModel != null)
            {
                _editContext = new EditContext(_formModel);
            }
        }

        private async Task HandleSubmit()
        {
            await CvDataService.SaveCvDataAsync("en", 0, _formModel);
        }

        private CvData _formModel;
        private EditContext _editContext;

        [Inject]
        private ICvDataService CvDataService { get; set; }
    }
}
