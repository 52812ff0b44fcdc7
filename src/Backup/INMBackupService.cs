/*
 * Marks or unmarks a named file to be skipped by backup.
 */
namespace QuasaDex.Misc.Core.Backup
{
    public interface INMBackupService
    {
        void SetSkipBackupAttribute(string filename, bool skipBackup);
    }
}
