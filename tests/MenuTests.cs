/*
 * Checks the menu: play hides both buttons, shows the loading label and loads InGame exactly once
 * after a delay, and rate prints the store page link.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PlayHidesTheButtonsShowsLoadingAndLoadsInGameOnce ()
	{
		Do ("scene Menu", "wait 0.1");
		GameObject play = GameObject.Find ("Bt_play"), rate = GameObject.Find ("Bt_like");
		UILabel loading = Find<UILabel> ("Loading");
		Assert.False (loading.enabled);

		// The load comes between 0.38 and 0.42 s after the click, and the buttons stay shown until
		// it does.
		Do ("call UI onClick_play", "wait 0.38");
		Assert.Equal ("Menu", Host.loadedLevelName);
		Assert.True (play.activeSelf);

		Do ("wait 0.04");
		Assert.Equal ("InGame", Host.loadedLevelName);
		Assert.False (play.activeSelf || rate.activeSelf);
		Assert.True (loading.enabled);
		Do ("wait 1");
		Assert.Equal (1, Count ("[scene] InGame"));
	}

	[Fact]
	public void RateOpensTheStorePage ()
	{
		Do ("scene Menu", "call UI onClick_rate");
		Assert.Equal (1, Count ("[url] https://play.google.com/store/apps/details?id=com.zenvolor.piratestreasuer"));
	}
}
