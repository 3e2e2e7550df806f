namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Server error codes (ErrorMessage.Code) that the screens tell apart by name.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>The patient is already on the doctor's list.</summary>
        PatientExitst = 3034
    }
}
