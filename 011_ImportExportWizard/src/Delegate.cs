/*
 * Declares a delegate type for callbacks that take no arguments and return nothing.
 */
namespace ImportExportWizard
{
    public delegate void CompletedEventHandler();
}
