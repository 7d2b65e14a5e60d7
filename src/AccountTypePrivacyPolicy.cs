/// <summary>
/// Defines three account type values, numbered 0 to 2 in declaration order.
/// </summary>
public enum AccountTypePrivacyPolicy
{
	JallaTec,
	VALMEMEX,
	DORRENOR
}
