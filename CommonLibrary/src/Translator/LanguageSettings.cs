/*
 * Settings object storing the interface language, with "en" exposed as the default language
 * constant.
 */
using CommonLibrary.BaseClasses;

using System.ComponentModel;

namespace CommonLibrary.Translator
{
	public class LanguageSettings : BaseSettings<LanguageSettings>
	{
		public const string defaultLanguage = "en";

		[DefaultValue("")]
		public string InterfaceLanguage { get; set; }

		public LanguageSettings() : base("") { }
	}
}
