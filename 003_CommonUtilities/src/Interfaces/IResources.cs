/*
 * Looks up an application resource string by its key through one method.
 */
namespace CommonUtilities.Interfaces
{
    public interface IResources
    {
        string GetAppResource(string resourceKey);
    }
}
