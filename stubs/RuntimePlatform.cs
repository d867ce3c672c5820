// Stand-in for Unity's RuntimePlatform: the platforms the game and this stand-in name.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        LinuxPlayer
    }
}
