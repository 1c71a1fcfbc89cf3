namespace InstallationWizard.Interfaces
{
    /// <summary>
    /// Firmware and model information of a secure panel (SP14, SP16).
    /// </summary>
    public interface ISP14
    {
        string ApplicationRevision { get; set; }

        string KernelRevision { get; set; }

        string Model { get; set; }
    }
}
