namespace CommonUtilities.Interfaces
{
    public enum FileTypes
    {
        /// <summary>
        /// Zero means no file type; MAX_FILE_TYPE only bounds the range.
        /// </summary>
        NO_FILE_TYPE = 0,
        BACKUP_FILE_TYPE,
        FIRMWARE_UPDATE_FILE_TYPE,
        LOCALE_FILE_TYPE,
        IPSDCFW_UPDATE_FILE_TYPE,
        /// <summary>
        /// Plugin file type (zip of one plugin and its dependencies)
        /// </summary>
        PLUGIN_FILE_TYPE,
        /// <summary>
        /// Inserting before MAX_FILE_TYPE shifts it, so any range check using it moves too.
        /// </summary>
        SIGNED_FILE_TYPE,
        MAX_FILE_TYPE
    }
}
