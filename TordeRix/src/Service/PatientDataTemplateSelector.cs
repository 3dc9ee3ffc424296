/*
 * Picks the list-item template for each patient: the delete template when the patient belongs to
 * the logged-in user, otherwise the add template.
 */
using Xamarin.Forms;
using TordeRix.Global;
using TordeRix.Views;
using TordeRix.Models;

namespace TordeRix.Service
{
    class PatientDataTemplateSelector:DataTemplateSelector
    {
        public DataTemplate DeletePatientTemplate { get; set; }
        public DataTemplate AddPatientTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The item is cast to Patient, so any other item type throws InvalidCastException.
            if (((Patient)item).UserId == Constant.LoginModel.userId)
            {
                return DeletePatientTemplate;
            }
            else
            {
                return AddPatientTemplate;
            }
        }
    }
}
