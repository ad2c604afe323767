namespace Game.Logic.Managers
{
    public class BuilderManager
    {
        public UIBuilderEventManager UIBuilderEventManager { get; private set; }

        public UserBaseManager UserBaseManager { get; private set; }

        public BuilderManager()
        {
            UIBuilderEventManager = new UIBuilderEventManager();
            UserBaseManager = new UserBaseManager();
        }

        /// <summary>
        /// The GameManager's builder manager, or null when there is no GameManager.
        /// </summary>
        public static BuilderManager Get()
        {
            GameManager gameManager = GameManager.Get();
            return gameManager != null ? gameManager.BuilderManager : null;
        }
    }
}
