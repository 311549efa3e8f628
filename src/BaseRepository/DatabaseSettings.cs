namespace VELMELIA.Data.Database.Repositories.BaseRepository
{
    /// <summary>
    /// Where the repositories keep their data; set the path before creating a repository.
    /// </summary>
    public static class DatabaseSettings
    {
        public static string DatabasePath = "velmelia.db3";
    }
}
