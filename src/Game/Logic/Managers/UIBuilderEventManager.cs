using System;
using Game.Io.Custom;

namespace Game.Logic.Managers
{
    /// <summary>
    /// The builder's UI events: a shop item chosen, and the active avatar or frame changed.
    /// </summary>
    public class UIBuilderEventManager
    {
        public event Action<CustomItem> AvatarShopItemSelected;
        public event Action<CustomItem> FrameShopItemSelected;
        public event Action<CustomItem> AvatarChanged;
        public event Action<CustomItem> FrameChanged;

        public void TriggerAvatarShopItemSelected(CustomItem customItem)
        {
            if (AvatarShopItemSelected != null)
            {
                AvatarShopItemSelected(customItem);
            }
        }

        public void TriggerFrameShopItemSelected(CustomItem customItem)
        {
            if (FrameShopItemSelected != null)
            {
                FrameShopItemSelected(customItem);
            }
        }

        public void TriggerAvatarChanged(CustomItem customItem)
        {
            if (AvatarChanged != null)
            {
                AvatarChanged(customItem);
            }
        }

        public void TriggerFrameChanged(CustomItem customItem)
        {
            if (FrameChanged != null)
            {
                FrameChanged(customItem);
            }
        }
    }
}
