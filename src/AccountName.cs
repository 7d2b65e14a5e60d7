/// <summary>
/// Lists four account choices, each a name joined to an Android or iOS suffix.
/// </summary>
public enum AccountName
{
	JallaTecAndroid,
	VALMEMEXAndroid,
	JallaTecIOS,
	RPSIOS
}
