namespace RALTANOR.Elrevex.TopazMigration.Model
{
    /// <summary>
    /// The two folders a migration run works on; setting either notifies the registered view.
    /// </summary>
    interface ITopazMigrationModel
    {
        string backupFolder { get; set; }
        string outputFolder { get; set; }
    }
}
