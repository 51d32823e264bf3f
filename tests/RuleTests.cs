/*
 * Tests the game's rules against its own managers in a running scene. Each test starts from
 * Play.AtTitle(), may seed stored values with Prefs, drives play with Do and Answer, and then
 * checks the managers' state. The checked numbers are spelled out below.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on, called on the game's own objects in a running game scene.
/// </summary>
public class RuleTests
{
	[Fact]
	public void DataTablesLoadAndMapRandomPatterns()
	{
		Play.AtTitle();
		// The loaded tables hold 24 stages and 8 themes.
		Assert.Equal(24, DataManager.Instance._stageCount);
		Assert.Equal(8, DataManager.Instance._themeCount);

		StageData _stage;
		// Stage 3 uses pattern type S, so its random index falls in 0..3. Stage 5 uses type B,
		// with index 0..2.
		Assert.True(DataManager.Instance._stageDataList.GetStageData(3, out _stage));
		Assert.Equal(PatternType2.S, _stage._patternType);
		Assert.InRange(_stage._patternIndex, 0, 3);
		Assert.True(DataManager.Instance._stageDataList.GetStageData(5, out _stage));
		Assert.Equal(PatternType2.B, _stage._patternType);
		Assert.InRange(_stage._patternIndex, 0, 2);
		// Stage 99 is past the 24 loaded stages, so the lookup returns false.
		Assert.False(DataManager.Instance._stageDataList.GetStageData(99, out _stage));

		ThemeData _theme;
		Assert.True(DataManager.Instance._themeDataList.GetData(3, out _theme));
		Assert.Equal(UnlockCondition.BEST_SCORE, _theme._unlockCondition);
		Assert.Equal(150, _theme._unlockScore);
		// The first field "x" is not a number, so Parse throws instead of returning a partial
		// stage.
		Assert.Throws<FormatException>(() => new StageDataList("unused").Parse(new[] { "x", "S", "0" }));
	}

	[Fact]
	public void WindowsFollowTheStagePatterns()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnPlayUITitle");
		string _types = string.Empty;
		// Each window's type is recorded before answering it. Ten answers walk through nine Close
		// windows and then one Min window, which ends stage 1.
		for(int i = 0; i < 10; i++)
		{
			_types += WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min ? "M" : "C";
			_play.Answer(1);
		}
		Assert.Equal("CCCCCCCCCM", _types);
		Assert.Equal(2, PatternManagerV2.Instance.CurrentStage);
		Assert.True(PatternManagerV2.Instance.IsEasyStage());
	}

	[Fact]
	public void CoinRules()
	{
		// Starts from a balance of 450 coins.
		Play.AtTitle().Prefs("Coin", 450);
		// A failed spend leaves the balance untouched. A balance of 450 is also too little to
		// continue.
		Assert.False(CoinManager.DecreaseCoin(500));
		Assert.False(CoinManager.ContinueCoin());
		Assert.Equal(450, CoinManager.GetCoin());
		Assert.True(CoinManager.IsAbleToBuyTheme());
		Assert.True(CoinManager.DecreaseCoin(200));
		// Spending 200 leaves 250, which is now too little to buy a theme.
		Assert.False(CoinManager.IsAbleToBuyTheme());

		CoinManager.IncreaseCoin(CoinType.SmallCoin);
		// A small coin adds 5, so 250 becomes 255.
		Assert.Equal(255, CoinManager.GetCoin());
		ZALLELINVarManager.Instance.SettingThemeIndex = 2;
		CoinManager.IncreaseCoin(CoinType.BigCoin);
		// With theme 2 selected, a big coin adds 30, so 255 becomes 285. The coin label shows the
		// same value.
		Assert.Equal(285, CoinManager.GetCoin());
		Assert.Equal("285", GameObject.Find("Label Coin").GetComponent<UILabel>().text);

		// A device whose locale writes decimals with a comma reads the same theme ratios.
		System.Globalization.CultureInfo _culture = System.Globalization.CultureInfo.CurrentCulture;
		// The culture is switched to de-DE, which writes decimals with a comma. Theme 2's big coin
		// must still give 30.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
		try
		{
			Play.AtTitle().Prefs("Coin", 0).Prefs("SettingThemeIndex", 2);
			CoinManager.IncreaseCoin(CoinType.BigCoin);
			Assert.Equal(30, CoinManager.GetCoin());
		}
		finally
		{
			// Restoring the culture keeps the comma format from leaking into later tests.
			System.Globalization.CultureInfo.CurrentCulture = _culture;
		}
	}

	[Fact]
	public void ThemeBuyAndUnlockRules()
	{
		Play.AtTitle().Prefs("Coin", 600).Prefs("AccScore", 5000);
		bool _isBuy;
		// Theme 2 costs 500, so a balance of 600 drops to 100.
		ItemManager.Instance.BuyTheme(2, out _isBuy);
		Assert.True(_isBuy);
		Assert.Equal(100, CoinManager.GetCoin());
		ItemManager.Instance.BuyTheme(5, out _isBuy);
		Assert.False(_isBuy);
		// With only 100 left, theme 5 cannot be bought, and the NeedMoreCoin popup opens instead.
		Assert.True(ZALLELINPopupManager.Instance.IsActivePopup(PopupType.NeedMoreCoin));

		UnlockCondition _condition;
		// An AccScore of 5000 meets theme 4's ACC_SCORE condition, so theme 4 counts as bought
		// without spending coins. Theme 6 stays locked.
		Assert.True(ItemManager.Instance.IsUnlockCondition(4, out _condition));
		Assert.Equal(UnlockCondition.ACC_SCORE, _condition);
		Assert.True(ItemManager.Instance.IsBuyTheme(4));
		Assert.False(ItemManager.Instance.IsUnlockCondition(6, out _condition));
		Assert.False(ItemManager.Instance.IsBuyTheme(6));
		Assert.Contains("<_themeIndex>4</_themeIndex>", PlayerPrefs.GetString("ThemeEntry"));
	}

	[Fact]
	public void RightAndWrongAnswers()
	{
		Play _play = Play.AtTitle().Prefs("BestScore", 300);
		_play.Do("ClickBtnPlayUITitle");
		_play.Answer(1);
		WindowType _front = WindowsManager.Instance.GetCurrentWindowType();
		// Answering with the front window's own type counts as correct and raises the score to 2.
		WindowsManager.Instance.CheckAnswer(_front);
		Assert.Equal(2, GameEngine.Instance.GetCurrentScore());

		// This picks the type opposite to the current window, so the answer is wrong.
		WindowType _wrong = WindowsManager.Instance.GetCurrentWindowType() == WindowType.Min ? WindowType.Close : WindowType.Min;
		WindowsManager.Instance.CheckAnswer(_wrong);
		Assert.Equal(_wrong, GameEngine.Instance.LastDecision);
		// GetDecision reports 1 for Min and 2 for Close.
		Assert.Equal(_wrong == WindowType.Min ? 1 : 2, UIGameBase.Instance.GetDecision());
		// A wrong answer ends the run with no popup open and moves the UI to Result.
		Assert.False(ZALLELINPopupManager.Instance.IsActivePopup());
		Assert.Equal(GameUI.Result, UIManager.Instance.GetCurrentUI());
	}

	[Fact]
	public void FeverWindowsAreAllCloseAndWarningWindowsBlack()
	{
		Play _play = Play.AtTitle();
		_play.Do("ClickBtnPlayUITitle");
		// After 40 answers and a short wait, the next window is a warning window, so the particle
		// colour turns black.
		_play.Answer(40);
		_play.Do("wait 0.6");
		_play.Answer(1);
		Assert.Equal(Color.black.g, GameEngine.Instance._paricleSystem.startColor.g);
		Assert.Equal(Color.black.r, GameEngine.Instance._paricleSystem.startColor.r);
		_play.Do("wait 5");
		// During fever, every one of the 8 windows is Close.
		for(int i = 0; i < 8; i++)
		{
			Assert.Equal(WindowType.Close, WindowsManager.Instance.GetCurrentWindowType());
			_play.Answer(1);
		}
		Assert.False(UIGameBase.Instance._animator.IsTriggerSet("TrgCountFever"));
		// The fever countdown trigger is set only after 2 more seconds have passed.
		_play.Do("wait 2");
		Assert.True(UIGameBase.Instance._animator.IsTriggerSet("TrgCountFever"));
	}
}
