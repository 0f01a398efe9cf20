/*
 * Settable record of a file's name, path, extension and length in a long.
 */
namespace CommonLibrary.Interfaces
{
	public interface IFileRecodr
	{
		string Name { get; set; }
		string Path { get; set; }
		string Extension { get; set; }
		long Length { get; set; }
	}
}
