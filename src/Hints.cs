/*
 * Acts as a clickable hint button that spends one point stored in PlayerPrefs to show a hint
 * object for a while. Update copies the stored count into a UI text every frame, and pressing and
 * releasing swap the button sprite. On release, the first object flag still at 0 picks which of
 * ten hints ShowAndHide displays, and that coroutine deducts the point. With no points, a shop
 * popup replaces the game objects and menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hints : MonoBehaviour
{
	public GameObject goToShopPop;
	public GameObject ObjFirst;
	public GameObject ObjSecond;
	public GameObject ButonsMenu;

	int size=0;





	public Sprite GreenSprite;
	public Sprite YellowSprite;
	public Text magniScoreTotal;

	public GameObject Hint1;
	public GameObject Hint2;
	public GameObject Hint3;
	public GameObject Hint4;
	public GameObject Hint5;
	public GameObject Hint6;
	public GameObject Hint7;
	public GameObject Hint8;
	public GameObject Hint9;
	public GameObject Hint10;


	float theta_scale = 0.01f;
	float radius = 3.0f;
	float delay = 10.0f;


	protected int magniHintNew;

	void Update()
	{
		magniScoreTotal.text=(PlayerPrefs.GetInt("MagniScoreStored") + "");
	}


	void OnMouseDown()
	{
		this.gameObject.GetComponent<SpriteRenderer>().sprite = YellowSprite;		
	}

	void OnMouseUp()
	{

				this.gameObject.GetComponent<SpriteRenderer>().sprite = GreenSprite;


		// Flags are checked from 1 to 10, and GetInt returns 0 for an unset key. For example, if
		// Object1No and Object2No are nonzero, Hint3 is shown; if all ten are nonzero, nothing
		// starts and no point is spent.
		if (PlayerPrefs.GetInt("MagniScoreStored")>0)
		{
			// WaitForSeconds counts scaled time, so with timeScale at 1 the delay runs out in
			// ordinary seconds.
			Time.timeScale=1;

			if (PlayerPrefs.GetInt("Object1No")==0)
			{
				Debug.Log("Hint is : Object1No");
				StartCoroutine(ShowAndHide(Hint1, delay));
			}
			else if (PlayerPrefs.GetInt("Object2No")==0)
			{
				Debug.Log("Hint is : Object2No");
				StartCoroutine(ShowAndHide(Hint2, delay));
			}
			else if (PlayerPrefs.GetInt("Object3No")==0)
			{
				Debug.Log("Hint is : Object3No");
				StartCoroutine(ShowAndHide(Hint3, delay));
			}
			else if (PlayerPrefs.GetInt("Object4No")==0)
			{
				Debug.Log("Hint is : Object4No");
				StartCoroutine(ShowAndHide(Hint4, delay));
			}
			else if (PlayerPrefs.GetInt("Object5No")==0)
			{
				Debug.Log("Hint is : Object5No");
				StartCoroutine(ShowAndHide(Hint5, delay));
			}
			else if (PlayerPrefs.GetInt("Object6No")==0)
			{
				Debug.Log("Hint is : Object6No");
				StartCoroutine(ShowAndHide(Hint6, delay));
			}
			else if (PlayerPrefs.GetInt("Object7No")==0)
			{
				Debug.Log("Hint is : Object7No");
				StartCoroutine(ShowAndHide(Hint7, delay));
			}
			else if (PlayerPrefs.GetInt("Object8No")==0)
			{
				Debug.Log("Hint is : Object8No");
				StartCoroutine(ShowAndHide(Hint8, delay));
			}
			else if (PlayerPrefs.GetInt("Object9No")==0)
			{
				Debug.Log("Hint is : Object9No");
				StartCoroutine(ShowAndHide(Hint9, delay));
			}
			else if (PlayerPrefs.GetInt("Object10No")==0)
			{
				Debug.Log("Hint is : Object10No");
				StartCoroutine(ShowAndHide(Hint10, delay));
			}


		}
		else if (PlayerPrefs.GetInt("MagniScoreStored")==0)
		{
			goToShopPop.SetActive(true);
			ObjFirst.SetActive(false);
			ObjSecond.SetActive(false);
			ButonsMenu.SetActive(false);
		}
	}
	IEnumerator ShowAndHide(GameObject Hint, float delay)
	{
		// Repeated taps while the hint is visible stop here before the deduction, so each showing
		// costs one point.
		if (Hint.activeSelf)
		{
			yield break;
		}
		magniHintNew = PlayerPrefs.GetInt("MagniScoreStored")-1;
		PlayerPrefs.SetInt("MagniScoreStored", magniHintNew);
		Hint.SetActive(true);
		yield return new WaitForSeconds(delay);
		Hint.SetActive(false);
	}
}
