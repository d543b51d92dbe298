// Does Unity's part for the level select screen: builds its scene as the editor would, runs
// frames and hands typed clicks (next, previous, back) to it. Arguments: max level, and a
// current level already stored.
using UnityEngine;
using UnityEngine.UI;

public static class Example {

	public static cls_select_level_ctrl Build(int _max_level)
	{
		GameObject _go_sound = new GameObject();
		SoundManager _sound = _go_sound.AddComponent<SoundManager>();
		_sound.audioSourceGamePlay = _go_sound.AddComponent<AudioSource>();
		_sound.btnclick = new AudioClip();
		_sound.btnclick.name = "btnclick";

		GameObject _go_btn_level = new GameObject();
		_go_btn_level.AddComponent<Button>();

		cls_select_level_ctrl _ctrl = new GameObject().AddComponent<cls_select_level_ctrl>();
		_ctrl._max_level = _max_level;
		_ctrl._go_btn_level = _go_btn_level;
		_ctrl.btnPrevious = NewButton("Previous");
		_ctrl.btnNext = NewButton("Next");
		return _ctrl;
	}

	static Button NewButton(string _name)
	{
		GameObject _go = new GameObject();
		_go.name = _name;
		_go.AddComponent<CanvasRenderer>();
		return _go.AddComponent<Button>();
	}

	// Previous and Next, then the page with its buttons: level, position, locked or not.
	public static string Show(cls_select_level_ctrl _ctrl)
	{
		string _text = "";
		foreach (Button _btn in new Button[] { _ctrl.btnPrevious, _ctrl.btnNext })
			_text += _btn.name + ": " + (_btn.enabled ? "enabled" : "disabled") + ", alpha " + _btn.GetComponent<CanvasRenderer>().GetAlpha() + "\n";
		foreach (cls_page _page in Object.FindObjectsOfType<cls_page>())
		{
			_text += _page.name + ":\n";
			foreach (Transform _btn in _page.transform)
				_text += "  level " + _btn.name + " at (" + _btn.position.x.ToString("0.0") + ", " + _btn.position.y.ToString("0.0") + ")" + (_btn.GetComponent<Button>().enabled ? "" : ", locked") + "\n";
		}
		return _text;
	}

	public static void Main(string[] args)
	{
		if (args.Length > 1) PlayerPrefs.SetInt(LocalVariable.PREF_CURRENT_LEVEL, int.Parse(args[1]));
		cls_select_level_ctrl _ctrl = Build(args.Length > 0 ? int.Parse(args[0]) : 31);
		Application.RunFrame();
		System.Console.Write(Show(_ctrl));
		string _line = "";
		while (_line != "back" && (_line = System.Console.ReadLine()) != null)
		{
			if (_line == "next") _ctrl.onClickNext(_ctrl.btnNext);
			else if (_line == "previous") _ctrl.onClickPrevious(_ctrl.btnPrevious);
			else if (_line == "back") _ctrl.onClickBack(null);
			else continue;
			Application.RunFrame();
			System.Console.Write(_line == "back" ? "loaded scene " + Application.loadedLevel + "\n" : Show(_ctrl));
		}
	}
}
