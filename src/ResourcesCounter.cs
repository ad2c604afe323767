using Game.Logic.Configuration;
using Game.Logic.Managers;
using Game.Presentation.UI.Dialogs;
using UnityEngine;
using UnityEngine.UI;
