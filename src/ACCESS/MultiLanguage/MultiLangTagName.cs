namespace ACCESS.MultiLanguage
{
	/// <summary>
	/// Tags for translated text; NONE is the default zero value. Unity stores enum fields by their
	/// numeric value, so reordering or inserting members changes which text an existing entry maps to.
	/// </summary>
	public enum MultiLangTagName
	{
		Game_Settings_Back = -22922942,
		Game_Settings_Close = 370815589,
		Game_Settings_Languages = -1568880528,
		NONE = 0,
		EN_HELP = 1,
		EN_HELP_SUB = 2,
		EN_NEXT = 3,
		INTRO = 4,
		EN_INTRO_SUB = 5,
		EN_VERIFY = 6,
		EN_APPLICATION_LOGO = 7
	}
}
