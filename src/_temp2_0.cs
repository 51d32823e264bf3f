/*
 * Declares plain enums and one interface, with no executable logic: the enums name results, states
 * and options for ads, purchases, game services, media playback and this game's own screens,
 * popups and state flow. The interface lists the calls a push-notification platform layer must
 * provide, covering tags, registration, log levels, pause handling and notification events. Many
 * enums pin explicit values, so code that casts them to or from integers depends on those numbers
 * rather than on declaration order.
 */
using System.Collections.Generic;

public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE
}

public enum AN_PlusBtnSize {
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}

public enum AdroidActivityResultCodes {
	/// <summary>
	/// RESULT_OK is -1, not 0, and these three values equal the first three of
	/// GP_GamesActivityResultCodes, so a raw code means the same thing in either enum.
	/// </summary>
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
}

public enum AdsCompany {
	Admob,
	UnityAds,
	Amazon,
	iAd,
	/// <summary>
	/// Empty is set apart at 99, so adding a company after iAd takes 4 and never collides with it.
	/// </summary>
	Empty = 99
}

public enum AdsType {
	Banner,
	MiddleBanner,
	Interstial,
	Video
}

public enum AndroidCameraImageFormat {
	JPG,
	PNG
}

public enum AndroidDialogResult {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}

public enum AndroidType : int {
    Google,
    Amazon,
    Naver,
    ThirdParty,
    TStore,
}

public enum CoinType {
	None,
	VideoAds,
	SmallCoin,
	BigCoin,
	DailyBonus,
}

public enum ControlType {
	Close,
	Min
}

public enum GADBannerSize
{
    /// <summary>
    /// Counting starts at 1, so the rest run 2 to 5 and default(GADBannerSize), which is 0, names
    /// no member.
    /// </summary>
    BANNER = 1,
    SMART_BANNER,
    FULL_BANNER,
    LEADERBOARD,
    MEDIUM_RECTANGLE
}

public enum GADInAppResolution
{
    RESOLUTION_SUCCESS = 0,
    RESOLUTION_FAILURE,
    RESOLUTION_INVALID_PRODUCT,
    RESOLUTION_CANCELLED
}

public enum GK_CollectionType {
	/// <summary>
	/// Here GLOBAL is 1 and FRIENDS is 0, the reverse of GPCollectionType, so casting one enum
	/// straight to the other swaps the meaning.
	/// </summary>
	GLOBAL = 1,
	FRIENDS = 0
}

public enum GK_InviteRecipientResponse {
	Accepted = 0,
	Declined = 1,
	Failed = 2,
	Incompatible = 3,
	UnableToConnect = 4,
	NoAnswer = 5
}

public enum GK_MatchSendDataMode {
	RELIABLE,
	UNRELIABLE
}

public enum GK_MatchType {
	TurnBased,
	RealTime
}

public enum GK_PhotoSize {
	GKPhotoSizeSmall,
	GKPhotoSizeNormal
}

public enum GK_PlayerConnectionState {
	Unknown,
	Connected,
	Disconnected
}

public enum GK_TimeSpan {
	/// <summary>
	/// Declared in descending order, but the numbers match GPBoardTimeSpan member for member.
	/// </summary>
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

public enum GK_TurnBasedMatchStatus {
	Unknown,
	Open,
	Ended,
	Matching
}

public enum GK_TurnBasedParticipantStatus {
	Unknown,
	Invited,
	Declined,
	Matching,
	Active,
	Done
}

public enum GPAchievementState {
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2
}

public enum GPAchievementType {
	TYPE_STANDARD,
	TYPE_INCREMENTAL
}

public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}

public enum GPConnectionState {
	STATE_UNCONFIGURED,
	STATE_DISCONNECTED,
	STATE_CONNECTING,
	STATE_CONNECTED
}

public enum GPGameRequestType {
	/// <summary>
	/// TYPE_GIFT is 1, so TYPE_WISH is 2 and 0 names no member.
	/// </summary>
	TYPE_GIFT = 1,
	TYPE_WISH
}

public enum GPLogLevel {
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}

public enum GP_AppStateStatusCodes {
	STATUS_OK = 0,
	STATUS_INTERNAL_ERROR = 1,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2,
	STATUS_NETWORK_ERROR_STALE_DATA = 3,
	STATUS_NETWORK_ERROR_NO_DATA = 4,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
	STATUS_DEVELOPER_ERROR = 7,
	/// <summary>
	/// Codes jump from 7 to 14 and then to 2000, so a loop over a numeric range would pass values
	/// no member defines.
	/// </summary>
	STATUS_INTERRUPTED = 14,
	STATUS_TIMEOUT = 15,
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
	STATUS_WRITE_SIZE_EXCEEDED = 2001,
	STATUS_STATE_KEY_NOT_FOUND = 2002,
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}

public enum GP_GamesActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1,
	/// <summary>
	/// The members after this count up from 10001, for example RESULT_INVALID_ROOM is 10008.
	/// </summary>
	RESULT_RECONNECT_REQUIRED = 10001,
	RESULT_SIGN_IN_FAILED,
	RESULT_LICENSE_FAILED,
	RESULT_APP_MISCONFIGURED,
	RESULT_LEFT_ROOM,
	RESULT_NETWORK_FAILURE,
	RESULT_SEND_REQUEST_FAILED,
	RESULT_INVALID_ROOM
}

public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME,
	INVITATION_TYPE_TURN_BASED
}

public enum GP_QuestSortOrder {
	SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
	SORT_ORDER_ENDING_SOON_FIRST = 1
}

public enum GP_QuestState {
	/// <summary>
	/// States run 1 to 6, so 0 is not a valid state.
	/// </summary>
	STATE_UPCOMING = 1,
	STATE_OPEN,
	STATE_ACCEPTED,
	STATE_COMPLETED,
	STATE_EXPIRED,
	STATE_FAILED
}

public enum GP_RTM_MessageType {
	Reliable,
	Unreliable
}

public enum GP_RTM_PackageType {
	RELIABLE,
	UNRELIABLE
}

public enum GP_RTM_ParticipantStatus
{
	STATUS_NOT_INVITED_YET = 0,
	STATUS_INVITED = 1,
	STATUS_JOINED = 2,
	STATUS_DECLINED = 3,
	STATUS_LEFT = 4,
	STATUS_FINISHED = 5,
	STATUS_UNRESPONSIVE = 6
}

public enum GP_RTM_RoomStatus
{
	/// <summary>
	/// The -1 entry sits below the room states, which run 0 to 3.
	/// </summary>
	ROOM_VARIANT_DEFAULT = -1,
	ROOM_STATUS_INVITING = 0,
	ROOM_STATUS_AUTO_MATCHING = 1,
	ROOM_STATUS_CONNECTING = 2,
	ROOM_STATUS_ACTIVE = 3
}

public enum GP_TBM_MatchStatus
{
	MATCH_STATUS_AUTO_MATCHING,
	MATCH_STATUS_ACTIVE,
	MATCH_STATUS_COMPLETE,
	MATCH_STATUS_EXPIRED,
	MATCH_STATUS_CANCELED
}

public enum GP_TBM_MatchTurnStatus
{
	MATCH_TURN_STATUS_INVITED,
	MATCH_TURN_STATUS_MY_TURN,
	MATCH_TURN_STATUS_THEIR_TURN,
	MATCH_TURN_STATUS_COMPLETE
}

public enum GP_TBM_MatchesSortOrder
{
	SORT_ORDER_MOST_RECENT_FIRST = 0,
	SORT_ORDER_SOCIAL_AGGREGATION = 1
}

public enum GameItem {
	NONE,
	COIN,
	TIME,
	COINTIME,
	THEME_00,
	THEME_01,
}

public enum GameMessage {
	Empty,
	Title,
	Wait,
	Start,
	Finished,
}

public enum GameState {
	Loading,
	WaitingInput,
	Title,
	MakingStage,
	WaitingStartGame,
	Start,
	Playing,
	Pause,
	Finished,
}

public enum GameUI {
	Loading,
	Title,
	Game,
	InGameMenu,
	Result,
}

public enum GoogleAnalyticsHitType
{
	PAGEVIEW,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
	EXCEPTION,
	TIMING
}

public enum GoogleGender
{
	Unknown,
	Male,
	Female
}

public enum GooglePurchaseState
{
	PURCHASED,
	CANCELED,
	REFUNDED
}

public enum IOSDateTimePickerMode
{
	/// <summary>
	/// Modes start at 1, so a zero value matches none of them.
	/// </summary>
	Time = 1,
	Date = 2,
	DateAndTime = 3,
	CountdownTimer = 4
}

public enum IOSDialogResult
{
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED
}

public enum IOSGalleryLoadImageFormat
{
	PNG,
	JPEG
}

/// <summary>
/// Library is 0, so it is the empty flag set and HasFlag(Library) is true for every value, while
/// Album | Camera gives 3.
/// </summary>
[System.Flags]
public enum ISN_ImageSource
{
    Library = 0,  Album = 1 << 0, Camera = 1 << 1
};

public enum ISN_InAppType
{
	Consumable,
	NonConsumable
}

public enum InAppPurchaseState {
	Purchased,
	Failed,
	Deferred,
	Restored
}

public enum InstagramPostResult
{
	RESULT_OK = 0,
	NO_APPLICATION_INSTALLED = 1,
	USER_CANCELLED = 2,	
	SYSTEM_VERSION_ERROR = 3,
	
	/// <summary>
	/// Takes the next value after 3, which is 4.
	/// </summary>
	INTERNAL_EXCEPTION,

}

public enum MP_MusicPlaybackState
{
	Stopped,
	Playing,
	Paused,
	MPMInterrupted,
	SeekingForward,
	SeekingBackward
}

public enum MP_MusicRepeatMode
{
	Default,
	None,
	One,
	All
}

public enum MP_MusicShuffleMode
{
	Default,
	Off,
	Songs,
	Albums
}

/// <summary>
/// Every member returns void, so no call hands a result back to the caller directly.
/// </summary>
public interface OneSignalPlatform
{
   void SetLogLevel(OneSignal.LOG_LEVEL logLevel, OneSignal.LOG_LEVEL visualLevel);
   void RegisterForPushNotifications();
   void SendTag(string tagName, string tagValue);
   void SendTags(IDictionary<string, string> tags);
   void GetTags();
   void DeleteTag(string key);
   void DeleteTags(IList<string> keys);
   void OnApplicationPause(bool paused);
   void IdsAvailable();
   void FireNotificationReceivedEvent(string jsonString, OneSignal.NotificationReceived notificationReceived);
}

public enum PatternType2 {
	S, A, B, C, D,
	/// <summary>
	/// S to D are 0 to 4 and RS restarts at 10, so each R member is exactly 10 above its plain
	/// counterpart, for example RB is 12 and B is 2.
	/// </summary>
	RS = 10, RA, RB, RC, RD,
}

public enum PopupType {
	Shop, Test, SettingTitle, SettingGame, SettingContinue, DailyBonus, ContinueGame, 
	Rating, Quit, NoVideoOneChance, NoVideoTomorrow,
	NeedMoreCoin, GetAdsCoins,
	/// <summary>
	/// Static is set apart at 99 from the others, which run 0 to 12, so new popups added before it
	/// do not change its value.
	/// </summary>
	Static = 99 
}

public enum ScreenPosition {
	UpperLeft,
	UpperMiddle,
	UpperRight,
	Left,
	Middle,
	Right,
	LowerLeft,
	LowerMiddle,
	LowerRight,
}

public enum ServiceRegion {
	KR, EU, US, CN, JP
}

public enum UnlockCondition {
	NONE, BEST_SCORE, ACC_SCORE
}

public enum WindowType {
	/// <summary>
	/// Close and Min share ControlType's values 0 and 1, while Bg stands apart at 9.
	/// </summary>
	Close = 0, Min = 1, Bg = 9,
}

public enum iAdGravity
{
    /// <summary>
    /// Numerically TOP and BOTTOM equal AdPosition's Top and Bottom.
    /// </summary>
    TOP = 0,
    BOTTOM = 1
}
