namespace BaseChurchApp.Database
{
    /// <summary>
    /// Given by each phone platform: where the app keeps its local files.
    /// </summary>
    public interface IFileHelper
    {
        string GetLocalFilePath(string filename);
    }
}
