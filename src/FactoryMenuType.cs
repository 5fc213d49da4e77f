/// <summary>
/// Factory menu type.
/// </summary>
public enum FactoryMenuType
{
	F_MENU_TANK,
	F_MENU_CREW,
	F_MENU_ACHIEVE,
	F_MENU_LAB,
	F_MENU_SOCIAL
}
