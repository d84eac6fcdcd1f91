// Stand-in for the game's ICities assembly: only the members that the mod calls.
namespace ICities
{
    public interface IUserMod
    {
        string Name { get; }
        string Description { get; }
    }

    public enum LoadMode
    {
        LoadGame
    }

    public abstract class LoadingExtensionBase
    {
        public virtual void OnLevelLoaded(LoadMode mode)
        {
        }
    }
}
