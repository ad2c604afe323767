using System.Collections.Generic;
using Game.Logic.Controllers;
using UnityEngine;

namespace Game.Logic.Managers
{
    /// <summary>
    /// The battle grid, from (0, 0) to its width and height in world units, and the units on it.
    /// </summary>
    public class GridManager
    {
        private readonly int _width;
        private readonly int _height;

        public readonly List<UnitController> Units = new List<UnitController>();

        public GridManager(int width, int height)
        {
            _width = width;
            _height = height;
        }

        public void ClampPositionToGrid(ref Vector3 position)
        {
            position.x = Mathf.Clamp(position.x, 0.0f, _width);
            position.z = Mathf.Clamp(position.z, 0.0f, _height);
        }
    }
}
