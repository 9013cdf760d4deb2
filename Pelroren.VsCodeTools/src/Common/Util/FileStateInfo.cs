namespace Pelroren.Generator.Common.Util
{
    public enum FileStateConstants
    {
        Added,
        AlreadyInProject
    }

    /// <summary>
    /// Which file EnvDTEHelper handled, and what it did with it.
    /// </summary>
    public class FileStateInfo
    {
        public FileStateInfo(string fileName, FileStateConstants fileState)
        {
            FileName = fileName;
            FileState = fileState;
        }

        public string FileName { get; private set; }
        public FileStateConstants FileState { get; private set; }
    }
}
