using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, played from the start as a player plays it.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Changes only platform and language and leaves the other options at their defaults; Tap sends
	/// the A or D keys only under WindowsEditor, so a device platform makes it press the window
	/// buttons instead.
	/// </summary>
	static HostOptions On(RuntimePlatform _inputPlatform, SystemLanguage _inputLanguage = SystemLanguage.English)
	{
		return new HostOptions { Platform = _inputPlatform, Language = _inputLanguage };
	}

	[Fact]
	public void FirstRunShowsTheSlidesThenTheTitle()
	{
		// Null options give in-memory PlayerPrefs with nothing saved, so this is a first run: the
		// opening must be waited through and clicked past before the title shows the starting 100
		// coins.
		Play _play = new Play(null, "wait 3", "ClickBtnNext", "wait 6.1");
		Assert.Contains("[Title]", _play.Screen);
		Assert.Contains("sfx_Opening3", _play.Log.ToString());
		Assert.Contains("Label Coin: 100", _play.Screen);
		Assert.Contains("Label Version: v1.0.2", _play.Screen);
		Assert.Contains("ClickBtnPlayUITitle", _play.Screen);
	}

	[Fact]
	public void SavedDataCarriesOverToTheNextRun()
	{
		// GetTempFileName creates an empty file; deleting it leaves a path that does not exist, so
		// PlayerPrefs.Open starts empty instead of deserializing empty text, which JsonSerializer
		// rejects.
		string _file = Path.GetTempFileName();
		File.Delete(_file);
		Play _first = new Play(new HostOptions { PrefsFile = _file }, "ClickBtnGotoGame");
		_first.Round(12);
		// Keeps the exact coin text after the round so the second run can be checked against the
		// value it saved.
		string _coins = _first.Screen.Split("Label Coin: ")[1].Split('\n')[0];

		// No commands are given: with data on file the game opens straight at the title, without
		// the opening sound or the age mark of a first run.
		Play _second = new Play(new HostOptions { PrefsFile = _file });
		Assert.Contains("[Title]", _second.Screen);
		Assert.Contains("Label Version: v1.0.2", _second.Screen);
		Assert.DoesNotContain("Label Age Mark", _second.Screen);
		Assert.DoesNotContain("sfx_Opening1", _second.Log.ToString());
		Assert.Contains("Label Coin: " + _coins, _second.Screen);
		Assert.Equal(12, ZALLELINVarManager.Instance.BestScore);
		File.Delete(_file);
	}

	[Fact]
	public void PlayingARoundScoresLevelsAndEndsOnAWrongTap()
	{
		Play _play = Play.AtTitle();
		// The 3.1-second wait brings the round to WaitingStartGame, where the hand hint must name
		// the front window's type as WindowsManager reports it.
		_play.Do("ClickBtnPlayUITitle", "wait 3.1");
		Assert.Contains("state: WaitingStartGame", _play.Screen);
		Assert.Contains("hand: over " + WindowsManager.Instance.GetCurrentWindowType(), _play.Screen);
		_play.Answer(25);
		Assert.Contains("Label Score: 25", _play.Screen);
		Assert.Contains("Label Level: Lv. 2", _play.Screen);
		Assert.Contains("folders: 1", _play.Screen);
		_play.Do("wait 1");
		// Pins the exact clock text one second after the 25th answer.
		Assert.Contains("time: 516/586", _play.Screen);
		_play.Wrong();
		Assert.Contains("ClickBtnContinueCoin", _play.Screen);
		_play.Do("ClickBtnCloseContinue");
		Assert.Contains("[Result]", _play.Screen);
		Assert.Contains("Label Best: 25", _play.Screen);
		Assert.True(CoinManager.GetCoin() > 100);
		// Declining the continue ends at Result and pays this round's stage coins on top of the
		// starting 100.
		Assert.Equal(100 + CoinManager.Instance.GetStageCoins(), CoinManager.GetCoin());
	}

	[Fact]
	public void TimeOutEndsTheRound()
	{
		Play _play = Play.AtTitle().Prefs("BestScore", 100);
		_play.Do("ClickBtnPlayUITitle");
		_play.Answer(3);
		// Nine seconds without a tap run the clock out; the timeout sound plays, Result opens, and
		// GetDecision still reports the 3 answers.
		_play.Do("wait 9");
		Assert.Contains("sfx_TimeOver", _play.Log.ToString());
		Assert.Contains("[Result]", _play.Screen);
		Assert.Equal(3, UIGameBase.Instance.GetDecision());
	}

	[Fact]
	public void FeverWarnsThenRunsAndEnds()
	{
		// Test mode makes the test console label report the fever checks.
		Play _play = Play.AtTitle(new HostOptions { Test = true });
		_play.Do("ClickBtnPlayUITitle");
		_play.Answer(40);
		Assert.Contains("fever: PreFever", _play.Screen);
		Assert.Contains("Label Mom: You watch / XXX video?", _play.Screen);
		Assert.Contains("Label Test Console: Test: Checking Fever condition!", _play.Screen);
		// 5.5 seconds after the 40th answer the warning has become Fever, and 5 more end it.
		_play.Do("wait 5.5");
		Assert.Contains("fever: Fever", _play.Screen);
		Assert.Contains("Label Fever: FEVER!", _play.Screen);
		_play.Do("wait 5");
		Assert.DoesNotContain("fever:", _play.Screen);
		Assert.Contains("Label Test Console: Test: Finished Fever!", _play.Screen);
	}

	[Fact]
	public void ManyHitsInTheWarningGiveTheLongFever()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnPlayUITitle");
		_play.Answer(40);
		_play.Do("wait 1");
		// Twelve more answers during the warning keep Fever running 10.5 seconds later, longer
		// than in the test above, yet it ends within one more second.
		_play.Answer(12);
		_play.Do("wait 4.5", "wait 6");
		Assert.Contains("fever: Fever", _play.Screen);
		_play.Do("wait 1");
		Assert.DoesNotContain("fever:", _play.Screen);
	}

	[Fact]
	public void AutoMouseClosesWindowsByItself()
	{
		// The M key starts the auto mode; it costs 100 of the 150 coins, leaving 50 plus the stage
		// coins, and after 6 more seconds it has scored 100 by itself and its progress label is
		// gone.
		Play _play = Play.AtTitle().Prefs("BestScore", 200).Prefs("Coin", 150);
		_play.Do("ClickBtnPlayUITitle", "M", "wait 1");
		Assert.Contains("Label Auto Progress:", _play.Screen);
		_play.Do("wait 6");
		Assert.Contains("Label Score: 100", _play.Screen);
		Assert.Equal(50 + CoinManager.Instance.GetStageCoins(), CoinManager.GetCoin());
		Assert.DoesNotContain("Label Auto Progress:", _play.Screen);
	}

	[Fact]
	public void AutoMouseWithoutCoinsAsksForMore()
	{
		// With only 50 coins the auto mode is refused: NeedMoreCoin opens and the round stays
		// waiting to start.
		Play _play = Play.AtTitle().Prefs("BestScore", 200).Prefs("Coin", 50);
		_play.Do("ClickBtnPlayUITitle", "M");
		Assert.Contains("popups: NeedMoreCoin", _play.Screen);
		Assert.Contains("state: WaitingStartGame", _play.Screen);
	}

	[Fact]
	public void ContinueByCoinsGoesOnAfterTheCountdownPopup()
	{
		Play _play = Play.AtTitle().Prefs("Coin", 600);
		_play.Lose(5);
		_play.Do("ClickBtnContinueCoin");
		Assert.Contains("popups: ContinueGame", _play.Screen);
		// From 600 coins, continuing by coins leaves 100 besides the stage coins, so it cost 500.
		Assert.Equal(100, CoinManager.GetCoin() - CoinManager.Instance.GetStageCoins());
		_play.Do("wait 3");
		Assert.Contains("state: Playing", _play.Screen);
		_play.Answer(1);
		// Lose(5) left the score at 5; one more answer gives 6, so the score carries over the
		// continue.
		Assert.Contains("Label Score: 6", _play.Screen);
	}

	[Fact]
	public void ContinueByCoinsIsRefusedWhenShort()
	{
		Play _play = Play.AtTitle();
		_play.Lose(5);
		_play.Do("ClickBtnContinueCoin");
		// The default 100 coins are too few, so the Static popup opens, and 5 seconds later the
		// round closes to Result.
		Assert.Contains("popups: Static", _play.Screen);
		_play.Do("wait 5");
		Assert.Contains("[Result]", _play.Screen);
	}

	[Fact]
	public void ContinueByVideo()
	{
		Play _play = Play.AtTitle();
		_play.Lose(5);
		_play.Do("ClickBtnContinue", "wait 3");
		// The host shows no video, yet the continue still goes on after 3 seconds and counts one
		// ads continue.
		Assert.Contains("no ad shown for VideoContinue", _play.Log.ToString());
		Assert.Contains("state: Playing", _play.Screen);
		Assert.Equal(1, ZALLELINVarManager.Instance.AdsContinueCount);
	}

	[Fact]
	public void FreeContinueIsOfferedAndCostsNothing()
	{
		Play _play = Play.AtTitle().Prefs("AdsContinueCount", 5).Prefs("BestScore", 300);
		_play.Do("ClickBtnPlayUITitle");
		// With AdsContinueCount 5 and BestScore 300 the round announces a free continue, and
		// taking it leaves the 100 coins untouched.
		Assert.Contains("notice: a free continue this round", _play.Screen);
		_play.Answer(5);
		_play.Wrong();
		Assert.Contains("Label Price: Free", _play.Screen);
		_play.Do("ClickBtnContinueCoin", "wait 3");
		Assert.Contains("state: Playing", _play.Screen);
		Assert.Equal(100, CoinManager.GetCoin() - CoinManager.Instance.GetStageCoins());
	}

	[Fact]
	public void ResultShowsDailyBonusAndPaysIt()
	{
		// Today dates the saved sum as today, so the result adds this round's points to it for the
		// daily bonus progress.
		Play _play = Play.AtTitle().Today("TodayScoreSum", 490);
		_play.Round(12);
		Assert.Contains("Label Daily Bonus: NEXT BONUS: 498/500", _play.Screen);
		Assert.Contains("Label Mom: ", _play.Screen);
		_play.Do("wait 1");
		// One second later the bonus becomes claimable; clicking it pays 100 and counts one daily
		// bonus for today.
		Assert.Contains("Label Bonus Coins: 100", _play.Screen);
		int _coins = CoinManager.GetCoin();
		_play.Do("ClickBtnDailyBonus");
		Assert.Equal(_coins + 100, CoinManager.GetCoin());
		Assert.Equal(1, ZALLELINVarManager.Instance.TodayGetDailyBonusCount);
	}

	[Fact]
	public void ResultOffersTheShareRewardOnTodaysBest()
	{
		// One earlier play dated today makes this 3-point round today's best, which offers the
		// +200 share reward; sharing pays it, logs a screenshot share and removes the offer.
		Play _play = Play.AtTitle().Today("TodayPlayCount", 1);
		_play.Round(3);
		Assert.Contains("Label Reward Share: +200", _play.Screen);
		Assert.Contains("Label Mom: Wow! Today / best score! / Get bonus!", _play.Screen);
		int _coins = CoinManager.GetCoin();
		_play.Do("ClickBtnShareUIResult");
		Assert.Equal(_coins + 200, CoinManager.GetCoin());
		Assert.Contains("[Share] share a screenshot of the result (new record)", _play.Log.ToString());
		Assert.DoesNotContain("Label Reward Share", _play.Screen);
	}

	[Fact]
	public void ResultUnlocksAchievementsAndOffersTheSpecialAd()
	{
		// BestScore 160 and 9 past plays make this round unlock ACHV_ID_BEST_150 and offer the
		// special ad, whose reward is 300 coins.
		Play _play = Play.AtTitle().Prefs("BestScore", 160).Prefs("GamePlayCount", 9);
		_play.Round(3);
		_play.Do("wait 1.5");
		Assert.Contains("ACHV_ID_BEST_150", ZALLELINGamePlatform.UnlockedAchvs);
		Assert.Contains("Label Special Ads", _play.Screen);
		_play.Do("ClickBtnSpecialAds");
		Assert.Contains("Label Reward Coins: 300", _play.Screen);
		int _coins = CoinManager.GetCoin();
		_play.Do("ClickBtnGetReward300");
		Assert.Equal(_coins + 300, CoinManager.GetCoin());
	}

	[Fact]
	public void ResultPaysTheThemeBonus()
	{
		Play _play = Play.AtTitle().Prefs("SettingThemeIndex", 6).Prefs("Coin", 0);
		// The theme bonus does not show after every round, so up to 10 rounds are played until
		// "COINS!" appears; a rating popup in between is turned down first, and after the first
		// round each round starts from Result.
		for(int i = 0; i < 10 && !_play.Screen.Contains("COINS!"); i++)
		{
			_play.Do(i == 0 ? "ClickBtnPlayUITitle" : "ClickBtnPlayUIResult");
			if(_play.Screen.Contains("Rating")) _play.Do("ClickBtnNoThanksOnRatingPopup", "ClickBtnPlayUIResult");
			_play.Answer(20);
			_play.Wrong();
			_play.Do("ClickBtnCloseContinue");
		}
		int _stage = CoinManager.Instance.GetStageCoins();
		// The bonus shown is twice the stage coins of the last round, and the theme's mom sprite
		// must be loaded.
		Assert.Contains("Label Mom: " + (_stage * 2) + " COINS!", _play.Screen);
		Assert.NotNull(GameObject.Find("Sprite Theme Mom").GetComponent<UI2DSprite>().sprite2D);
	}

	[Fact]
	public void RatingPromptOnTheFifthRound()
	{
		Play _play = Play.AtTitle().Prefs("GamePlayCount", 4);
		// With 4 past plays the fifth round's result leads to the rating popup when the next round
		// is started; rating opens the rate page, and a second click starts the game.
		_play.Round(3);
		_play.Do("ClickBtnPlayUIResult");
		Assert.Contains("popups: Rating", _play.Screen);
		_play.Do("ClickBtnRateOnRatingPopup");
		Assert.Contains("/rate.php", _play.Log.ToString());
		_play.Do("ClickBtnPlayUIResult");
		Assert.Contains("[Game]", _play.Screen);
	}

	[Fact]
	public void ThemeShopBrowsesBuysAndEquips()
	{
		// BestScore 150 and 100 coins: the next theme costs 300, so NeedMoreCoin opens.
		Play _play = Play.AtTitle().Prefs("BestScore", 150);
		_play.Do("ClickBtnShop");
		Assert.Contains("Label Theme Name: Basic", _play.Screen);
		_play.Do("ClickBtnNextView");
		Assert.Contains("Label Select: 300", _play.Screen);
		_play.Do("ClickBtnSelect");
		Assert.Contains("NeedMoreCoin", _play.Screen);
		_play.Do("ClickBtnClosePopup", "ClickBtnNextView", "ClickBtnNextView");
		// Two views further Night Owl shows no price; selecting it equips index 3, returns to the
		// title and leaves no popup.
		Assert.Contains("Label Theme Name: Night Owl", _play.Screen);
		Assert.Contains("Label Theme Message: Fever lasts longer.", _play.Screen);
		Assert.DoesNotContain("Label Select:", _play.Screen);
		_play.Do("ClickBtnSelect");
		Assert.Equal(3, ZALLELINVarManager.Instance.SettingThemeIndex);
		Assert.Contains("[Title]", _play.Screen);
		Assert.DoesNotContain("popups:", _play.Screen);

		// With 400 coins, two previews back reach Student; buying it for 300 leaves 100 and equips
		// index 1.
		_play.Prefs("Coin", 400).Do("ClickBtnShop", "ClickBtnPreview", "ClickBtnPreview");
		Assert.Contains("Label Theme Name: Student", _play.Screen);
		_play.Do("ClickBtnSelect");
		Assert.Equal(100, CoinManager.GetCoin());
		Assert.Equal(1, ZALLELINVarManager.Instance.SettingThemeIndex);
		_play.Do("ClickBtnPreview", "ClickBtnPreview");
		Assert.Contains("Label Theme Name: Royal", _play.Screen);
		// Two more previews reach Royal, which shows its unlock rule instead of a price.
		Assert.Contains("Label Theme Message: Total score 20000 unlocks it.", _play.Screen);
	}

	[Fact]
	public void SettingsToggleSoundAndVibration()
	{
		Play _play = Play.AtTitle();
		// Muting stops the title music and turning vibration off stores Vib 0; reopening settings
		// must show the sound toggle still off.
		_play.Do("ClickBtnSettingTitle", "ClickToggleVolume");
		Assert.Contains("[Audio] stop bgm_title", _play.Log.ToString());
		Assert.False(SoundManager.Instance.IsSound);
		_play.Do("ClickToggleVib");
		Assert.Equal(0, ZALLELINVarManager.Instance.Vib);
		_play.Do("ClickBtnClosePopup", "ClickBtnSettingTitle");
		Assert.False(GameObject.Find("Toggle Sound").GetComponent<UIToggle>().value);
		_play.Do("ClickToggleVolume", "ClickToggleVib");
		Assert.True(SoundManager.Instance.IsSound);
		// The log is cut at the first Handheld line, so the last line before it must be the
		// looping title music; sound is back on before the first vibration is logged.
		Assert.EndsWith("[Audio] play bgm_title (loop)", _play.Log.ToString().Split("[Handheld]")[0].Trim());
		Assert.Contains("[Handheld] Vibrate", _play.Log.ToString());
	}

	[Fact]
	public void StoreVariantsHideRemoveAdsAndRestore()
	{
		// The Naver store in Korean hides remove-ads and restore, shows the 12+ age mark and rates
		// through the Naver page.
		Play _play = Play.AtTitle(new HostOptions { Store = AndroidType.Naver, Language = SystemLanguage.Korean });
		Assert.DoesNotContain("ClickBtnRemoveAds", _play.Screen);
		Assert.Contains("Label Age Mark: 12+", _play.Screen);
		_play.Do("ClickBtnSettingTitle");
		Assert.DoesNotContain("ClickBtnRestoreIAP", _play.Screen);
		_play.Do("ClickBtnRateOnSetting");
		Assert.Contains("/rateNaver.php", _play.Log.ToString());
	}

	[Fact]
	public void PauseStopsTheClockUntilResumed()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnPlayUITitle");
		_play.Answer(2);
		// Escape during play pauses the game; through the 2-second wait the clock text stays at
		// its full value.
		_play.Do("Escape", "wait 2");
		Assert.Contains("popups: SettingGame", _play.Screen);
		Assert.Contains("state: Pause", _play.Screen);
		Assert.Contains("time: 586/586", _play.Screen);
		_play.Do("ClickBtnClosePause", "wait 1");
		Assert.Contains("state: Playing", _play.Screen);
		// After closing the pause, one second of play moves the clock off its full value.
		Assert.DoesNotContain("time: 586/586", _play.Screen);
	}

	[Fact]
	public void BackKeyOnEachScreenAndTheQuitPopup()
	{
		Play _play = Play.AtTitle();
		// The first Escape opens Quit and the second closes it.
		_play.Do("Escape");
		Assert.Contains("popups: Quit", _play.Screen);
		_play.Do("Escape");
		Assert.DoesNotContain("popups:", _play.Screen);
		_play.Lose(3);
		// After a loss, Escape on the continue offer goes to Result, the next Escape to the title,
		// and confirming Quit sets IsQuit.
		_play.Do("Escape");
		Assert.Contains("[Result]", _play.Screen);
		_play.Do("Escape");
		Assert.Contains("[Title]", _play.Screen);
		_play.Do("Escape", "ClickBtnYesOnQuit");
		Assert.True(_play.Player.IsQuit);
	}

	[Fact]
	public void FreeCoinsByVideo()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnFreeCoin");
		Assert.Contains("popups: GetAdsCoins", _play.Screen);
		_play.Do("ClickBtnGetReward");
		// The video reward raises the starting 100 coins to 300 and counts one ad for today.
		Assert.Contains("Label Coin: 300", _play.Screen);
		Assert.Equal(1, ZALLELINVarManager.Instance.TodayAdsCount);
	}

	[Fact]
	public void RemoveAdsStaysUnpaidUntilRestoredPaid()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnRemoveAds", "ClickBtnSettingTitle", "ClickBtnRestoreIAP", "ClickBtnClosePopup", "ClickBtnPlayUITitle");
		// Purchase and restore both stay unpaid, so ads stay on.
		Assert.Contains("[Billing] purchase: not paid", _play.Log.ToString());
		Assert.Contains("[Billing] restore: not paid", _play.Log.ToString());
		// Three quick losses, with a new round started from Result after the first two, bring the
		// interstitial, which the host cannot show.
		for(int i = 0; i < 3; i++)
		{
			_play.Wrong();
			_play.Do("wait 1", i < 2 ? "ClickBtnPlayUIResult" : "Escape");
		}
		Assert.Contains("no ad shown for Interstitial", _play.Log.ToString());

		BrivaNixBill.Instance.SetPaidForTest();
		_play.Do("ClickBtnSettingTitle", "ClickBtnRestoreIAP");
		Assert.True(ZALLELINAdsManager.Instance.IsRemoveAds);
	}

	[Fact]
	public void ShareLeaderboardAchievementsAndLinks()
	{
		Play _play = Play.AtTitle();
		// Each button only logs what it would open; there is no event button.
		_play.Do("ClickBtnShareTitle", "ClickBtnLeaderboard", "ClickBtnAchv", "ClickBtnTwitter");
		string _log = _play.Log.ToString();
		Assert.Contains("[Share] share the game", _log);
		Assert.Contains("[PlayService] leaderboard screen", _log);
		Assert.Contains("[PlayService] achievements screen", _log);
		Assert.Contains("[OpenURL] https://twitter.com/example_game", _log);
		Assert.DoesNotContain("ClickBtnEvent", _play.Screen);
	}

	[Fact]
	public void VideoRecordingOfARound()
	{
		// On Android Tap presses the window buttons instead of keys; recording is started from the
		// game screen and is checked while the round runs.
		Play _play = Play.AtTitle(On(RuntimePlatform.Android));
		_play.Do("ClickBtnRecordForTitle", "ClickBtnPlayUITitle", "ClickBtnRecord");
		Assert.True(ZALLELINEveryplay.Instance.IsRecording);
		_play.Answer(3);
		_play.Wrong();
		_play.Do("ClickBtnCloseContinue", "ClickBtnVideoShare");
		string _log = _play.Log.ToString();
		Assert.Contains("[Recording] show the video library", _log);
		// Leaving the round stops the recording and keeps the video, which the result screen then
		// shares.
		Assert.Contains("[Recording] stop, video kept", _log);
		Assert.Contains("[Recording] share the last video", _log);
	}

	[Fact]
	public void GameDuckOnAndroidInKorean()
	{
		Play _play = Play.AtTitle(On(RuntimePlatform.Android, SystemLanguage.Korean));
		// On Android in Korean the record button shows the Gameduck sprite and opens its store
		// page instead of recording.
		Assert.Equal("Ui_Title_Gameduck", GameObject.Find("Btn Record").GetComponent<UIButton>().normalSprite);
		_play.Do("ClickBtnRecordForTitle");
		Assert.Contains("[OpenURL] https://play.google.com/store/apps/details?id=com.rsupport.gameduck", _play.Log.ToString());
	}

	[Fact]
	public void RoundLogIsWrittenWhenTheNextRoundStarts()
	{
		Play _play = Play.AtTitle();
		_play.Round(4);
		_play.Do("ClickBtnPlayUIResult");
		// The round's log line appears only once the next round starts; the pattern allows either
		// digit first and any number in the sixth field.
		Assert.Matches(@"\[Log\] [12],,4,4,0,\d+,False,0", _play.Log.ToString());
	}

	[Fact]
	public void KoreanLabels()
	{
		Play _play = Play.AtTitle(On(RuntimePlatform.WindowsEditor, SystemLanguage.Korean));
		// Korean text is checked on the title, the game guide and the result; the mom line must
		// not be the English today-best text.
		Assert.Contains("Label Mom: 아들아~ / 쉬엄쉬엄 하렴", _play.Screen);
		_play.Do("ClickBtnPlayUITitle");
		Assert.Contains("Label Guide: 맨 앞 창을 닫거나 내려!", _play.Screen);
		_play.Answer(3);
		_play.Wrong();
		_play.Do("ClickBtnCloseContinue");
		Assert.Contains("Label Score Title: 점수", _play.Screen);
		Assert.Contains("Label Mom: ", _play.Screen);
		Assert.DoesNotContain("Label Mom: Wow", _play.Screen);
	}
}
