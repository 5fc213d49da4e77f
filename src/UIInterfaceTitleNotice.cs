using UnityEngine;

/// <summary>
/// User interface title notice.
/// </summary>
public class UIInterfaceTitleNotice : MonoBehaviour 
{
	public UILabel noticeIndex;
	public UIWidget noticeLeftPageBtn;
	public UIWidget noticeRightPageBtn;
	public UITextList noticeTextList;
}
