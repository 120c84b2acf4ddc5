/*
 * Holds one quest cell's cost label, sprites and star objects, all set in the Inspector.
 */
using UnityEngine;


public class pQuestCellReferences : MonoBehaviour{

	public UILabel costLabel;
	public UISprite prizeImage;
	public UISprite chipImage;
	public UISprite greenTick;
	public UISprite goldBarImage;
	public UISprite coinImage;
	public GameObject[] StarObjects;
	public UISprite buckImage;
	public UISprite Diamondimage;
	public UISprite SpecialImage;
	public UISprite CompeltedImage;
	
	/// <summary>
	/// There are eight sprite arrays, star1 to star8, and each has its own length.
	/// </summary>
	public UISprite[] star1;
	public UISprite[] star2;
	public UISprite[] star3;
	public UISprite[] star4;
	public UISprite[] star5;
	public UISprite[] star6;
	public UISprite[] star7;
	public UISprite[] star8;

	public UILabel cell_Descripton;

}
