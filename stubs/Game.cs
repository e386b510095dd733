// Stand-ins for the game's classes that the plugin patches: the fields its patches set and the
// methods Harmony patches, with none of the game's own behaviour. NoInlining keeps each method a
// real call, so that its patches run.
using System.Runtime.CompilerServices;
using GameNetcodeStuff;
using UnityEngine;

public class StartOfRound
{
    public AudioClip shipIntroSpeechSFX;
    public FootstepSurface[] footstepSurfaces;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start() { }
}

public class JesterAI
{
    public AudioClip popUpSFX;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start() { }
}

public class FlowermanAI
{
    public AudioSource creatureAngerVoice;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }
}

public class QuickMenuManager
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenQuickMenu() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CloseQuickMenu() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LeaveGameConfirm() { }
}

// The game's namespace that the plugin's files import.
namespace GameNetcodeStuff
{
    public class FootstepSurface
    {
        public AudioClip[] clips;
    }
}
