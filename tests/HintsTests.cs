/*
 * Checks Hints on the stub engine: each test seeds MagniScoreStored, builds Hints with
 * Program.Load and drives it with SendMessage and Time.Frame. PlayerPrefs and Time are static, so
 * keys, time and waiting routines from one test carry into the next.
 */
using UnityEngine;
using Xunit;

public class HintsTests
{
	static Hints Load(int stored)
	{
		PlayerPrefs.SetInt("MagniScoreStored", stored);
		return Program.Load();
	}

	[Fact]
	public void CounterShowsStoredCountEachFrame()
	{
		Hints hints = Load(3);
		hints.gameObject.SendMessage("Update");
		Assert.Equal("3", hints.magniScoreTotal.text);
		PlayerPrefs.SetInt("MagniScoreStored", 7);
		hints.gameObject.SendMessage("Update");
		Assert.Equal("7", hints.magniScoreTotal.text);
	}

	[Fact]
	public void PressTurnsYellowAndReleaseGreen()
	{
		Hints hints = Load(0);
		SpriteRenderer renderer = hints.gameObject.GetComponent<SpriteRenderer>();
		hints.gameObject.SendMessage("OnMouseDown");
		Assert.Same(hints.YellowSprite, renderer.sprite);
		hints.gameObject.SendMessage("OnMouseUp");
		Assert.Same(hints.GreenSprite, renderer.sprite);
	}

	[Fact]
	public void ReleaseShowsHintOfLowestObjectNotFoundForTenSeconds()
	{
		Hints hints = Load(2);
		PlayerPrefs.SetInt("Object1No", 1);
		PlayerPrefs.SetInt("Object2No", 0);
		// Release is expected to put timeScale back to 1; at 0, Time.Frame would add no time.
		Time.timeScale = 0;
		hints.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(1, Time.timeScale);
		Assert.False(hints.Hint1.activeSelf || hints.Hint3.activeSelf);
		Time.Frame(9.9f);
		Assert.True(hints.Hint2.activeSelf);
		hints.gameObject.SendMessage("OnMouseUp");
		// Two releases take the count from 2 to 1, so exactly one of them lowers it.
		Assert.Equal(1, PlayerPrefs.GetInt("MagniScoreStored"));
		// 9.9 + 0.2 = 10.1 s, by which point the hint must be hidden.
		Time.Frame(0.2f);
		Assert.False(hints.Hint2.activeSelf);
	}

	[Fact]
	public void ReleaseWithNoHintsOpensShop()
	{
		Hints hints = Load(0);
		hints.gameObject.SendMessage("OnMouseUp");
		Assert.True(hints.goToShopPop.activeSelf);
		Assert.False(hints.ObjFirst.activeSelf || hints.ObjSecond.activeSelf || hints.ButonsMenu.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("MagniScoreStored"));
	}
}
