/*
 * Covers the daily bonus panels and the prize wheel: what each reward pays, the PlayerPrefs keys
 * that hold balances and claim times, the countdown labels, and the ad providers a video reward
 * goes through. Claim times are stored as DateTime strings, and Ago back-dates one by a chosen
 * span so that the scripts' next step sees that much time has passed. On reads whether a button
 * can be pressed from its BoxCollider.
 */
using System;
using System.Globalization;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RewardTests : Host
{
	// A claim time as the scripts store it, the given span ago.
	static void Ago(string key, TimeSpan span) { PlayerPrefs.SetString(key, Convert.ToString(DateTime.Now - span, CultureInfo.InvariantCulture)); }
	static bool On(GameObject button) { return button.GetComponent<BoxCollider>().enabled; }

	[Fact]
	public void DailyBonusPaysEachRewardAndWaits()
	{
		var bonus = Scenes.Panel<DailyBonus>();
		PlayerPrefs.SetInt("DAYNUMBER", 3);
		PlayerPrefs.SetInt("BATTLESWONDAILY", 6);
		Engine.Step();
		// The label shows the day's cash before it is claimed: day 3 pays 150.
		Assert.Equal("$ 150", bonus.dailyrewardLabell.text);

		bonus.ViewStaticAD();
		bonus.ViewVideoAd();
		bonus.DailyBonusButton();
		bonus.DailyBattlesWon();
		Engine.Step();
		// The 200 cash includes day 3's 150, and the 7 diamonds include the 2 that a finished
		// video pays.
		Assert.Equal(200, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(7, PlayerPrefs.GetInt("DIAMONDS"));
		Assert.Equal(4, PlayerPrefs.GetInt("DAYNUMBER"));
		Assert.Equal(0, PlayerPrefs.GetInt("BATTLESWONDAILY"));
		Assert.Equal(1, admob.Admob.Instance().RewardedShows);
		// Claiming the day schedules exactly one notification, 24 h out.
		Assert.Equal(TimeSpan.FromHours(24), NotificationManager.Scheduled.Single().Delay);
		Assert.False(On(bonus.staticButton) || On(bonus.videoButton) || On(bonus.dailyRewardButton) || On(bonus.battlesButton));
		// Each timer reads just under its wait, as hours : minutes : seconds with minutes and
		// seconds unpadded: static 2 min, video 5 min, daily and battles 24 h.
		Assert.StartsWith("00 : 1 : 5", bonus.StaticTimerLabel.text);
		Assert.StartsWith("00 : 4 : 5", bonus.VideoTimerLabel.text);
		Assert.StartsWith("23 : 59 : 5", bonus.dailyTimer.text);
		Assert.Equal(bonus.dailyTimer.text, bonus.otherTimerLabel.text);
		Assert.StartsWith("23 : 59 : 5", bonus.battlesTimer.text);

		bonus.ClosePanel();
		Assert.Equal(0, bonus.dailybonusPanel.alpha);
	}

	[Fact]
	public void EachButtonStaysOffDuringItsWaitAndComesBackAfter()
	{
		var bonus = Scenes.Panel<DailyBonus>();
		// Five wins is the fewest the battles reward accepts; four is refused in a later test.
		PlayerPrefs.SetInt("BATTLESWONDAILY", 5);
		Engine.Step();
		bonus.ViewStaticAD();
		bonus.ViewVideoAd();
		bonus.DailyBonusButton();
		bonus.DailyBattlesWon();
		var waits = new (string key, GameObject button, TimeSpan wait)[] {
			("STATICTIME", bonus.staticButton, TimeSpan.FromMinutes(2)), ("VIDEOTIME", bonus.videoButton, TimeSpan.FromMinutes(5)),
			("DAILY", bonus.dailyRewardButton, TimeSpan.FromDays(1)), ("BATTWON", bonus.battlesButton, TimeSpan.FromDays(1)) };
		foreach (var (key, button, wait) in waits)
		{
			// 5 s short of its wait a button stays off; 1 s past the wait it is back on.
			Ago(key, wait - TimeSpan.FromSeconds(5));
			Engine.Step();
			Assert.False(On(button), key);
			Ago(key, wait + TimeSpan.FromSeconds(1));
			Engine.Step();
			Assert.True(On(button), key);
		}
		Assert.Matches("^00 : 0 : [34]$", bonus.StaticTimerLabel.text);
		Assert.Matches("^0 : 0 : [34]$", bonus.dailyTimer.text);
	}

	[Fact]
	public void APanelRebuiltAnHourAfterTheDailyClaimKeepsItsButtonOff()
	{
		// Back-dated before the panels exist, so their start-up reads it: 23 h remain, and both
		// panels keep the daily button off.
		Ago("DAILY", TimeSpan.FromHours(1));
		var bonus = Scenes.Panel<DailyBonus>();
		var gui = Scenes.Panel<DailyBonusGUI>();
		Engine.Step();
		Assert.StartsWith("22 : 59 : 5", bonus.dailyTimer.text);
		Assert.False(On(bonus.dailyRewardButton) || On(gui.dailyRewardButton));
		Assert.True(On(bonus.staticButton) && On(bonus.videoButton));
	}

	[Fact]
	public void ClaimTimesSavedUnderOneCultureAreReadUnderAnother()
	{
		var bonus = Scenes.Panel<DailyBonus>();
		var wheel = Scenes.Wheel();
		Engine.Step();
		var culture = CultureInfo.CurrentCulture;
		try
		{
			// Dates are written under de-DE and read under en-US, yet the full 24 h and 12 h must
			// remain.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			bonus.DailyBonusButton();
			wheel.ClaimReward();
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			Engine.Step();
		}
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.StartsWith("23 : 59 : 5", bonus.dailyTimer.text);
		Assert.StartsWith("11 : 59 : 5", wheel.TimerLabel1.text);
	}

	[Fact]
	public void DailyCashGrowsWithTheDayAndBattlesNeedFiveWins()
	{
		var bonus = Scenes.Panel<DailyBonus>();
		PlayerPrefs.SetInt("BATTLESWONDAILY", 4);
		Engine.Step();
		// With DAYNUMBER unset the presses pay 0, 50 and then 100, so cash reads 0, 50 and 150;
		// day n pays 50 × n.
		foreach (var cash in new[] { 0, 50, 150 })
		{
			bonus.DailyBonusButton();
			Assert.Equal(cash, PlayerPrefs.GetInt("CASH"));
			Ago("DAILY", TimeSpan.FromDays(1));
			Engine.Step();
		}
		Assert.Equal("$ 150", bonus.dailyrewardLabell.text);

		// At four wins the battles reward pays nothing, keeps the count, stores no claim time and
		// leaves its button on.
		bonus.DailyBattlesWon();
		Assert.Equal(0, PlayerPrefs.GetInt("DIAMONDS"));
		Assert.Equal(4, PlayerPrefs.GetInt("BATTLESWONDAILY"));
		Assert.False(PlayerPrefs.HasKey("BATTWON"));
		Assert.True(On(bonus.battlesButton));
	}

	[Fact]
	public void OnlyAFinishedVideoPays()
	{
		// All three ad providers start with nothing to show.
		admob.Admob.NoFill = Heyzap.HeyzapAds.NoFill = Advertisement.NoFill = true;
		var bonus = Scenes.Panel<DailyBonus>();
		Engine.Step();
		bonus.ViewVideoAd(); // nothing ready: Unity Ads fails
		Advertisement.NoFill = false;
		Advertisement.SkipNext = true;
		Heyzap.HeyzapAds.NoFill = false;
		bonus.ViewVideoAd(); // Unity Ads skipped; Heyzap fetched for the next press
		Heyzap.HZIncentivizedAd.UserSkips = true;
		Heyzap.HeyzapAds.NoFill = true;
		bonus.ViewVideoAd(); // Heyzap skipped
		Assert.Equal(0, PlayerPrefs.GetInt("DIAMONDS"));
		Assert.True(On(bonus.videoButton));
		// Heyzap showed only once, on the third press, after being fetched on the second.
		Assert.Equal(1, Heyzap.HZIncentivizedAd.Shows);

		// Unity Ads now finishes and pays 2 diamonds; Shown counts the skipped show from the
		// second press and this one.
		bonus.ViewVideoAd();
		Assert.Equal(2, PlayerPrefs.GetInt("DIAMONDS"));
		Assert.Equal(2, Advertisement.Shown.Count);
		Assert.False(On(bonus.videoButton));
	}

	[Fact]
	public void DailyBonusGuiPaysTheDayAndCountsDown()
	{
		var gui = Scenes.Panel<DailyBonusGUI>();
		PlayerPrefs.SetInt("DAYNUMBER", 2);
		Engine.Step();
		// Day 2 pays 100, and after the claim the label moves on to day 3's 150.
		Assert.Equal("$ 100", gui.dailyrewardLabell.text);
		gui.DailyBonusButton();
		Engine.Step();
		Assert.Equal(100, PlayerPrefs.GetInt("CASH"));
		Assert.Equal("$ 150", gui.dailyrewardLabell.text);
		Assert.False(On(gui.dailyRewardButton));
		Assert.StartsWith("23 : 59 : 5", gui.otherTimerLabel.text);
		Assert.Equal("Prado Multi Parking", NotificationManager.Scheduled.Single().Title);
		gui.ClosePanel();
		Assert.Equal(0, gui.dailybonusPanel.alpha);
	}

	// The wheel's bands: up to each edge angle, the reward.
	static readonly float[] Edges = { 42, 88, 134, 179, 222, 270, 315, 360 };
	static readonly int[] Rewards = { 80, 10, 0, 100, 150, 20, 0, 40 };
	/// <summary>
	/// For example, 150 falls in the band ending at 179, which pays 100; an angle exactly on an
	/// edge belongs to the lower band.
	/// </summary>
	static int RewardAt(float angle) { return Rewards[Array.FindIndex(Edges, e => angle <= e)]; }
	static string Label(int reward) { return reward == 0 ? "NO REWARD" : "Earned $ " + reward; }

	[Fact]
	public void WheelSpinsBrakesAndPaysTheRestingAngle()
	{
		var wheel = Scenes.Wheel();
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt("CLICKABLE"));
		wheel.FreeGiftButton();
		Engine.Run(1.1f);
		Assert.Equal(1, wheel.SpinWheelPanel.GetComponent<UIPanel>().alpha);

		wheel.SpinButton();
		var joint = wheel.PivotPoint.GetComponent<WheelJoint2D>();
		// Each spin starts the motor at a speed from 300 to 499.
		Assert.InRange(joint.motor.motorSpeed, 300, 499);
		Engine.Run(2.9f);
		Assert.True(wheel.Spin);
		// Steps up to 3600 frames, until the claim button appears; by then the motor must have
		// stopped.
		for (int i = 0; i < 60 * 60 && !wheel.ClaimRewardButton.activeSelf; i++) Engine.Step();
		Assert.Equal(0, joint.motor.motorSpeed);
		int reward = RewardAt(wheel.Wheel.transform.localEulerAngles.z);
		Assert.Equal(Label(reward), wheel.RewardLabel.text);

		wheel.ClaimReward();
		Engine.Run(1.1f);
		Assert.Equal(reward, PlayerPrefs.GetInt("CASH"));
		Assert.Equal(0, wheel.SpinWheelPanel.GetComponent<UIPanel>().alpha);
		// Claiming starts the 12 h wait before the next free gift.
		Assert.StartsWith("11 : 59 : 5", wheel.TimerLabel1.text);
	}

	[Fact]
	public void WheelBandsEndAtTheirEdgesAndZeroKeepsTheReward()
	{
		var wheel = Scenes.Wheel();
		Engine.Step();
		// Probes 0.01 degrees either side of each inner edge; 360 is left out because it wraps to
		// 0.
		foreach (var edge in Edges.SkipLast(1))
			foreach (var angle in new[] { edge - 0.01f, edge + 0.01f })
			{
				wheel.Wheel.transform.localEulerAngles = new Vector3(0, 0, angle);
				// Setting GiveInAam makes the next step work out the reward label from the current
				// angle.
				wheel.GiveInAam = true;
				Engine.Step();
				Assert.Equal(Label(RewardAt(angle)), wheel.RewardLabel.text);
			}
		wheel.Wheel.transform.localEulerAngles = new Vector3(0, 0, 150);
		wheel.GiveInAam = true;
		Engine.Step();
		// Angle 0 does not replace the reward: ClaimReward still pays the 100 set at angle 150.
		wheel.Wheel.transform.localEulerAngles = Vector3.zero;
		wheel.GiveInAam = true;
		Engine.Step();
		wheel.ClaimReward();
		Assert.Equal(100, PlayerPrefs.GetInt("CASH"));
	}

	[Fact]
	public void GiftStaysShutUntilTwelveHoursPass()
	{
		var wheel = Scenes.Wheel();
		// With PEHLIDAFA set, the gift depends on the HELLO claim time: 5 s short of 12 h the
		// panel stays shut and TimerLabel2 counts down.
		PlayerPrefs.SetInt("PEHLIDAFA", 1);
		Ago("HELLO", TimeSpan.FromHours(12) - TimeSpan.FromSeconds(5));
		Engine.Step();
		wheel.FreeGiftButton();
		Engine.Run(1.1f);
		Assert.Equal(0, wheel.SpinWheelPanel.GetComponent<UIPanel>().alpha);
		Assert.StartsWith("0 : 0 : ", wheel.TimerLabel2.text);

		// At exactly 12 h the label reads FREE GIFT and the panel opens.
		Ago("HELLO", TimeSpan.FromHours(12));
		Engine.Step();
		Assert.Equal("FREE GIFT", wheel.TimerLabel1.text);
		wheel.FreeGiftButton();
		Engine.Run(1.1f);
		Assert.Equal(1, wheel.SpinWheelPanel.GetComponent<UIPanel>().alpha);
	}
}
