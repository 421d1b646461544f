/*
 * Compile-time constants shared across the program: a version format string, sound and music index
 * counts, folder prefixes and the PlayerPrefs key names. Every type here holds only const fields
 * and no behavior.
 */
using System;
using UnityEngine;
using C_Framework;
using DG.Tweening;

public class GameConst
{
    /// <summary>
    /// Composite format string with two placeholders, {0} and {1}; string.Format must be given at
    /// least two arguments, or it throws FormatException.
    /// </summary>
    public const string Version = "App Verion:{0}  Res Version:{1}";
}

public class SOUND
{
    /// <summary>
    /// COUNT equals the number of sound indices, which here is none, so a loop from 0 up to COUNT
    /// runs no times.
    /// </summary>
    public const int COUNT = 0;
}

public class MUSIC
{
    /// <summary>
    /// GAME_BG is index 0 and COUNT is 1, one past the last index; a new track would take index 1
    /// and COUNT would then move to 2.
    /// </summary>
    public const int GAME_BG = 0;
    public const int COUNT = 1;
}

public class LocalPath
{
    public const string ServerAssetBundlePath = "" ;
    /// <summary>
    /// Relative folder prefixes, each ending in a slash so a name can be appended directly;
    /// Player.Create joins CharacterConfigPath with a config name, and CreateEntity joins
    /// CharacterPath with a model type name.
    /// </summary>
    public const string CharacterPath = "Entity/Character/";
    public const string CharacterConfigPath = "Entity/Character/CharacterConfig/";
    public const string AnimationConfigPath = "Entity/Character/AnimationConfig/";
    public const string PropConfigPath = "Entity/Character/PropConfig/";
    public const string VoiceConfigPath = "Entity/Character/VoiceConfig/";
    public const string QuestionConfig = "Entity/Character/QuestionConfig/";
    public const string StoryConfig = "Entity/Character/StoryConfig/";
    public const string SongConfig = "Entity/Character/SongConfig/";
    public const string EffectConfigPath = "Entity/Character/EffectConfig/";
    public const string SafetyHomeConfigPath = "Entity/Character/SafetyHomeConfig/";
    /// <summary>
    /// UIPrefab, UIPrefabOther and Effect repeat the Prefab prefix rather than building on it, so
    /// renaming that folder means editing all four strings.
    /// </summary>
    public const string Prefab = "Prefab/";
    public const string UIPrefab = "Prefab/UI/";
    public const string UIPrefabOther = "Prefab/SafetyHome/";
    public const string AudioPath = "Audio/";
    public const string Effect = "Prefab/Effect/";
}

public class PlayerPrefsData
{
    /// <summary>
    /// PlayerData reads and writes most of these keys; changing a key's string leaves values saved
    /// under the old key unread, so devices fall back to the defaults.
    /// </summary>
    public const string GAME_ACCOUNT_ID = "GameAccountID";
    public const string GAME_TOKEN = "GameToken";
    public const string GAME_WECHAT_ID = "GameWeChatID";
    public const string GAME_PHONE = "GamePhone";
    public const string GAME_NICKNAME = "GameNickname";
    public const string GAME_BIRTHDAY = "GameBirthday";
    public const string GAME_SEX = "GameSex";
    public const string GAME_BABY_ID = "GameBabyID";
    public const string GAME_GET_UP_TIME = "GameGetUPTime";
    public const string GAME_SLEEP_TIME = "GameSleepTime";
    public const string GAME_USED_TIME = "GameUsedTime";
    public const string GAME_AVATAR_REST_TIME = "GameAvatarRestTime";
    public const string GAME_EYESHIELD_SET_ID = "GameEyeshieldSetId";
    public const string GAME_START_REST_TIME = "GameStartRestTime";
    public const string GAME_REFRESH_TOKEN = "GameRefreshToken";
    public const string GAME_MUSIC_EANBLED = "GameMusicEnabled";
    public const string GAME_MUSIC_VOLUME = "GameMusicVolume";
    public const string GAME_SOUND_EANBLED = "GameSoundEnabled";
    public const string GAME_SOUND_VOLUME = "GameSoundVolume";
    public const string GAME_BABY_NAME_URL = "GameBabyNameUrl";
    public const string GAME_SCHEDULE_READ = "GameScheduleRead";
    public const string GAME_DRAMA_FINISH_ONE = "GameDramaFinishOne";
    public const string GAME_DRAMA_FINISH_TWO = "GameDramaFinishTwo";
    public const string GAME_DRAMA_FINISH_THREE = "GameDramaFinishThree";
    public const string GAME_DRAMA_FINISH_FOUR = "GameDramaFinishFour";
    public const string GAME_DRAMA_FINISH_FIVE = "GameDramaFinishFive";
    public const string GAME_DRAMA_FINISH_SIX = "GameDramaFinishSix";
    public const string GAME_DRAMA_FINISH_SEVEN = "GameDramaFinishSeven";
    public const string GAME_DRAMA_FINISH_EIGHT = "GameDramaFinishEight";
    public const string GAME_DRAMA_FINISH_NINE = "GameDramaFinishNine";
    public const string GAME_DRAMA_FINISH_TEN = "GameDramaFinishTen";
    public const string GAME_DRAMA_FINISH_ELEVEN = "GameDramaFinishEleven";
    public const string GAME_DRAMA_FINISH_TWELVE = "GameDramaFinishTwelve";
}
