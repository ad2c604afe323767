using Base.Math;
using UnityEngine;

namespace Game.Logic
{
    /// <summary>
    /// This is a struct, so a copy shares the GameObject references but not later changes to Status
    /// or Position.
    /// </summary>
    public struct TreasureBoxInfo
    {
        public int Id;
        public int CommandPoints;
        public Vector2Int Position;
        public TreasureStatus Status;

        //runtime usage only, dont save to XML
        public GameObject PresentationObject;
        public GameObject FloatingNumberGameObject;
    }
}
