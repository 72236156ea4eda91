/*
 * Chooses a display template for each list item: anything that is not an AIMessage gets no
 * template, user messages get UserTemplate, and AI messages get AITemplate.
 */
using DroneAssist.Models;
using Xamarin.Forms;

namespace DroneAssist.Templates
{
    public class AIMessageTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AITemplate { get; set; }

        public DataTemplate UserTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var message = item as AIMessage;

            // Returning null here means non-message items get no template from this selector.
            if (message == null)
                return null;

            if (!message.IsAIMessage)
            {
                return UserTemplate;
            }

            return AITemplate;
        }
    }
}
