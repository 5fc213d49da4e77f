/*
 * Set fills one ranking row: a rank or score of 0 shows as blank, and the name is written as
 * given. The picture is activated and given the sprite only when both the picture and spriteName
 * are non-null.
 */
using UnityEngine;

public class UIInterfaceFactoryMyRanking : MonoBehaviour {

	public UILabel rank;
	public new UILabel name;
	public UILabel score;
	public UISprite picture;

	public void Set(int rank, string name, int score, string spriteName)
	{
		if (rank != 0)
			this.rank.text = rank.ToString();
		else
			this.rank.text = string.Empty;

		if (score != 0)
			this.score.text = score.ToString();
		else
			this.score.text = string.Empty;

		this.name.text = name;
		// With a null spriteName the picture keeps its current sprite and visibility.
		if (picture != null && spriteName != null)
		{
			if (!NGUITools.GetActive(picture))
			{
				NGUITools.SetActive(picture.gameObject, true);
			}
			picture.spriteName = spriteName;
		}
	}
}
