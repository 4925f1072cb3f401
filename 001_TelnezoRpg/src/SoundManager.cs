using System.Collections.Generic;
using TelnezoRpg;

/// <summary>
/// Plays the game's sound effects and background music by name. Sounds are art and there is no
/// audio here: the manager only keeps what is playing (looping sounds, the music's volume).
/// </summary>
public class SoundManager : MonoBehaviourSingleton<SoundManager>
{
    public enum SoundType
    {
        none,
        battle_guide_activeskill,
        battle_result_boxopen,
        battle_result_boxready,
        battle_result_victory,
        button_talk,
        capture_success,
        monster_congratulation,
        monster_equip_maketry,
        monster_fruit_expup,
        monster_gem_equip,
        monster_gem_powerupfail,
        monster_gem_powerupsuccess,
        notice_congratulation,
        reward_magicstone_get,
        simple_congratulation,
        skillbook_power,
        title_show,
    }

    private readonly HashSet<string> mLooping = new HashSet<string>();

    private float mBgmVolume = 1f;

    public void PlaySound(SoundType type, float delay = 0f, bool loop = false)
    {
        if (type != SoundType.none)
        {
            PlaySound(type.ToString(), delay, loop);
        }
    }

    /// <summary>A looping sound plays until StopSound with its name.</summary>
    public void PlaySound(string name, float delay = 0f, bool loop = false)
    {
        if (loop)
        {
            mLooping.Add(name);
        }
    }

    public void PlayCutSceneSound(string name, float delay = 0f, bool loop = false)
    {
        PlaySound(name, delay, loop);
    }

    public void PlayBattleSound(SoundType type)
    {
        PlaySound(type);
    }

    public void StopSound(string name)
    {
        mLooping.Remove(name);
    }

    /// <summary>Volume of the music now playing, 0 to 1.</summary>
    public void SetPlayingBGMVolume(float volume)
    {
        mBgmVolume = volume;
    }

    /// <summary>No music is played here, so there is none to stop.</summary>
    public void StopBGM()
    {
    }
}
