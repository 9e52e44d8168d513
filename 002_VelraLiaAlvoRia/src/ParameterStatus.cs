namespace VelraLia.AlvoRia
{
    /// <summary>
    /// Status of the value shown in a ParameterField
    /// </summary>
    public class ParameterStatus
    {
        public enum StatusType
        {
            NotInitilized,
            Valid,
            Error
        }
    }

    /// <summary>
    /// Status of the value shown in a ParameterEditField
    /// </summary>
    public class EditFieldStatus
    {
        public enum StatusType
        {
            NotInitilized
        }
    }
}
