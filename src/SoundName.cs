/// <summary>
/// Eighteen sound names, valued 0 to 17 in declaration order.
/// </summary>
public enum SoundName
{
	logo,
	gameplay,
	mainmenu,
	selection,
	cart,
	click1,
	click2,
	click3,
	counter,
	dragdrop,
	ty,
	walking,
	welcometostore,
	shoppingmall,
	particles1,
	particles2,
	particles3,
	wrong
}
