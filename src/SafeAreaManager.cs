using Base.Math;
using Game.Io;
using Game.Logic.Entities;
using UnityEngine;
