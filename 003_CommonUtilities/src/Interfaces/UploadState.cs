/*
 * Marks an upload call as beginning, continuing or finishing a file write; values start at 1.
 */
namespace CommonUtilities.Interfaces
{
    public enum UploadState
    {
        BeginFileWrite = 1,
        ContinueFileWrite,
        FinishFileWrite
    }
}
