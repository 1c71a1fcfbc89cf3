namespace RALTANOR.Elrevex.TopazMigration.View
{
    /// <summary>
    /// Called by the model when a folder changes and by the controller while a run reports
    /// progress and when it ends.
    /// </summary>
    interface ITopazMigrationView
    {
        void UpdateView();
        void ShowLog(string log);
        void SetProgress(int progress);
        void extractionProcessCompleteCallback();
    }
}
