namespace ACCESS.MultiLanguage
{
	/// <summary>
	/// Tags for translated text; NONE is the default zero value.
	/// </summary>
	public enum MultiLangTagName
	{
		Game_Settings_Back = -22922942,
		Game_Settings_Close = 370815589,
		Game_Settings_Languages = -1568880528,
		NONE = 0
	}
}
