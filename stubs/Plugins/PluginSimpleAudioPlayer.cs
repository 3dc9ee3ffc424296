// Stands in for Plugin.SimpleAudioPlayer (CreateSimpleAudioPlayer, Load, Play). There is no speaker here: Play does nothing.
namespace Plugin.SimpleAudioPlayer
{
    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer CreateSimpleAudioPlayer() => new HeadlessAudioPlayer();
    }

    public interface ISimpleAudioPlayer
    {
        bool Load(string fileName);
        void Play();
    }

    class HeadlessAudioPlayer : ISimpleAudioPlayer
    {
        public bool Load(string fileName) => true;

        public void Play() { }
    }
}
