/*
 * Holds the game's fixed display text as public static arrays. Most come as an English array
 * paired with a _KR array of the same length, so one index picks the same line in either language.
 */
using UnityEngine;

public static class InGameScriptClass{	
	/// <summary>
	/// Five entries, so valid indexes are 0 to 4.
	/// </summary>
	public static string[] _strFeverTest = { "Test: Start PreFever!", "Test: Checking Fever condition!", "Test: Failed PreFever!", "Test: Start Fever!", "Test: Finished Fever!"};

	/// <summary>
	/// A single string rather than an array, unlike the other members here.
	/// </summary>
	public static string _GA_GAMESTART = "Start Game";

	#region InGameScript - UIResult
	/// <summary>
	/// Ten entries, [0] to [9], matching the ten in _RESULT_TEXT_DEFAULT_KR. The embedded \n
	/// characters force line breaks, so each message shows on two or three fixed lines instead of
	/// relying on text wrapping.
	/// </summary>
	public static string[] _RESULT_TEXT_DEFAULT = 
	{
		"Share\nthis nice game\nto friends",				// [0]
		"Where is\nyour hidden\nfolders?",					// [1]
		"Nice? Feels\ngood man?",							// [2]
		"Your new GF?\nI think the EX\nis better.",			// [3]
		"Don't worry.\nMy target is\nPC, not you.",			// [4]
		"Don't move\nand take your\nhands out.",			// [5]
		"My eyes are\nquicker than\nyou hands.",			// [6]
		"Oh, man...\nyou are so\nbusted!!!",				// [7]
		"Too much porn,\ncan't grow\ntaller.",				// [8]
		"Time and tide waits for no clicks"					// [9]

	};
	public static string[] _RESULT_TEXT_DEFAULT_KR  = 
	{
		"지금 내 기분이 그래...\n어이가 없네",				// [0]
		"앵그리마더도\n국민게임이 되고 싶다.",				// [1]
		"플레이 영상을 찍어서\n공유해보자",					// [2]
		"10명에게 추천하지\n않으면 폰 고장날꺼야",			// [3]
		"너와! 나의! 연결! 고리!\n니가! 보다! 걸린! 야동!",	// [4]
		"어서와, 이런 게임은\n처음이지?",					// [5] 
		"피버Tip. 두손가락으로\n연타하면 개이득!",			// [6]
		"뇌섹남, 요섹남이 대세\n라던데, 넌 그냥 색남?",		// [7]
		"너 키 안큰다!",										// [8]
		"나몰래 이거 보고 뒷감당\n할 수 있겠어요?"			// [9]
	};

	/// <summary>
	/// This array and _RESULT_TEXT_BEST_KR hold five entries each, so any index used for either
	/// must stay between 0 and 4.
	/// </summary>
	public static string[] _RESULT_TEXT_BEST = 
	{
		"Nice Score!\nYou're good\nat that.",				// [0]
		"Awesome!\nI think, you\nneed SSD.",				// [1]
		"Great!\nYou have a\nfast hands!",					// [2]
		"Cool!\nYou are best\nporn viewer!",				// [3]
		"Unbelievable!\nBut you look\nexhausted."			// [4]
	};
	public static string[] _RESULT_TEXT_BEST_KR = 
	{		
		"최고기록이야, 게임도\n잘하는 나란 녀석...",			// [0]
		"엄마몰래 창 닫기\n차~~~ㅁ 쉽쥬?",						// [1]
		"오구오구, 최고기록\n세워쬬요?",						// [2]
		"캬~ 사이다. 님 점수면\n거의 야동신계!",				// [3]
		"최고기록을 갱신해\n음란함이 +1 되었음."				// [4]
	}; 

	/// <summary>
	/// Also five entries, the same count as _RESULT_TEXT_LOW_KR. An index of 5 or more would be out
	/// of range in both arrays.
	/// </summary>
	public static string[] _RESULT_TEXT_LOW = 
	{
		"Hey! Newbie!\nNice try!",							// [0]
		"late...\nToo late!",								// [1]
		"Don't delete\ngame, It's\nnot your fault...",		// [2]
		"One more time! I'll be back again!!",				// [3]
		"Well... is that your best?"						// [4]
	};
	public static string[] _RESULT_TEXT_LOW_KR = 
	{
		"게임도 못하는 너!\n게살버거 닮았음!!",				// [0]
		"이번판 핵망!\n점수가 왜이래!",						// [1]
		"...점수 안나온다고\n접지는 말자...",					// [2]
		"괜찮아. 1등하고\n1200점 차이! TT",					// [3]
		"핰핰핰핰.\n집중좀 해봐"								// [4]
	};

	/// <summary>
	/// This array and its _KR pair have one entry each, so the only valid index is 0.
	/// </summary>
	public static string[] _RESULT_TEXT_TEN = 
	{
		"What happens\nwhen you play\n10 more?",			// [0]
	};
	public static string[] _RESULT_TEXT_TEN_KR = 
	{
		"벌써 10판째. 기대해.\n좀 더하면 사진이...",			// [0]
	};

	/// <summary>
	/// Two entries each here and in _MOM_TEXT_KR, indexed 0 and 1.
	/// </summary>
	public static string[] _MOM_TEXT = 
	{
		"Jacob~ Take it easy.",					// [0]
		"You watch\nXXX video?"					// [1]
	};
	public static string[] _MOM_TEXT_KR = 
	{
		"아들아~\n쉬엄쉬엄 하렴",				// [0]
		"이놈아-\n뭘 보고 있는거야!!!"			// [1]
	};
	#endregion

	/// <summary>
	/// Same two-entry length as _NOTIFICATION_TITLE, so a single index can pick both a notification
	/// body and its title.
	/// </summary>
	public static string[] _NOTIFICATION_TEXT = 
	{
		"Hey! Challenge new record!",			// [0]
		"My Son~ What are you doing now?"		// [1]
	};
	public static string[] _NOTIFICATION_TEXT_KR = 
	{
		"게임 한 판 어때? 최고기록에 도전!",		// [0]
		"최신 동영상이 업로드 되었... 앗, 엄마.."	// [1]
	};
	/// <summary>
	/// Both entries are the same string, so the chosen index never changes the title. The same
	/// holds for the _KR array below.
	/// </summary>
	public static string[] _NOTIFICATION_TITLE = 
	{
		"Angry Mother",							// [0]
		"Angry Mother"							// [1]
	};
	public static string[] _NOTIFICATION_TITLE_KR = 
	{
		"앵그리 마더",							// [0]
		"앵그리 마더"							// [1]
	};
}
