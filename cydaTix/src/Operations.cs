namespace cydaTix
{
    /// <summary>
    /// With IncrementalProgress each progress update is one step of OperationCount; otherwise an
    /// update carries a percentage.
    /// </summary>
    public class OperationsInitiatedArgs
    {
        public bool ClearOutputWindow;
        public bool IncrementalProgress;
        public int OperationCount;
    }

    public class OperationsCompletedArgs
    {
        public string ResultMessage;
        public OperationMessageType ResultType;
        public TriggerReboot TriggerReboot = TriggerReboot.None;

        public OperationsCompletedArgs(string resultMessage, OperationMessageType resultType)
        {
            ResultMessage = resultMessage;
            ResultType = resultType;
        }
    }

    /// <summary>
    /// A message with a PopupHeader is one the user must acknowledge.
    /// </summary>
    public class OperationMessage
    {
        public string Message;
        public string PopupHeader;
        public OperationMessageType MessageType;
    }

    public enum OperationMessageType
    {
        Neutral,
        Success,
        Warning,
        NotSuccessful,
        Error
    }

    public enum TriggerReboot
    {
        None,
        OnUserConfirmation,
        Immediate
    }
}
