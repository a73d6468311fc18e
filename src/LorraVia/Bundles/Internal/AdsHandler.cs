/*
 * Wraps the Google Mobile Ads SDK for interstitial, rewarded and banner ads behind one singleton
 * Unity component. Each format has its own SDK ad object, its own delayed-load coroutine handle
 * and its own set of parameterless C# events for callers to subscribe to. SDK callback handlers,
 * using the SDK's sender/args signatures, sit beside the public load, show and readiness methods
 * for each format. Per-request bookkeeping keyed by RequestType tracks delay and failure times for
 * all three formats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;

namespace LorraVia.Bundles.Internal
{
	public class AdsHandler : SingletonMonoBehavior<AdsHandler>
	{
		private const string SDK_NAME = "Admob";
		/// <summary>
		/// Test unit IDs are kept apart from the live IDs in rewardId, interId and bannerId, with
		/// one of each per ad format.
		/// </summary>
		private string rewardTestId;
		private string interTestId;
		private string bannerTestId;
		private string rewardId;
		private string interId;
		private string bannerId;
		/// <summary>
		/// These are plain Action delegates with no arguments, so subscribers learn only that a
		/// stage happened, not the SDK's error or reward details. An event with no subscribers is
		/// null, so raising one needs a null check such as ?.Invoke.
		/// </summary>
		public event Action OnADInitEvent;
		public event Action OnInterLoadFailEvent;
		public event Action OnInterLoadSucceedEvent;
		public event Action OnInterShownEvent;
		public event Action OnInterSucceedShownEvent;
		public event Action OnInterFailedToShowEvent;
		public event Action OnInterCloseEvent;
		public event Action OnRVLoadSucceedEvent;
		public event Action OnRVLoadFailedEvent;
		public event Action OnRVShownEvent;
		public event Action OnRVCloseEvent;
		public event Action OnRVRewardUserEvent;
		public event Action OnRVFailedToShowEvent;
		public event Action OnBannerLoadSucceedEvent;
		public event Action OnBannerLoadFailEvent;
		public event Action OnBannerClickEvent;
		public event Action OnBannerShownEvent;
		public event Action OnBannerCloseEvent;
		private bool isInitSuccess;
		private bool isWaitShowBanner;
		private List<WaitRequest> waitRequestList;
		/// <summary>
		/// A Coroutine handle is what StopCoroutine needs to cancel a pending delayed load of that
		/// format. The Co_Delay_Load_* methods return IEnumerator, so they run only through
		/// StartCoroutine.
		/// </summary>
		private Coroutine CoLoadReward;
		private Coroutine CoLoadInter;
		private Coroutine CoLoadBanner;
		private RewardedAd rewardedAd;
		private InterstitialAd interAd;
		private BannerView bannerAD;
		/// <summary>
		/// The setter is private, so only AdsHandler can change IsBannerLoad, while any caller can
		/// read it.
		/// </summary>
		public bool IsBannerLoad
		{
			get;
			private set;
		}
		public void Init()
		{
		}
		private void InitUnitID(string reward, string inter, string banner)
		{
		}
		private void InitEvent()
		{
		}
		private void Update()
		{
		}
		public void LoadInterAD()
		{
		}
		private IEnumerator Co_Delay_Load_Inter()
		{
			return null;
		}
		public bool IsInterstitialADReady()
		{
			return default(bool);
		}
		public void ShowInterstitialAD()
		{
		}
		private void HandleOnAdLoaded(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// AdFailedToLoadEventArgs and AdErrorEventArgs are the SDK's argument types for load
		/// failures and show failures. Each format has a separate handler for each of these two
		/// cases.
		/// </summary>
		private void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
		{
		}
		private void HandleOnAdOpened(object sender, EventArgs e)
		{
		}
		private void HandleOnAdFailedToShow(object sender, AdErrorEventArgs e)
		{
		}
		private void HandleOnAdClosed(object sender, EventArgs e)
		{
		}
		public void LoadRewardAD()
		{
		}
		private IEnumerator Co_Delay_Load_Reward()
		{
			return null;
		}
		public bool IsRewardADReady()
		{
			return default(bool);
		}
		public void ShowRewardAD()
		{
		}
		private void HandleRewardedAdLoaded(object sender, EventArgs args)
		{
		}
		public void HandleRewardedAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
		}
		private void HandleRewardedAdOpening(object sender, EventArgs args)
		{
		}
		public void HandleRewardedAdFailedToShow(object sender, AdErrorEventArgs args)
		{
		}
		public void HandleRewardedAdClosed(object sender, EventArgs args)
		{
		}
		/// <summary>
		/// Reward is the SDK's reward payload, carrying the reward type and amount, passed in when
		/// the user earns the reward.
		/// </summary>
		private void HandleUserEarnedReward(object sender, Reward args)
		{
		}
		public void LoadBanner()
		{
		}
		private IEnumerator Co_Delay_Load_Banner()
		{
			return null;
		}
		public void HideBanner()
		{
		}
		public void ShowBanner()
		{
		}
		private void HandleBannerAdLoaded(object sender, EventArgs e)
		{
		}
		private void HandleBannerAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
		{
		}
		private void HandleBannerAdOpened(object sender, EventArgs e)
		{
		}
		private void HandleBannerAdClosed(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// RequestType selects which format's request bookkeeping these four methods read or
		/// update.
		/// </summary>
		private bool IsReadyRequest(RequestType requestType)
		{
			return default(bool);
		}
		private void AddRequestDelayTime(RequestType requestType)
		{
		}
		private void AddRequestFailTime(RequestType requestType)
		{
		}
		private void RemoveRequestFailTime(RequestType requestType)
		{
		}
	}
}
