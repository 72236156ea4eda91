/*
 * Holds one chat message's text, whether it came from the AI side, and a busy flag, with each
 * value stored through the base model's SetProperty.
 */
namespace DroneAssist.Models
{
    public class AIMessage : BaseModel
    {
        private bool isAIMessage;

        private bool isBusy;

        private string message = string.Empty;

        /// <summary>
        /// Assigns through the properties rather than the fields, so each initial value also goes
        /// through SetProperty.
        /// </summary>
        public AIMessage(string message, bool isAIMessage, bool isBusy)
        {
            Message = message;
            IsAIMessage = isAIMessage;
            IsBusy = isBusy;
        }

        public bool IsAIMessage
        {
            get => isAIMessage;
            set => SetProperty(ref isAIMessage, value);
        }

        public string Message
        {
            get => message;
            set => SetProperty(ref message, value);
        }

        public bool IsBusy
        {
            get => isBusy;
            set => SetProperty(ref isBusy, value);
        }
    }
}
