using UnityEngine;

/// <summary>
/// User interface shop button.
/// </summary>
public partial class UIInterfaceShopButton : MonoBehaviour 
{
	/// <summary>
	/// Buy button Types of the shop.
	/// </summary>
	public enum ShopBuyButtonTypes
	{
		Gold,			// 골드 구입 버튼
		Tank,			// 탱크 구입 버튼
		Item			// 아이템 구입 버튼
	}
	
	/// <summary>
	/// Buy state of the shop.
	/// </summary>
	enum TunnelResultState
	{
		Opening,		// 구입이 가능한 상태
		Lack,			// 금액이 부족하여 구입할 수 없는 상태
		Waiting,		// 구매 터널 응답 대기 상태 
		Succeeded,		// 구입 성공 표시 대기 상태
		Failed,			// 구매 실패 표시 대기 상태
		Exit			// 상점을 나간 상태
	}
	
	public UIInterfaceImageButton back;
	public UIInterfaceImageButton repair;
	public UIInterfaceShopButton.ItemButton[] buyItems;
}
