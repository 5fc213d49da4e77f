/*
 * Collects registration input from three UIInput submit callbacks. The ID has its spaces removed,
 * and the first password is stored as entered. The second entry sets NewPassword only when it
 * matches the first; otherwise it shows a retry message and clears both password fields.
 * ClearValue resets the stored strings.
 */
using UnityEngine;

/// <summary>
/// User interface register new member.
/// </summary>
public class UIInterfaceRegisterNewMember : MonoBehaviour 
{
	public string ID { get; private set; }
	public string Password { get; private set; }
	public string NewPassword { get; private set; }
	
	public UIInput id;
	public UIInput password01;
	public UIInput password02;
	public UIButton btnCreate;
	
	// Minimum size of idpw
	private const int VALID_LENGTH = 8;
	
	/// <summary>
	/// Returns false when the length is below VALID_LENGTH. In that case it also opens and
	/// immediately closes the message box, unless the box is already active.
	/// </summary>
	private bool CheckValidLength (int length)
	{
		if (length < VALID_LENGTH)
		{
			if (!CharacterMessageBox.IsActive())
			{
				CharacterMessageBox.instance.Active("");
				CharacterMessageBox.instance.Inactive();
			}
			return false;
		}
		
		return true;
	}
	
	public void OnSubmitID()
	{
		// Returns early unless the input that submitted is the ID field. The same check guards the
		// other two handlers.
		if (UIInput.current != id)
		{
			return;
		}

		//공백제거
		this.ID = UIInput.current.value.Replace(" ", string.Empty);
	}

	public void OnSubmitPassword01()
	{
		if (UIInput.current != password01)
		{
			return;
		}

		Password = UIInput.current.value;
	}
	
	public void OnSubmitPassword02()
	{
		if (UIInput.current != password02)
		{
			return;
		}
		
		// Compare password
		if (UIInput.current.value == Password)
		{
			// Set only on a match. Password comes from OnSubmitPassword01, so if that has not run
			// yet the comparison fails.
			NewPassword = UIInput.current.value;
		}
		else 	if (!CharacterMessageBox.IsActive())
		{
			// If a message box is already open, a mismatch changes nothing: the fields are not
			// cleared and NewPassword keeps its old value.
			CharacterMessageBox.instance.Active(StringTable.instance.GetString("msgRetryInput"));
			
			password01.value = string.Empty;
			password02.value = string.Empty;
		}
	}
	
	public void ClearValue()
	{
		// Clears only the stored strings. The UIInput fields keep their text.
		this.ID = string.Empty;
		this.Password = string.Empty;
		this.NewPassword = string.Empty;
	}
}
