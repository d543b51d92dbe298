/*
 * Drives a paged level-select screen. Start seeds and reads the saved current level, picks the
 * page holding it and counts pages from the serialized _max_level. Init_Page sets the arrow
 * buttons for that page, destroys any existing page and builds a new cls_page object. The arrow
 * buttons shift _page through a coroutine that shrinks the old page for half a second before
 * Init_Page rebuilds it.
 */
using UnityEngine;
using System.Collections;

public class cls_select_level_ctrl : MonoBehaviour {

	public int 					_page;
	public int 					_max_level;
	public int 					_current_level;
	public int 					_max_page;
	public GameObject			_go_btn_level;
	public GameObject 			btn_previous;
	public GameObject 			btn_next;
	public Sprite[] 			_Numbers;

	public UnityEngine.UI.Button btnPrevious;
	public UnityEngine.UI.Button btnNext;

	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey(LocalVariable.PREF_CURRENT_LEVEL))
		{
			PlayerPrefs.SetInt(LocalVariable.PREF_CURRENT_LEVEL, 1);
		}
		if(!PlayerPrefs.HasKey(LocalVariable.PREF_MAX_LEVEL))
		{
			// This is written only when the key is missing; _max_level itself stays the serialized
			// value and is never read back from prefs.
			PlayerPrefs.SetInt(LocalVariable.PREF_MAX_LEVEL, _max_level);
		}

		_current_level = PlayerPrefs.GetInt(LocalVariable.PREF_CURRENT_LEVEL);
		// Pages are zero-based: level 15 gives (14)/15 = 0, and level 16 gives 15/15 = 1.
		_page = (_current_level-1)/LocalVariable.SELECT_LEVEL_ONE_PAGE;

		// Rounds up, so 32 levels give 32/15 = 2, plus 1 for the remainder, making 3 pages.
		_max_page = _max_level/LocalVariable.SELECT_LEVEL_ONE_PAGE;
		if(_max_level%LocalVariable.SELECT_LEVEL_ONE_PAGE>0)
		{
			_max_page=_max_page+1;
		}
		Init_Page();
	}
	void Init_Page()
	{
		// The first-page check comes first, so with a single page both arrows end up hidden and
		// disabled.
		if(_page==0)
		{
			btnPrevious.enabled = false;
			btnPrevious.GetComponentInChildren<CanvasRenderer>().SetAlpha(0f);

			btnNext.enabled = _max_page>1;
			btnNext.GetComponentInChildren<CanvasRenderer>().SetAlpha(_max_page>1 ? 1f : 0f);

		}
		else if(_page==_max_page-1)
		{
			btnPrevious.enabled = true;
			btnPrevious.GetComponentInChildren<CanvasRenderer>().SetAlpha(1f);

			btnNext.enabled = false;
			btnNext.GetComponentInChildren<CanvasRenderer>().SetAlpha(0f);
		}
		else
		{
			btnPrevious.enabled = true;
			btnPrevious.GetComponentInChildren<CanvasRenderer>().SetAlpha(1f);

			btnNext.enabled = true;
			btnNext.GetComponentInChildren<CanvasRenderer>().SetAlpha(1f);
		}
		
		//Destroy all if needed
		Destroy_Page();

		GameObject Page = new GameObject();

		Page.name = "Page"+_page;
		cls_page cls_page = Page.AddComponent<cls_page>();
		cls_page._go_btn_level = _go_btn_level;
		cls_page._id = _page;
		// The saved current level is passed as the highest level the page treats as complete.
		cls_page._max_complete = _current_level;
		cls_page._max_level = _max_level;
		iTween.ScaleFrom(Page,Vector3.one, 0.5F);

	}
	void Destroy_Page()
	{
		cls_page[] cls_Pages = FindObjectsOfType<cls_page>();
		foreach(cls_page cls_Page in cls_Pages)
		{
			Destroy(cls_Page.gameObject);
		}
	}

	void Change_page(int value)
	{
		StartCoroutine(change(value));
	}

	IEnumerator change(int value)
	{
		// A move past either end is ignored, so _page stays within 0 to _max_page − 1.
		if(_page+value>=0 && _page+value<_max_page)
		{
			_page = _page + value;
			cls_page[] cls_Pages = FindObjectsOfType<cls_page>();
			foreach(cls_page cls_Page in cls_Pages)
			{
				iTween.ScaleTo(cls_Page.gameObject,Vector3.zero, 0.5F);
			}
			// This wait matches the 0.5-second shrink, so the new page appears after the old one
			// has scaled to zero.
			yield return new WaitForSeconds(0.5f);
			Init_Page();
		}
	}

	public void onClickPrevious(UnityEngine.UI.Button bt)
	{
		PlaySoundClick();
		Change_page(-1);
	}
	public void onClickNext(UnityEngine.UI.Button bt)
	{
		PlaySoundClick();
		Change_page(1);
	}
	public void onClickBack(UnityEngine.UI.Button bt)
	{
		PlaySoundClick();
		// Loads the scene at build index 0.
		Application.LoadLevel(0);
	}
	void PlaySoundClick()
	{
		SoundManager.Instance.PlayOneShot(SoundManager.Instance.audioSourceGamePlay, SoundManager.Instance.btnclick);
	}

}
