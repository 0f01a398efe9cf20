/*
 * Contract for a settings control with an index that can save and load its values.
 */
namespace CommonLibrary.Components.Settings
{
	public interface IBaseSettingsControl
	{
		int Index { get; set; }

		void Save();
		void Load();
	}
}
