/*
 * Drives the level select screen, the score digits and two LocalVariable helpers through the
 * engine classes, then checks the text Example.Show prints, the stored PlayerPrefs and the console
 * output. Scene lists and PlayerPrefs are static, so the constructor empties them and redirects
 * the console before each test, and the assembly attribute keeps tests from running at once. Open
 * builds the screen and runs one frame so the Start methods lay out the pages before anything is
 * read.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	StringWriter _out = new StringWriter();

	public GameTests()
	{
		Application.ClearScene();
		PlayerPrefs.DeleteAll();
		// Clicks and ad calls print to the console, so the tests read their effects back from this
		// writer.
		System.Console.SetOut(_out);
	}

	// What the example shows after the first frame of the screen.
	static string[] Open(int _max_level, out cls_select_level_ctrl _ctrl)
	{
		_ctrl = Example.Build(_max_level);
		// Without this frame no Start has run, so no page or level button would exist yet.
		Application.RunFrame();
		return Example.Show(_ctrl).Split('\n');
	}

	[Fact]
	public void Opening_on_first_run_stores_defaults_and_shows_first_page()
	{
		string[] _shown = Open(31, out _);
		Assert.Equal(1, PlayerPrefs.GetInt(LocalVariable.PREF_CURRENT_LEVEL));
		Assert.Equal(31, PlayerPrefs.GetInt(LocalVariable.PREF_MAX_LEVEL));
		Assert.Equal(new[] { "Previous: disabled, alpha 0", "Next: enabled, alpha 1", "Page0:", "  level 1 at (-2.4, 0.8)", "  level 2 at (-1.2, 0.8), locked" }, _shown.Take(5));
		Assert.Equal("  level 6 at (-2.4, -0.4), locked", _shown[8]);
		// Three header lines and 15 level lines put level 15 at index 17; the final empty string
		// comes from splitting after the last newline.
		Assert.Equal(new[] { "  level 15 at (2.4, -1.6), locked", "" }, _shown.Skip(17));
	}

	[Fact]
	public void Opening_keeps_stored_values_and_shows_page_of_current_level()
	{
		PlayerPrefs.SetInt(LocalVariable.PREF_CURRENT_LEVEL, 16);
		PlayerPrefs.SetInt(LocalVariable.PREF_MAX_LEVEL, 40);
		string[] _shown = Open(30, out _);
		// The stored maximum stays 40, yet the page ends at level 30, the maximum passed to Build.
		Assert.Equal(40, PlayerPrefs.GetInt(LocalVariable.PREF_MAX_LEVEL));
		Assert.Equal(new[] { "Previous: enabled, alpha 1", "Next: disabled, alpha 0", "Page1:", "  level 16 at (-2.4, 0.8)", "  level 17 at (-1.2, 0.8), locked" }, _shown.Take(5));
		Assert.Equal(new[] { "  level 30 at (2.4, -1.6), locked", "" }, _shown.Skip(17));
	}

	[Fact]
	public void Next_and_previous_move_one_page_with_a_click_and_ignore_moves_past_the_ends()
	{
		PlayerPrefs.SetInt(LocalVariable.PREF_CURRENT_LEVEL, 16);
		Assert.Equal("Page1:", Open(31, out cls_select_level_ctrl _ctrl)[2]);
		string Click(System.Action<Button> _on_click)
		{
			_on_click(null);
			Application.RunFrame();
			return Example.Show(_ctrl).Replace("\n", "|");
		}
		string _last = "Previous: enabled, alpha 1|Next: disabled, alpha 0|Page2:|  level 31 at (-2.4, 0.8), locked|";
		Assert.Equal(_last, Click(_ctrl.onClickNext));
		// A second Next on the last page leaves the screen unchanged.
		Assert.Equal(_last, Click(_ctrl.onClickNext));
		Assert.StartsWith("Previous: enabled, alpha 1|Next: enabled, alpha 1|Page1:|  level 16", Click(_ctrl.onClickPrevious));
		string _first = Click(_ctrl.onClickPrevious);
		Assert.StartsWith("Previous: disabled, alpha 0|Next: enabled, alpha 1|Page0:|  level 1 ", _first);
		Assert.Equal(_first, Click(_ctrl.onClickPrevious));
		// Five clicks, the two ignored at the ends included, play five click sounds.
		Assert.Equal(5, _out.ToString().Split("PlayOneShot btnclick").Length - 1);
	}

	[Fact]
	public void Back_plays_the_click_and_loads_scene_0()
	{
		Open(31, out cls_select_level_ctrl _ctrl);
		_ctrl.onClickBack(null);
		Assert.Equal(0, Application.loadedLevel);
		// Loading the scene clears it, so no page is left.
		Assert.Empty(Object.FindObjectsOfType<cls_page>());
		Assert.Contains("PlayOneShot btnclick", _out.ToString());
	}

	[Fact]
	public void SetScore_shows_leading_digits_and_clears_unused_slots()
	{
		Sprite[] _numbers = Enumerable.Range(0, 10).Select(i => new Sprite()).ToArray();
		GameObject[] _slots = Enumerable.Range(0, 3).Select(i => new GameObject()).ToArray();
		foreach (GameObject _slot in _slots) _slot.AddComponent<SpriteRenderer>();
		ShowText.SetScore(12345, _slots, _numbers);
		Assert.Equal(new[] { _numbers[1], _numbers[2], _numbers[3] }, _slots.Select(s => s.GetComponent<SpriteRenderer>().sprite));
		ShowText.SetScore(7, _slots, _numbers);
		// A number shorter than the slots fills from the first slot and leaves the rest null.
		Assert.Equal(new[] { _numbers[7], null, null }, _slots.Select(s => s.GetComponent<SpriteRenderer>().sprite));
	}

	[Fact]
	public void RemoveChild_moves_the_object_to_the_scene_root()
	{
		GameObject _parent = new GameObject();
		GameObject _child = new GameObject();
		_child.transform.parent = _parent.transform;
		LocalVariable.RemoveChild(_child);
		Assert.Null(_child.transform.parent);
		Assert.Empty(_parent.transform.Cast<Transform>());
	}

	[Fact]
	public void ShowAdmodFull_asks_the_current_activity_for_a_full_ad()
	{
		LocalVariable.ShowAdmodFull();
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.showFullAdsNormal", _out.ToString());
	}
}
