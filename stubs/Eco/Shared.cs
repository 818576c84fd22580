// A plain stand-in for the game server's API: the shared types that the mod uses.
using System;

namespace Eco.Shared.Serialization
{
    /// <summary>Marks a type that the server saves with the world.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializedAttribute : Attribute
    {
    }
}

namespace Eco.Shared.Localization
{
    /// <summary>A text shown to players.</summary>
    public readonly record struct LocString(string Text)
    {
        public override string ToString()
        {
            return this.Text;
        }
    }

    public static class Localizer
    {
        public static LocString DoStr(string text)
        {
            return new LocString(text);
        }
    }
}

namespace Eco.Shared.Math
{
    /// <summary>A block position, or an offset from one.</summary>
    public readonly record struct Vector3i(int X, int Y, int Z)
    {
        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public override string ToString()
        {
            return $"({this.X}, {this.Y}, {this.Z})";
        }
    }
}

namespace Eco.Gameplay.Blocks
{
    /// <summary>One block that a world object takes, as an offset from its position.</summary>
    public class BlockOccupancy
    {
        public BlockOccupancy(Eco.Shared.Math.Vector3i offset)
        {
            this.Offset = offset;
        }

        public Eco.Shared.Math.Vector3i Offset { get; }
    }
}
