namespace RALTANOR.Elrevex.TopazMigration.Controller
{
    /// <summary>
    /// What the view asks of the controller: the two folders, and start and cancel of a run.
    /// </summary>
    interface ITopazMigrationController
    {
        void SetBackupFolder(string path);
        void SetOutputFolder(string path);
        void StartExtractionProcess();
        void CancelExtractionProcess();
    }
}
