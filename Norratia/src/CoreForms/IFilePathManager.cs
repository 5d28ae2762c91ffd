/*
 * Declares a contract for getting a complete file path, file name and folder path.
 */
namespace CoreForms
{
    public interface IFilePathManager
    {
		string GetFilePathComplete();
		string GetFileName();
		string GetPathFolder();
    }
}
