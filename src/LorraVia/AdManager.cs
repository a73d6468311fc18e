/*
 * Shows Google Mobile Ads interstitial, rewarded and banner ads, and keeps persisted show counters
 * and a persisted remove-ads flag. Init must run first: it restores the counters and flag,
 * registers test devices, preloads one interstitial and one rewarded ad, and creates the reward
 * delay. Interstitials are gated by a cooldown that Update advances and that closing or failing an
 * interstitial resets. Rewarded ads keep the caller's callbacks until the user earns the reward;
 * the done callback then runs after a short coroutine delay. Each show logs an event through
 * LogManager, or through a WaitLogEvent that Update polls when LogManager has no instance.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using LorraVia.Bundles;
using LorraVia.Bundles.Internal;
using UnityEngine;

namespace LorraVia
{
    public partial class AdManager : SingletonMonoBehavior<AdManager>
    {
        /// <summary>
        /// Seconds gathered toward the interstitial cooldown; it only grows while isReadyInterTime
        /// is false.
        /// </summary>
        private float curInterTime;

        /// <summary>
        /// Only ShowRewardAD assigns this, so interstitial event names use the name from the latest
        /// rewarded request.
        /// </summary>
        private string AdName;

        private bool isReadyInterTime;

        /// <summary>
        /// Held from ShowRewardAD until CoDelayRewardDone runs it and clears it.
        /// </summary>
        private System.Action rewardDoneCallBack;

        private System.Action rewardFailedCallBack;

        private WaitForSeconds delayRewardTime;

        /// <summary>
        /// Deferred log events; Update ticks each one and nulls it after it fires once.
        /// </summary>
        private WaitLogEvent interLogEvent;

        private WaitLogEvent rewardLogEvent;

        private string REWARD_AD_COUNT = "REWARD_AD_COUNT";

        private int m_rewardAdCount;

        private string INTERSTITIAL_AD_COUNT = "INTERSTITIAL_AD_COUNT";

        private int m_interstitialAdCount;

        /// <summary>
        /// PlayerPrefs key where the value 1 marks that ads were removed.
        /// </summary>
        private const string REMOVE_AD_KEY = "REMOVE_NO_KEY";

        private bool m_isRemoveAD;

        private InterstitialAd interstitial;

        private RewardedAd rewardAd;

        private BannerView bannerView;

        public int RewardAdCount
        {
            get
            {
                return this.m_rewardAdCount;
            }
            set
            {
                this.m_rewardAdCount = value;
            }
        }

        public int InterstitialAdCount
        {
            get
            {
                return this.m_interstitialAdCount;
            }
            set
            {
                this.m_interstitialAdCount = value;
            }
        }

        public bool IsRemoveAD
        {
            get
            {
                return this.m_isRemoveAD;
            }
            private set
            {
                this.m_isRemoveAD = value;
            }
        }

        /// <summary>
        /// Set while a full-screen ad is up; ShowBannerAD hides the banner while it is true.
        /// </summary>
        public bool IsPlayingAD { get; private set; }

        public void Init()
        {
            // Created once here and reused by every reward delay.
            this.delayRewardTime = new WaitForSeconds(0.5f);
            // Counters carry over between sessions; a missing key starts at 0.
            this.m_rewardAdCount = PlayerPrefs.GetInt(this.REWARD_AD_COUNT, 0);
            this.m_interstitialAdCount = PlayerPrefs.GetInt(this.INTERSTITIAL_AD_COUNT, 0);
            RequestConfiguration requestConfiguration = new RequestConfiguration.Builder()
                .SetTestDeviceIds(new List<string>
                {
                    AdId.testDeviceId,
                    ""
                }).build();
            MobileAds.SetRequestConfiguration(requestConfiguration);
            // Preloading gives the first Show call a chance of finding a loaded ad.
            this.RequestInterAD();
            this.RequestRewardAD();
            // Only a stored 1 turns ads off; any other value leaves IsRemoveAD unchanged.
            if (PlayerPrefs.GetInt(REMOVE_AD_KEY, 0) == 1)
            {
                this.IsRemoveAD = true;
            }
        }

        private void Update()
        {
            // WaitLogEvent becomes ready after five seconds of frame time, so the deferred event
            // fires about five seconds after the show.
            if (this.interLogEvent != null)
            {
                this.interLogEvent.Update();
                if (this.interLogEvent.IsReadyLogEvent())
                {
                    LogManager.LogEvent("Inter_Ad_" + this.AdName);
                    this.interLogEvent = null;
                }
            }
            if (this.rewardLogEvent != null)
            {
                this.rewardLogEvent.Update();
                if (this.rewardLogEvent.IsReadyLogEvent())
                {
                    LogManager.LogEvent("Reward_Ad_" + this.AdName);
                    this.rewardLogEvent = null;
                }
            }
            // The cooldown only advances while LogManager exists. With an interval of 30 and a
            // RealDeltaTime of about 0.016, it takes roughly 1875 frames.
            if (LogManager.Instance != null && !this.isReadyInterTime)
            {
                this.curInterTime += LogManager.Instance.RealDeltaTime;
                if (this.curInterTime >= GameSetting.Instance.InterstitialADInterval)
                {
                    this.isReadyInterTime = true;
                }
            }
        }

        public void RemoveAds()
        {
            // Saving at once writes the flag to storage; the banner is hidden because ShowBannerAD
            // will no longer show it.
            this.IsRemoveAD = true;
            PlayerPrefs.SetInt(REMOVE_AD_KEY, 1);
            PlayerPrefs.Save();
            this.HideBannerAD();
        }

        private void ResetInterTime()
        {
            this.curInterTime = 0f;
            this.isReadyInterTime = false;
        }

        private void LogAdCount(string name, int count)
        {
            // For example, name "Revive" and count 3 give "AdCount_Revive_3".
            LogManager.LogEvent(string.Format("AdCount_{0}_{1}", name, count));
        }

        public bool IsInterstitialADReady()
        {
            bool result = false;
            // The field stays null until a load callback succeeds.
            if (this.interstitial != null)
            {
                result = this.interstitial.CanShowAd();
            }
            return result;
        }

        /// <summary>
        /// Shows only when ads are not removed, the cooldown has elapsed and an ad is loaded. If no
        /// ad is loaded, it only requests one and shows nothing on this call.
        /// </summary>
        public void ShowInterstitialAD()
        {
            if (!this.IsRemoveAD)
            {
                if (this.isReadyInterTime)
                {
                    if (this.IsInterstitialADReady())
                    {
                        this.IsPlayingAD = true;
                        // These handlers are attached before Show, so both closing and a failed
                        // show clear IsPlayingAD and restart the cooldown.
                        this.interstitial.OnAdFullScreenContentClosed += this.OnInterClose;
                        this.interstitial.OnAdFullScreenContentFailed += (AdError error) => this.OnInterClose();
                        this.interstitial.Show();
                        if (LogManager.Instance != null)
                        {
                            LogManager.Instance.SendLogEvent("Inter_Ad_" + this.AdName, 5f, 95f);
                        }
                        else
                        {
                            this.interLogEvent = new WaitLogEvent(RequestType.INTER, 5f, 95f);
                        }

                        // The count rises when the ad is shown, not when it finishes, and it is
                        // saved immediately.
                        this.m_interstitialAdCount++;
                        this.LogAdCount(this.AdName, this.m_interstitialAdCount);
                        PlayerPrefs.SetInt(this.INTERSTITIAL_AD_COUNT, this.m_interstitialAdCount);
                        PlayerPrefs.Save();
                    }
                    else
                    {
                        this.RequestInterAD();
                    }
                }
            }
        }

        private void RequestInterAD()
        {
            // The field is replaced only when a load succeeds; a failed load leaves the earlier ad
            // in place.
            InterstitialAd.Load(AdId.INTER_UNIT_ID, new AdRequest.Builder().Build(), (InterstitialAd ad, LoadAdError error) =>
            {
                if (error == null && ad != null)
                {
                    this.interstitial = ad;
                }
            });
        }

        private void OnInterClose()
        {
            this.IsPlayingAD = false;
            this.ResetInterTime();
        }

        public bool IsRewardADReady()
        {
            bool result = false;
            if (this.rewardAd != null)
            {
                result = this.rewardAd.CanShowAd();
            }
            return result;
        }

        /// <summary>
        /// When there is no ad or it is not ready, failedCallBack runs synchronously. On success,
        /// doneCallBack runs later, only after the reward is earned.
        /// </summary>
        public void ShowRewardAD(string _adName, System.Action doneCallBack, System.Action failedCallBack = null)
        {
            this.AdName = _adName;
            if (this.rewardAd != null)
            {
                if (this.IsRewardADReady())
                {
                    this.IsPlayingAD = true;
                    this.rewardDoneCallBack = doneCallBack;
                    this.rewardFailedCallBack = failedCallBack;
                    // The Show callback fires only when the user earns the reward, which leads on
                    // to OnRVRewardUser.
                    this.rewardAd.Show((Reward reward) => this.OnRVRewardUser());

                    if (LogManager.Instance != null)
                    {
                        LogManager.Instance.SendLogEvent("Reward_Ad_" + this.AdName, 5f, 95f);
                    }
                    else
                    {
                        this.rewardLogEvent = new WaitLogEvent(RequestType.REWARD, 5f, 95f);
                    }

                    // As with interstitials, the count rises at show time and is saved to
                    // PlayerPrefs straight away.
                    this.m_rewardAdCount++;
                    this.LogAdCount(this.AdName, this.m_rewardAdCount);
                    PlayerPrefs.SetInt(this.REWARD_AD_COUNT, this.m_rewardAdCount);
                    PlayerPrefs.Save();
                    if (this.m_rewardAdCount >= 7 && PlayerPrefs.GetInt("RateView", 0) == 0)
                    {
                        Debug.Log("Erorr, because have not scene reate");
                    }
                }
                else
                {
                    // Starts a load so that a later call can find an ad ready.
                    this.RequestRewardAD();
                    if (failedCallBack != null)
                    {
                        failedCallBack();
                    }
                }
            }
            else if (failedCallBack != null)
            {
                failedCallBack();
            }
        }

        /// <summary>
        /// The completion event is logged only when LogManager exists; there is no deferred
        /// fallback here. It then starts the delayed callback and preloads the next rewarded ad.
        /// </summary>
        private void OnRVRewardUser()
        {
            Debug.Log("On user earned reward!!");
            if (LogManager.Instance != null)
            {
                LogManager.Instance.SendLogEvent("Reward_Ad_Done_" + this.AdName, 5f, 95f);
            }
            base.StartCoroutine(this.CoDelayRewardDone());
            this.RequestRewardAD();
        }

        private void RequestRewardAD()
        {
            // Mirrors RequestInterAD: a successful load replaces rewardAd, and a failure keeps the
            // old reference.
            RewardedAd.Load(AdId.REWARD_UNIT_ID, new AdRequest.Builder().Build(), (RewardedAd ad, LoadAdError error) =>
            {
                if (error == null && ad != null)
                {
                    this.rewardAd = ad;
                }
            });
        }

        private void OnRewardDoneCallBack()
        {
            if (this.rewardDoneCallBack != null)
            {
                this.rewardDoneCallBack();
            }
        }

        private IEnumerator CoDelayRewardDone()
        {
            // Waits 0.5 seconds before clearing IsPlayingAD and running the done callback.
            // Clearing the callback afterwards makes it run once per show.
            yield return this.delayRewardTime;
            this.IsPlayingAD = false;
            this.OnRewardDoneCallBack();
            this.rewardDoneCallBack = null;
            yield break;
        }

        /// <summary>
        /// Clears the playing flag and runs the stored failure callback, if any.
        /// </summary>
        private void OnRVFailedToShow()
        {
            this.IsPlayingAD = false;
            if (this.rewardFailedCallBack != null)
            {
                this.rewardFailedCallBack();
            }
        }

        private void OnRVClose()
        {
            this.IsPlayingAD = false;
        }

        /// <summary>
        /// True as soon as the BannerView exists, whether or not its ad has finished loading.
        /// </summary>
        public bool IsBannerADReady()
        {
            bool result = false;
            if (this.bannerView != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The first allowed call creates a standard-size banner at the bottom and loads it; later
        /// calls show the existing view again. While ads are removed or a full-screen ad is
        /// playing, it hides the banner instead.
        /// </summary>
        public void ShowBannerAD()
        {
            if (this.IsRemoveAD || this.IsPlayingAD)
            {
                this.HideBannerAD();
            }
            else if (!this.IsRemoveAD)
            {
                if (this.bannerView == null)
                {
                    this.bannerView = new BannerView(AdId.BANNER_UNIT_ID, AdSize.Banner, AdPosition.Bottom);
                    this.bannerView.LoadAd(new AdRequest.Builder().Build());
                }
                else
                {
                    this.bannerView.Show();
                }
            }
        }

        /// <summary>
        /// Hiding keeps the view, so a later ShowBannerAD can show it again without reloading.
        /// </summary>
        public void HideBannerAD()
        {
            if (this.bannerView != null)
            {
                this.bannerView.Hide();
            }
        }
    }
}
