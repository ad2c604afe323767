using UnityEngine.UI;

namespace Game.Presentation.UI.Components
{
    public class HFText : Text
    {
    }
}
